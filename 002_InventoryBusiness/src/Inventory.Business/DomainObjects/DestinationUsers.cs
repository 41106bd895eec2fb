/*
 * Holds one pairing of a destination ID with a user name string, plus an optional record ID.
 */
using System;
using Inventory.DAL;

namespace Inventory.Business.DomainObjects
{
    public class DestinationUsers
    {
        #region Instance Members
        /// <summary>
        /// Both IDs are nullable, so a pairing can exist before it has an ID or a destination; null
        /// here means no value was set.
        /// </summary>
        private global::System.Int32? _ID;
        public global::System.Int32? ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        private global::System.Int32? _DestinationID;
        public global::System.Int32? DestinationID
        {
            get
            {
                return _DestinationID;
            }
            set
            {
                _DestinationID = value;
            }
        }

        private global::System.String _User;
        public global::System.String User
        {
            get
            {
                return _User;
            }
            set
            {
                _User = value;
            }
        }
    }

    #endregion

}
