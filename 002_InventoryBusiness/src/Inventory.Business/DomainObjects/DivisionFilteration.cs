/*
 * Carries the code and name values a caller supplies to filter divisions; it stores them and does
 * no filtering itself.
 */
namespace Inventory.Business.DomainObjects
{
    public class DivisionFilterations
    {
        private string _code;

        public string code
        {
            get { return _code; }
            set { _code = value; }
        }

        private string _name;

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
    }
}
