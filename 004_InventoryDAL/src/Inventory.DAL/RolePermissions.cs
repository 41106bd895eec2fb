/*
 * Maps the RolePermissions entity, which ties a role, stored by name as text, to one Permission
 * through FK_RolePermissions_Permission. The key property is Id rather than ID, and both Id and
 * RoleName are required. Setters follow the Entity Framework pattern of hooks around
 * ReportPropertyChanging and ReportPropertyChanged, so the context records each change.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Web.DynamicData;
using System.Xml.Serialization;
namespace Inventory.DAL
{
    [Serializable()]
    [EdmEntityType(NamespaceName="Inventory.DAL", Name="RolePermissions")]
    [DataContract(IsReference=true)]
    public partial class RolePermissions: EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new RolePermissions object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="roleName">Initial value of the RoleName property.</param>
        public static RolePermissions CreateRolePermissions(int id, string roleName)
        {
            // The factory sets the key and the required RoleName but not Permission, which is
            // assigned afterwards through Permission or PermissionReference.
            RolePermissions rolePermissions = new RolePermissions();
            rolePermissions.Id = id;
            rolePermissions.RoleName = roleName;
            return rolePermissions;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // OnIdChanging sees the incoming value while _Id still holds the old one;
                // OnIdChanged runs only after tracking has been told.
                OnIdChanging(value);
                ReportPropertyChanging("Id");
                _Id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Id");
                OnIdChanged();
            }
        }
        private int _Id;
        partial void OnIdChanging(int value);
        partial void OnIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public string RoleName
        {
            get
            {
                return _RoleName;
            }
            set
            {
                OnRoleNameChanging(value);
                ReportPropertyChanging("RoleName");
                // Passing false makes RoleName non-nullable. Assigning null throws a
                // ConstraintException before any value is stored, although ReportPropertyChanging
                // has already run by then.
                _RoleName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("RoleName");
                OnRoleNameChanged();
            }
        }
        private string _RoleName;
        partial void OnRoleNameChanging(string value);
        partial void OnRoleNameChanged();

        #endregion
    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_RolePermissions_Permission", "Permission")]
        public Permission Permission
        {
            get
            {
                // Value is null until the Permission is loaded or assigned. The class has no
                // foreign key property, so setting Value is how the link is made.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Permission>("Inventory.DAL.FK_RolePermissions_Permission", "Permission").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Permission>("Inventory.DAL.FK_RolePermissions_Permission", "Permission").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<Permission> PermissionReference
        {
            get
            {
                // Returns the reference end itself, which is used to Load the Permission or to set
                // its EntityKey without fetching it; Browsable(false) hides it from designers.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Permission>("Inventory.DAL.FK_RolePermissions_Permission", "Permission");
            }
            set
            {
                // A null assignment is ignored rather than clearing the link.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Permission>("Inventory.DAL.FK_RolePermissions_Permission", "Permission", value);
                }
            }
        }

        #endregion
    }
}
