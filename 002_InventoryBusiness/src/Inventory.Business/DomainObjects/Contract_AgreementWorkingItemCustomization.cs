/*
 * Carries a customized view of a working item inherited from elsewhere. It holds the ids of the
 * customization, the working item and the contract/agreement working item, plus the item's name,
 * category and subcategory. All properties are plain get/set wrappers over private fields.
 */
using System.Linq;

namespace Inventory.Business.DomainObjects
{
    /// <summary>
    /// Represent Customized View of inheirted WorkingItems from others
    /// </summary>
    public class Contract_AgreementWorkingItemCustomization
    {
        #region Constructors
        public Contract_AgreementWorkingItemCustomization()
        { }

        /// <summary>
        /// Sets every field except contract_AgreementWorkingItemName, which stays null until
        /// assigned through its property. The category argument comes before the subcategory
        /// argument.
        /// </summary>
        public Contract_AgreementWorkingItemCustomization(int iD, int workingItemID, int contract_AgreementWorkingItemID,
            string workingItemName, string workingItemCategory, string workingItemSubCategory)
        {
            this.iD = iD;
            this.workingItemID = workingItemID;
            this.contract_AgreementWorkingItemID = contract_AgreementWorkingItemID;

            this.workingItemName = workingItemName;
            this.workingItemSubCategory = workingItemSubCategory;
            this.workingItemCategory = workingItemCategory;
        }
        #endregion

        private int iD;
        /// <summary>
        /// The three id properties are virtual, unlike the string properties, so only they can be
        /// overridden by a subclass.
        /// </summary>
        public virtual int ID
        {
            get { return iD; }
            set { iD = value; }
        }

        private int workingItemID;
        public virtual int WorkingItemID
        {
            get { return workingItemID; }
            set { workingItemID = value; }
        }

        private int contract_AgreementWorkingItemID;
        public virtual int Contract_AgreementWorkingItemID
        {
            get { return contract_AgreementWorkingItemID; }
            set { contract_AgreementWorkingItemID = value; }
        }

        string workingItemCategory;
        public string WorkingItemCategory
        {
            get { return workingItemCategory; }
            set { workingItemCategory = value; }
        }

        string workingItemSubCategory;
        public string WorkingItemSubCategory
        {
            get { return workingItemSubCategory; }
            set { workingItemSubCategory = value; }
        }

        string workingItemName;
        public string WorkingItemName
        {
            get { return workingItemName; }
            set { workingItemName = value; }
        }

        /// <summary>
        /// No constructor sets this name; callers assign it separately.
        /// </summary>
        string contract_AgreementWorkingItemName;
        public string Contract_AgreementWorkingItemName
        {
            get { return contract_AgreementWorkingItemName; }
            set { contract_AgreementWorkingItemName = value; }

        }
    }
}
