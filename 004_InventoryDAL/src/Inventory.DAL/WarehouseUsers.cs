/*
 * Entity Framework entity that links one Warehouse to one aspnet_Users row, keyed by its own
 * integer ID. Each link is exposed twice. One property reads or replaces the related entity
 * through its EntityReference Value. A second, Browsable(false) property hands out the
 * EntityReference itself, so callers can load it or check whether it is loaded. The ID setter
 * follows the usual change-tracking order, and the factory sets only the key, so a new instance
 * starts with both links empty.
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
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="WarehouseUsers")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class WarehouseUsers : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new WarehouseUsers object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static WarehouseUsers CreateWarehouseUsers(global::System.Int32 id)
        {
            // Only the key is required. Both references stay unset until assigned or loaded, and
            // reading either one before that gives null.
            WarehouseUsers warehouseUsers = new WarehouseUsers();
            warehouseUsers.ID = id;
            return warehouseUsers;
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
                // The hook, notice, store, notice order lets the tracker capture the old key. As
                // the entity key, ID cannot be changed on an attached entity that is not in the
                // Added state.
                this.OnIDChanging(value);
                this.ReportPropertyChanging("ID");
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
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_WarehouseKeeper_Warehouse", "Warehouse")]
        public Warehouse Warehouse
        {
            get
            {
                // Value is null both when no warehouse is linked and when the link exists in the
                // database but has not been loaded into the context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Inventory.DAL.FK_WarehouseKeeper_Warehouse", "Warehouse").Value;
            }
            // Assigning a warehouse replaces the link, and assigning null removes it. The change
            // goes through the same EntityReference that WarehouseReference returns.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Inventory.DAL.FK_WarehouseKeeper_Warehouse", "Warehouse").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Warehouse> WarehouseReference
        {
            get
            {
                // The relationship and role names must match the strings used by the Warehouse
                // property, or the two properties would see different references.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Inventory.DAL.FK_WarehouseKeeper_Warehouse", "Warehouse");
            }
            set
            {
                // Null is ignored. A non-null reference is installed as this end of
                // FK_WarehouseKeeper_Warehouse.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Warehouse>("Inventory.DAL.FK_WarehouseKeeper_Warehouse", "Warehouse", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_WarehouseKeeper_aspnet_Users", "aspnet_Users")]
        public aspnet_Users aspnet_Users
        {
            get
            {
                // Like Warehouse, this gives null for an unset link and for one that has not been
                // loaded yet.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_WarehouseKeeper_aspnet_Users", "aspnet_Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_WarehouseKeeper_aspnet_Users", "aspnet_Users").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_WarehouseKeeper_aspnet_Users", "aspnet_Users");
            }
            set
            {
                // Null is ignored, so this setter cannot be used to detach the user. Assign null
                // to aspnet_Users instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<aspnet_Users>("Inventory.DAL.FK_WarehouseKeeper_aspnet_Users", "aspnet_Users", value);
                }
            }
        }

        #endregion
    }
}
