/*
 * Holds project data in a plain domain object. The full constructor fills every field at once, and
 * the virtual properties read and write those fields directly. The projectManagerId field is set
 * only by that constructor and no property exposes it, so it cannot be read back through this
 * type.
 */
using System;
using System.Collections.Generic;
using CommonObjects;

namespace Inventory.Business.DomainObjects
{
    public class Project
    {
        /// <summary>
        /// The list of project users is null until a caller assigns one; neither constructor
        /// creates it.
        /// </summary>
        public System.Collections.Generic.List<ProjectUsers> ProjectUsers { get { return _ProjectUsers; } set { _ProjectUsers = value; } }
        
        public Project() { }

        public Project(int iD, string code, string name, string area, string address, string phone, string fax,System.Guid projectManagerId, int destinationID) {
			this.iD = iD;
			this.code = code;
			this.name = name;
			this.area = area;
			this.address = address;
			this.phone = phone;
			this.fax = fax;
			this.projectManagerId = projectManagerId;
			this.destinationID = destinationID;
		}
        public virtual int DestinationID { get{ return destinationID; } set{ destinationID = value; } }
        public virtual int ID { get{ return iD; } set{ iD = value; } }
        public virtual string Code { get{ return code; } set{ code = value; } }
        public virtual string Name { get{ return name; } set{ name = value; } }
        public virtual string Area { get{ return area; } set{ area = value; } }
        public virtual string Address { get{ return address; } set{ address = value; } }
        public virtual string Phone { get{ return phone; } set{ phone = value; } }
        public virtual string Fax { get{ return fax; } set{ fax = value; } }
        
        private int iD;
		private string code;
		private string name;
		private string area;
		private string address;
		private string phone;
		private string fax;
		/// <summary>
		/// Only the full constructor writes this field; no property exposes it.
		/// </summary>
		private System.Guid projectManagerId;
		private int destinationID;
        private System.Collections.Generic.List<ProjectUsers> _ProjectUsers = null;
    }
}
