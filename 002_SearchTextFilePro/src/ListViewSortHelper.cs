using System.Windows.Forms;

namespace SearchTextFilePro.ListViewSortHelper
{
    /// <summary>
    /// Marks the sorted column of a ListView. Mono has no Win32 header messages for the native
    /// sort arrows, so the mark is an arrow appended to the column header's text.
    /// </summary>
    public static class ListViewSort
    {
        private const string AscendingMark = " \u25B2";
        private const string DescendingMark = " \u25BC";

        /// <summary>
        /// Unmarks the previously sorted column, marks the given column with the ListView's
        /// current Sorting order and stores the column in previouslySortedColumn. -1 means no
        /// column was sorted before.
        /// </summary>
        public static void SetSortIcons(ListView listView, ref int previouslySortedColumn, int column)
        {
            if (previouslySortedColumn >= 0)
            {
                ColumnHeader previousColumnHeader = listView.Columns[previouslySortedColumn];
                previousColumnHeader.Text = RemoveSortMark(previousColumnHeader.Text);
            }
            // The same column may be marked again with the other order, so its mark is removed
            // first.
            ColumnHeader columnHeader = listView.Columns[column];
            columnHeader.Text = RemoveSortMark(columnHeader.Text);
            if (listView.Sorting != SortOrder.None)
            {
                columnHeader.Text += listView.Sorting == SortOrder.Ascending ? AscendingMark : DescendingMark;
            }
            previouslySortedColumn = column;
        }

        private static string RemoveSortMark(string text)
        {
            // Both marks have the same length.
            return text.EndsWith(AscendingMark) || text.EndsWith(DescendingMark) ? text.Substring(0, text.Length - AscendingMark.Length) : text;
        }
    }
}
