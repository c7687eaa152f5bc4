/*
 * Exception that carries a content match together with the text actually found where that match
 * was expected, so a handler can show both.
 */
using System;

namespace SearchTextFilePro
{
    public class ContentMatchInfoNotCorrespondingException : Exception
    {
        private ContentMatchInfo _contentMatchInfo;
        public ContentMatchInfo ContentMatchInfo
        {
            get { return _contentMatchInfo; }
        }
        private string _actualText;
        public string ActualText
        {
            get { return _actualText; }
        }

        public ContentMatchInfoNotCorrespondingException(ContentMatchInfo contentMatchInfo, string actualText)
        {
            _contentMatchInfo = contentMatchInfo;
            _actualText = actualText;
        }
    }
}
