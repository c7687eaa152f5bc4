namespace SearchTextFilePro
{
    /// <summary>
    /// Wraps an object shown in a view; see <see cref="ContentSearchCriteria.FindFromLogicalView"/>
    /// </summary>
    public class LogicalView
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="view">The wrapped object, which may itself be a LogicalView</param>
        public LogicalView(object view)
        {
            _view = view;
        }

        /// <summary>
        /// Gets the wrapped object
        /// </summary>
        public object View
        {
            get { return _view; }
        }

        /// <summary>
        /// The wrapped object
        /// </summary>
        private object _view;
    }
}
