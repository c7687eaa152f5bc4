/*
 * Contract for forms that show search criteria and validate them.
 */
namespace SearchTextFilePro
{
    internal interface IEditSearchCriteriaForm
    {
        SearchCriteria DisplayedSearchCriteria { get; set; }

        bool TryValidate();
    }
}
