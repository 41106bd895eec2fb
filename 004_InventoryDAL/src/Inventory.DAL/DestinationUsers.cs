/*
 * Maps a DestinationUsers entity for an Entity Framework ObjectContext. It holds an integer key
 * plus two references: a Destination through FK_DestinationUsers_Destination, and an aspnet_Users
 * row through FK_DestinationUsers_aspnet_Users. Each instance therefore links at most one
 * destination with at most one user. The key setter follows the usual hook, report, validate,
 * report, hook sequence. Both links are read and written only through the RelationshipManager and
 * keep no fields of their own.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Inventory.DAL
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="DestinationUsers")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DestinationUsers : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DestinationUsers object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static DestinationUsers CreateDestinationUsers(global::System.Int32 id)
        {
            // Only the key is set; both references stay empty until a Destination and a user are
            // assigned or loaded.
            DestinationUsers destinationUsers = new DestinationUsers();
            destinationUsers.ID = id;
            return destinationUsers;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                this.OnIDChanging(value);
                this.ReportPropertyChanging("ID");
                // ID is the entity key; the Int32 passes through SetValidValue unchanged and is
                // then reported so the tracker records it.
                _ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ID");
                this.OnIDChanged();
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_DestinationUsers_Destination", "Destination")]
        public Destination Destination
        {
            get
            {
                // Value is the Destination linked through this relationship, or null when none is
                // present in memory.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Destination>("Inventory.DAL.FK_DestinationUsers_Destination", "Destination").Value;
            }
            // Writing here, including writing null, updates the same EntityReference that
            // DestinationReference exposes.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Destination>("Inventory.DAL.FK_DestinationUsers_Destination", "Destination").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Destination> DestinationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Destination>("Inventory.DAL.FK_DestinationUsers_Destination", "Destination");
            }
            set
            {
                // A null value is ignored, so the existing reference survives. A non-null value is
                // installed through InitializeRelatedReference when an object graph is rebuilt,
                // for example by DataContract deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Destination>("Inventory.DAL.FK_DestinationUsers_Destination", "Destination", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_DestinationUsers_aspnet_Users", "aspnet_Users")]
        public aspnet_Users aspnet_Users
        {
            get
            {
                // The property shares its name with its type; positions that need a type, such as
                // the generic argument, still bind to the aspnet_Users class.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_DestinationUsers_aspnet_Users", "aspnet_Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_DestinationUsers_aspnet_Users", "aspnet_Users").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<aspnet_Users> aspnet_UsersReference
        {
            get
            {
                // Exposes the reference object, so callers can check IsLoaded or call Load for the
                // user without touching Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_DestinationUsers_aspnet_Users", "aspnet_Users");
            }
            set
            {
                // Same null guard as DestinationReference: null leaves the user link as it is.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<aspnet_Users>("Inventory.DAL.FK_DestinationUsers_aspnet_Users", "aspnet_Users", value);
                }
            }
        }

        #endregion
    }
}
