/*
 * Links a subcontractor id to a working-item subcategory id, together with the category and group
 * names.
 */
namespace Inventory.Business.DomainObjects
{
    public class SubContractorCategorization
    {
        public int ID { get; set; }
        public int SubContractorID { get; set; }
        public int WorkingItemSubCategoryID { get; set; }
        public string CategoryName { get; set; }
        public string GroupName { get; set; }
    }
}
