/*
 * Pairs a status name with its numeric ID as two plain read-write properties, with no checks on
 * either value.
 */
namespace Inventory.Business.API
{
    public class Status
    {
        private string name;
        private int id;

        #region Properties

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        #endregion
    }
}
