/*
 * Holds two strings, code and name, behind plain properties; both stay null until assigned, since
 * no constructor sets them.
 */
namespace Inventory.Business.DomainObjects
{
    public class ContractingTypeFilterations
    {
        private string _code;
        private string _name;


        public string code
        {
            get { return _code; }
            set { _code = value; }
        }
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
    }
}
