/*
 * Maps the Permission entity. It holds an integer key named Id, a required PermissionName, an
 * optional SectionName, and the RolePermissions entities related through
 * FK_RolePermissions_Permission. Scalar setters notify the change tracker around each write, and
 * the relationship manager keeps the collection.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Inventory.DAL
{
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "Inventory.DAL", Name = "Permission")]
    public class Permission : EntityObject
    {
        /// <summary>
        /// PermissionName is a parameter because its setter throws on null. SectionName is left
        /// null.
        /// </summary>
        public static Permission CreatePermission(int id, string permissionName)
        {
            var permission = new Permission { Id = id, PermissionName = permissionName };
            return permission;
        }

        /// <summary>
        /// The key property is spelled Id, unlike the ID used by LaborLevel, PaymentMethods and
        /// PaymentTerms. Queries and key lookups must use this spelling.
        /// </summary>
        private int _Id;
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                ReportPropertyChanging("Id");
                _Id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Id");
            }
        }

        private string _PermissionName;
        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public string PermissionName
        {
            get
            {
                return _PermissionName;
            }
            set
            {
                ReportPropertyChanging("PermissionName");
                // Passing false makes SetValidValue throw ConstraintException when value is null,
                // which keeps the non-nullable column filled.
                _PermissionName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("PermissionName");
            }
        }

        private string _SectionName;
        [EdmScalarProperty]
        [DataMember]
        public string SectionName
        {
            get
            {
                return _SectionName;
            }
            set
            {
                ReportPropertyChanging("SectionName");
                // Passing true lets SectionName be null.
                _SectionName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SectionName");
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_RolePermissions_Permission", "RolePermissions")]
        public EntityCollection<RolePermissions> RolePermissions
        {
            get
            {
                // The getter returns the collection, which is empty when no related rows are
                // attached or loaded. The setter ignores null and otherwise registers the given
                // collection with the relationship manager.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<RolePermissions>("Inventory.DAL.FK_RolePermissions_Permission", "RolePermissions");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<RolePermissions>("Inventory.DAL.FK_RolePermissions_Permission", "RolePermissions", value);
                }
            }
        }
    }
}
