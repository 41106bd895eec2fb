/*
 * A comment entered by a user on a project, with its date. Four extra string properties carry
 * display values for company, manager, destination and project name, which the constructor does
 * not set.
 */
using System;

namespace Inventory.Business.DomainObjects
{
    public class ProjectManagerComment
    {
        #region Generated Code
        #region Private Data
        private int iD;
        private Guid userID;
        /// <summary>
        /// ProjectID is only a key; no project object is held, so ProjectName must be filled
        /// separately to show a name.
        /// </summary>
        private int projectID;
        private string comments;
        /// <summary>
        /// Stored as a full DateTime; nothing here strips the time part.
        /// </summary>
        private System.DateTime date;
        private string companyName;
        private string projectManagerName;
        private string destination;
        private string projectName;
        #endregion

        #region Constructors
        /// <summary>
        /// With this constructor UserID is Guid.Empty and Date is DateTime.MinValue until set.
        /// </summary>
        public ProjectManagerComment() { }
        /// <summary>
        /// Sets only the five stored fields; CompanyName, ProjectManagerName, Destination and
        /// ProjectName stay null until assigned.
        /// </summary>
        public ProjectManagerComment(
        global::System.Int32 iD
        , global::System.Guid userID
        , global::System.Int32 projectID
        , string comments
        , System.DateTime date
        )
        {
            this.iD = iD;
            this.userID = userID;
            this.projectID = projectID;
            this.comments = comments;
            this.date = date;

        }
        #endregion

        #region Properties
        public virtual int ID
        {
            get { return iD; }
            set { iD = value; }
        }
        public virtual Guid UserID
        {
            get { return userID; }
            set { userID = value; }
        }
        public virtual int ProjectID
        {
            get { return projectID; }
            set { projectID = value; }
        }
        public virtual string Comments
        {
            get { return comments; }
            set { comments = value; }
        }
        public virtual DateTime Date
        {
            get { return date; }
            set { date = value; }
        }
        /// <summary>
        /// These four display properties are not virtual, unlike ID through Date, so a subclass
        /// cannot override them.
        /// </summary>
        public string CompanyName
        {
            get { return companyName; }
            set { companyName = value; }
        }

        public string ProjectManagerName
        {
            get { return projectManagerName; }
            set { projectManagerName = value; }
        }

        public string Destination
        {
            get { return destination; }
            set { destination = value; }
        }

        public string ProjectName
        {
            get { return projectName; }
            set { projectName = value; }
        }
        #endregion
        #endregion
    }
}
