using System;

namespace SearchTextFilePro
{
    /// <summary>
    /// Exception thrown in the case of invalid search criteria file
    /// </summary>
    public class InvalidSearchCriteriaFileException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="message">Message</param>
        public InvalidSearchCriteriaFileException(string message)
            : base(message)
        {
        }
    }
}
