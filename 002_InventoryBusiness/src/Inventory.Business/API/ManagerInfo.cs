/*
 * Holds a manager's name with a company and a destination, each kept both as text and as a numeric
 * ID, plus a list of data-layer Project records. Each property simply reads or writes its private
 * field, with no checks.
 */
using Inventory.DAL;
using System.Collections.Generic;

namespace Inventory.Business.API
{
    public class ManagerInfo
    {
        private string name;
        private string company;
        private int companyID;
        private string destination;
        private int destinationID;
        private List<Project> projects;

        #region Properties

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string Company
        {
            get { return company; }
            set { company = value; }
        }
       
        public int CompanyID
        {
            get { return companyID; }
            set { companyID = value; }
        }

        public string Destination
        {
            get { return destination; }
            set { destination = value; }
        }


        public int DestinationID
        {
            get { return destinationID; }
            set { destinationID = value; }
        }
        /// <summary>
        /// Hands out the stored list itself, so changes callers make to it change this object's
        /// projects. It stays null until assigned.
        /// </summary>
        public List<Project> Projects
        {
            get { return projects; }
            set { projects = value; }
        }

        #endregion
    }
}
