/*
 * Plain data holder that pairs an integer ID with a status string through virtual get/set
 * properties.
 */
namespace Inventory.Business.DomainObjects
{
    public class ReturntoSupplierStatu
    {
        #region Private members

        private int iD;
        private string status;

        #endregion ~Private members

        #region Constructors

        public ReturntoSupplierStatu() { }

        /// <summary>
        /// Sets both fields at once; the parameterless constructor leaves ID at 0 and Status null.
        /// </summary>
        public ReturntoSupplierStatu(int iD, string status)
        {
            this.iD = iD;
            this.status = status;
        }

        #endregion ~Constructors

        #region public properties

        public virtual int ID { get { return iD; } set { iD = value; } }
        public virtual string Status { get { return status; } set { status = value; } }

        #endregion ~public properties
    }
}
