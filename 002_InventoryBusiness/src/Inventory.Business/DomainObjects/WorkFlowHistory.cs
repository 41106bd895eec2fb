/*
 * Holds one history entry for an entity as plain data. The entry records the entity, user, state,
 * type, modification time, comment, user name and action. Values are set either through the full
 * constructor or one by one through the properties, and nothing is checked or computed.
 */
using System;

namespace Inventory.Business.DomainObjects
{
    public class WorkFlowHistory
    {
        private int iD;
        private int entityID;
        private System.Guid userID;
        private int stateID;
        private int typeID;
        private DateTime modificationDate;
        private string comment;
        private string userName;
        private string action;

        /// <summary>
        /// All fields keep their defaults: 0, Guid.Empty, DateTime.MinValue and null.
        /// </summary>
        public WorkFlowHistory()
		{
		}

		/// <summary>
		/// The arguments map one-to-one onto the fields. userName comes before action here, even
		/// though the Action property is declared before UserName.
		/// </summary>
		public WorkFlowHistory(int iD, int entityID, Guid userID, int stateID, int typeID, DateTime modificationDate, string comment,string userName,string action)
		{
			this.iD = iD;
			this.entityID = entityID;
			this.userID = userID;
			this.stateID = stateID;
			this.typeID = typeID;
			this.modificationDate = modificationDate;
			this.comment = comment;
            this.userName = userName;
            this.action = action;
		}

		/// <summary>
		/// Each property below is a virtual getter and setter over its field, with no validation,
		/// so subclasses may override any of them.
		/// </summary>
		public virtual System.Int32 ID
		{
			get
			{
				return this.iD;
			}
			set
			{
				this.iD = value;
			}
		}

		public virtual System.Int32 EntityID
		{
			get
			{
				return this.entityID;
			}
			set
			{
				this.entityID = value;
			}
		}

		public virtual System.Guid UserID
		{
			get
			{
				return this.userID;
			}
			set
			{
				this.userID = value;
			}
		}

		public virtual System.Int32 StateID
		{
			get
			{
				return this.stateID;
			}
			set
			{
				this.stateID = value;
			}
		}

		public virtual System.Int32 TypeID
		{
			get
			{
				return this.typeID;
			}
			set
			{
				this.typeID = value;
			}
		}

		public virtual System.DateTime ModificationDate
		{
			get
			{
				return this.modificationDate;
			}
			set
			{
				this.modificationDate = value;
			}
		}

		public virtual string Comment
		{
			get
			{
				return this.comment;
			}
			set
			{
				this.comment = value;
			}
        }
        public virtual string Action
        {
            get
            {
                return this.action;
            }
            set
            {
                this.action = value;
            }
        }
        public virtual string UserName
        {
            get
            {
                return this.userName;
            }
            set
            {
                this.userName = value;
            }
        }
    }
}
