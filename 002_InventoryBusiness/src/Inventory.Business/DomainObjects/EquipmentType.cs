/*
 * Holds an equipment type's ID, code and name, plus a classification given twice, as an ID and as
 * an EquipmentClassification object. The parameterless constructor leaves every field at its
 * default, and the five-argument one sets them all. The properties are virtual and read or write
 * their fields directly. Nothing here keeps ClassificationID in step with Classification.ID, so
 * code that changes one must set the other itself.
 */
namespace Inventory.Business.DomainObjects
{
	public class EquipmentType
    {
        #region Variables

        private int iD;

        private string code;

        private string name;

        private int classificationID;

        private EquipmentClassification classification;

        #endregion

        #region Constructors

        public EquipmentType()
        { }

        public EquipmentType(int iD, string code, string name, int classificationID, EquipmentClassification classification)
        {
            this.iD = iD;
            this.code = code;
            this.name = name;
            this.classificationID = classificationID;
            this.classification = classification;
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


        public virtual int ClassificationID
        {
            get { return classificationID; }
            set { classificationID = value; }
        }


        public virtual EquipmentClassification Classification
        {
            get { return classification; }
            set { classification = value; }
        }


	}
}
