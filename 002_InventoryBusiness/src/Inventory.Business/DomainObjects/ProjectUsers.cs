using System;

namespace Inventory.Business.DomainObjects
{
    /// <summary>
    /// Contains the assigned users for each project.
    /// </summary>
    [Serializable]
    public class ProjectUsers
    {
        /// <summary>
        /// Because the class is [Serializable], these private field names are part of the
        /// serialized form, so renaming any of them changes what stored instances map to.
        /// </summary>
        private int? iD;
        /// <summary>
        /// The identity of the assigned user for the project
        /// </summary>
        public int? ID { get { return iD; } set { iD = value; } }

        private int? projectID;
        /// <summary>
        /// The identity of the project to whom the user is assigned.
        /// </summary>
        public int? ProjectID { get { return projectID; } set { projectID = value; } }

        private string userName;
        /// <summary>
        /// The user name of the user assigned to the project
        /// </summary>
        public string UserName { get { return userName; } set { userName = value; } }

        /// <summary>
        /// The userID property returns this Guid, not the int ID above, and unlike those ints it
        /// can never be null.
        /// </summary>
        private Guid userGuid;
        /// <summary>
        /// The GUID associated with the user assigned to the project
        /// </summary>
        public Guid userID { get { return userGuid; } set { userGuid = value; } }


    }
}
