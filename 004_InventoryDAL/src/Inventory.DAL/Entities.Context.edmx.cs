/*
 * Three Entity Framework entity classes map the entity types aspnet_Profile, aspnet_Roles and
 * aspnet_SchemaVersions onto objects that an ObjectContext can track and that data-contract, XML
 * and binary serializers can carry. Each scalar property keeps its value in a private field. Its
 * setter wraps the assignment between ReportPropertyChanging and ReportPropertyChanged so the
 * change tracker records the edit, and StructuralObject.SetValidValue checks the declared
 * nullability. Navigation properties keep no fields of their own: they read and write through the
 * entity's RelationshipManager, using a relationship name and a target role. Each static Create
 * method assigns every non-nullable property through those same setters.
 */
namespace Inventory.DAL {
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="aspnet_Profile")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class aspnet_Profile : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Backing fields for the scalar properties below. The setters write them only after the
        /// change tracker has been told a change is coming, so assigning a field directly would
        /// bypass change tracking.
        /// </summary>
        private global::System.Guid _UserId;
        private global::System.String _PropertyNames;
        private global::System.String _PropertyValuesString;
        /// <summary>
        /// Binary property payload. Its getter passes through StructuralObject.GetValidValue,
        /// unlike the getters for the other fields.
        /// </summary>
        private global::System.Byte[] _PropertyValuesBinary;
        private global::System.DateTime _LastUpdatedDate;
        /// <summary>
        /// Builds an unattached profile with all five non-nullable columns filled. Each value goes
        /// through its property setter, so a null propertyNames, propertyValuesString or
        /// propertyValuesBinary throws here rather than at save time.
        /// </summary>
        public static aspnet_Profile Createaspnet_Profile(global::System.Guid userId, global::System.String propertyNames, global::System.String propertyValuesString, global::System.Byte[] propertyValuesBinary, global::System.DateTime lastUpdatedDate) {
            return new aspnet_Profile() {
                UserId = userId,
                PropertyNames = propertyNames,
                PropertyValuesString = propertyValuesString,
                PropertyValuesBinary = propertyValuesBinary,
                LastUpdatedDate = lastUpdatedDate
            };
        }
        /// <summary>
        /// UserId is this entity's key, and the aspnet_Users navigation below relates the profile
        /// to a user through the same relationship.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid UserId {
            get {
                return _UserId;
            }
            set {
                // The change tracker rejects key changes on an entity that is already attached, so
                // after the entity is queried or attached this setter fails here. Set the key
                // before attaching or adding.
                this.ReportPropertyChanging("UserId");
                // For a Guid, SetValidValue only returns the value, since a value type cannot be
                // null.
                _UserId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UserId");
            }
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PropertyNames {
            get {
                return _PropertyNames;
            }
            set {
                this.ReportPropertyChanging("PropertyNames");
                // The false argument marks the column as non-nullable, so assigning null throws
                // instead of storing it. An empty string is accepted.
                _PropertyNames = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("PropertyNames");
            }
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PropertyValuesString {
            get {
                return _PropertyValuesString;
            }
            set {
                this.ReportPropertyChanging("PropertyValuesString");
                _PropertyValuesString = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("PropertyValuesString");
            }
        }
        /// <summary>
        /// Declared non-nullable, so a null array is rejected by the setter just as a null string
        /// is.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte[] PropertyValuesBinary {
            get {
                // Reads go through GetValidValue instead of returning _PropertyValuesBinary
                // directly, as the other getters do.
                return global::System.Data.Objects.DataClasses.StructuralObject.GetValidValue(_PropertyValuesBinary);
            }
            set {
                this.ReportPropertyChanging("PropertyValuesBinary");
                _PropertyValuesBinary = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("PropertyValuesBinary");
            }
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime LastUpdatedDate {
            get {
                return _LastUpdatedDate;
            }
            set {
                this.ReportPropertyChanging("LastUpdatedDate");
                _LastUpdatedDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastUpdatedDate");
            }
        }
        /// <summary>
        /// Single-valued navigation to the owning user. Get and set act on the relationship entry's
        /// Value, so assigning null clears the link in the context. XmlIgnore and SoapIgnore keep
        /// it out of XML serialization, while DataMember still includes it in data-contract
        /// serialization.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK__aspnet_Pr__UserI__30242045", "aspnet_Users")]
        public global::Inventory.DAL.aspnet_Users aspnet_Users {
            get {
                // The relationship is looked up by the same name and role string that the
                // aspnet_UsersReference property uses. If the two strings differ, they no longer
                // point at the same end.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Inventory.DAL.aspnet_Users>("Inventory.DAL.FK__aspnet_Pr__UserI__30242045", "aspnet_Users").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Inventory.DAL.aspnet_Users>("Inventory.DAL.FK__aspnet_Pr__UserI__30242045", "aspnet_Users").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself so callers can call Load or read the EntityKey
        /// without loading the related user. Browsable(false) hides it from designer property
        /// grids.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Inventory.DAL.aspnet_Users> aspnet_UsersReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Inventory.DAL.aspnet_Users>("Inventory.DAL.FK__aspnet_Pr__UserI__30242045", "aspnet_Users");
            }
            set {
                // Assigning null is ignored rather than detaching the reference. Otherwise
                // InitializeRelatedReference attaches the given reference object, which matters
                // mainly during deserialization.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Inventory.DAL.aspnet_Users>("Inventory.DAL.FK__aspnet_Pr__UserI__30242045", "aspnet_Users", value);
                }
            }
        }
    }
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="aspnet_Roles")]
    public partial class aspnet_Roles : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Backing fields for a role. Only _Description may hold null.
        /// </summary>
        private global::System.Guid _RoleId;
        private global::System.String _RoleName;
        private global::System.String _LoweredRoleName;
        private global::System.String _Description;
        /// <summary>
        /// Description is absent from this factory because it is nullable. For example,
        /// Createaspnet_Roles(id, "Admin", null) throws in the LoweredRoleName setter, while
        /// leaving Description unset is allowed.
        /// </summary>
        public static aspnet_Roles Createaspnet_Roles(global::System.Guid roleId, global::System.String roleName, global::System.String loweredRoleName) {
            return new aspnet_Roles() {
                RoleId = roleId,
                RoleName = roleName,
                LoweredRoleName = loweredRoleName
            };
        }
        /// <summary>
        /// RoleId is the key, so the same rule applies as for UserId: it can change only before the
        /// role is attached to a context.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid RoleId {
            get {
                return _RoleId;
            }
            set {
                this.ReportPropertyChanging("RoleId");
                _RoleId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RoleId");
            }
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String RoleName {
            get {
                return _RoleName;
            }
            set {
                this.ReportPropertyChanging("RoleName");
                // RoleName and LoweredRoleName are stored independently. Nothing here derives one
                // from the other, so callers must set both.
                _RoleName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("RoleName");
            }
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LoweredRoleName {
            get {
                return _LoweredRoleName;
            }
            set {
                this.ReportPropertyChanging("LoweredRoleName");
                // Null is rejected here too, with the same false argument as RoleName.
                _LoweredRoleName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("LoweredRoleName");
            }
        }
        /// <summary>
        /// The only nullable scalar in this file: IsNullable=true in the attribute matches the true
        /// argument passed to SetValidValue.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Description {
            get {
                return _Description;
            }
            set {
                this.ReportPropertyChanging("Description");
                // Passing true lets null through, so clearing a description stores null.
                _Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Description");
            }
        }
        /// <summary>
        /// Navigation to the owning application, using the same Value-based get and set pattern as
        /// aspnet_Profile.aspnet_Users.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK__aspnet_Ro__Appli__3B95D2F1", "aspnet_Applications")]
        public global::Inventory.DAL.aspnet_Applications aspnet_Applications {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Inventory.DAL.aspnet_Applications>("Inventory.DAL.FK__aspnet_Ro__Appli__3B95D2F1", "aspnet_Applications").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Inventory.DAL.aspnet_Applications>("Inventory.DAL.FK__aspnet_Ro__Appli__3B95D2F1", "aspnet_Applications").Value = value;
            }
        }
        /// <summary>
        /// The setter ignores null in the same way as aspnet_UsersReference.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Inventory.DAL.aspnet_Applications> aspnet_ApplicationsReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Inventory.DAL.aspnet_Applications>("Inventory.DAL.FK__aspnet_Ro__Appli__3B95D2F1", "aspnet_Applications");
            }
            set {
                // Only a non-null EntityReference is installed. A null assignment keeps the
                // existing reference object.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Inventory.DAL.aspnet_Applications>("Inventory.DAL.FK__aspnet_Ro__Appli__3B95D2F1", "aspnet_Applications", value);
                }
            }
        }
        /// <summary>
        /// Many-valued navigation. The getter returns the live EntityCollection held by the
        /// RelationshipManager, so add to or remove from that collection instead of assigning a new
        /// one.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PurchaseRequestStateRole_aspnet_Roles", "PurchaseRequestStateRoles")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Inventory.DAL.PurchaseRequestStateRoles> PurchaseRequestStateRoles {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Inventory.DAL.PurchaseRequestStateRoles>("Inventory.DAL.FK_PurchaseRequestStateRole_aspnet_Roles", "PurchaseRequestStateRoles");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Inventory.DAL.PurchaseRequestStateRoles>("Inventory.DAL.FK_PurchaseRequestStateRole_aspnet_Roles", "PurchaseRequestStateRoles", value);
                }
            }
        }
        /// <summary>
        /// Same collection pattern for WorkFlowStateRole, keyed by the relationship named
        /// FK_WorkFlowStateRole_aspnet_Roles.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_WorkFlowStateRole_aspnet_Roles", "WorkFlowStateRole")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Inventory.DAL.WorkFlowStateRole> WorkFlowStateRole {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Inventory.DAL.WorkFlowStateRole>("Inventory.DAL.FK_WorkFlowStateRole_aspnet_Roles", "WorkFlowStateRole");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Inventory.DAL.WorkFlowStateRole>("Inventory.DAL.FK_WorkFlowStateRole_aspnet_Roles", "WorkFlowStateRole", value);
                }
            }
        }
        /// <summary>
        /// Many-to-many link to users through the aspnet_UsersInRoles relationship. The getter
        /// returns the live EntityCollection for this role, the same collection pattern as above.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "aspnet_UsersInRoles", "aspnet_Users")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Inventory.DAL.aspnet_Users> aspnet_Users {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Inventory.DAL.aspnet_Users>("Inventory.DAL.aspnet_UsersInRoles", "aspnet_Users");
            }
            set {
                // As with the other collections, null is skipped. InitializeRelatedCollection
                // otherwise attaches the supplied collection, which is mainly useful during
                // deserialization.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Inventory.DAL.aspnet_Users>("Inventory.DAL.aspnet_UsersInRoles", "aspnet_Users", value);
                }
            }
        }
    }
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="aspnet_SchemaVersions")]
    public partial class aspnet_SchemaVersions : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Feature and CompatibleSchemaVersion together form the key, and IsCurrentVersion is the
        /// only non-key value.
        /// </summary>
        private global::System.String _Feature;
        private global::System.String _CompatibleSchemaVersion;
        private global::System.Boolean _IsCurrentVersion;
        /// <summary>
        /// All three properties are required, so every one of them is a parameter. A null feature
        /// or compatibleSchemaVersion throws in its setter.
        /// </summary>
        public static aspnet_SchemaVersions Createaspnet_SchemaVersions(global::System.String feature, global::System.String compatibleSchemaVersion, global::System.Boolean isCurrentVersion) {
            return new aspnet_SchemaVersions() {
                Feature = feature,
                CompatibleSchemaVersion = compatibleSchemaVersion,
                IsCurrentVersion = isCurrentVersion
            };
        }
        /// <summary>
        /// First part of a composite key. Two rows with the same Feature but different
        /// CompatibleSchemaVersion values are distinct entities.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Feature {
            get {
                return _Feature;
            }
            set {
                this.ReportPropertyChanging("Feature");
                _Feature = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Feature");
            }
        }
        /// <summary>
        /// Second key part. Like Feature, it can change only before the entity is attached, and
        /// null is rejected.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CompatibleSchemaVersion {
            get {
                return _CompatibleSchemaVersion;
            }
            set {
                this.ReportPropertyChanging("CompatibleSchemaVersion");
                _CompatibleSchemaVersion = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CompatibleSchemaVersion");
            }
        }
        /// <summary>
        /// Non-key flag, so unlike the key parts it can be changed on an attached entity.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsCurrentVersion {
            get {
                return _IsCurrentVersion;
            }
            set {
                this.ReportPropertyChanging("IsCurrentVersion");
                // A bool cannot be null, so SetValidValue takes no nullability argument here.
                _IsCurrentVersion = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsCurrentVersion");
            }
        }
    }
}
