/*
 * Bulk actions applied to list view items through their check state.
 */
namespace SearchTextFilePro
{
    public enum ListViewItemsAction
    {
        CheckAll,
        UnCheckAll,
        InvertCheckState,
        SelectChecked,
        RemoveChecked
    }
}
