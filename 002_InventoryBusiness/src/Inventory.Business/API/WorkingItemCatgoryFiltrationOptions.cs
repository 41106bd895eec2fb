/*
 * Holds one optional group ID used to filter working-item categories, where null means no group.
 */
namespace Inventory.Business.API
{
    public class WorkingItemCatgoryFiltrationOptions
    {
        public WorkingItemCatgoryFiltrationOptions()
        {
        }
        private int? groupID;

        public int? GroupID
        {
            get { return groupID; }
            set { groupID = value; }
        }
    }
}
