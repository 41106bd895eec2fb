/*
 * Plain holder for a working item group's id, code and name, with a parameterless constructor and
 * one that sets all three; the properties are virtual and unvalidated.
 */
namespace Inventory.Business.DomainObjects
{
    public class WorkingItemGroup
    {
        private int id;
        private string code;
        private string name;

        /// <summary>
        /// Leaves id at zero and code and name null.
        /// </summary>
        public WorkingItemGroup(){}

        public WorkingItemGroup(int id, string code, string name)
        {
            this.id = id;
            this.code = code;
            this.name = name;
        }

        public virtual int Id
        {
            get { return id; }
            set { id = value; }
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
