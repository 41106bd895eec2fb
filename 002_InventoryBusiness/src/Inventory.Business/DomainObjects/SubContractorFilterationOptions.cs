/*
 * Holds filter values as public nullable fields, so each criterion can be left unset with null,
 * which is distinct from zero or false.
 */
namespace Inventory.Business.DomainObjects
{
    public class SubContractorFilterationOptions
    {
        #region Fields

        public int? ID;
        public string Code;
        public string Name;
        public bool? Apply;
        public bool? Supply;
        public bool? ApplyAndSupply;
        public int? CategoryID;
        public int? SubCategoryID;
        public int? StateID;

        #endregion

    }
}
