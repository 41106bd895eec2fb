/*
 * Holds an equipment classification's ID, code and name. The parameterless constructor leaves them
 * at their defaults, and the three-argument constructor sets all three. Each virtual property
 * reads or writes its backing field directly, so derived classes may override any of them.
 */
namespace Inventory.Business.DomainObjects
{
	public class EquipmentClassification
    {
        #region Variables

        private int iD;

        private string code;

        private string name;

        #endregion

        #region Constructors

        public EquipmentClassification()
        { }

        public EquipmentClassification(int iD, string code, string name)
        {
            this.iD = iD;
            this.code = code;
            this.name = name;
        }

        #endregion

        public virtual int ID
        {
            get { return iD; }
            set { iD = value; }
        }


        public virtual string Code
        {
            get { return code; }
            set { code = value; }
        }


        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }


		
	}
}
