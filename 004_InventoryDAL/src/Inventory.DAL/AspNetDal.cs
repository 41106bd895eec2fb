/*
 * Maps the aspnet_Applications table as an Entity Framework entity: four scalar properties, one of
 * them the Guid key, plus four navigation collections that reach membership, path, role and user
 * rows through named foreign-key relationships. Every scalar setter wraps its write between
 * ReportPropertyChanging and ReportPropertyChanged, so the object context's change tracker sees
 * both the old and the new value. Each setter also passes the value through
 * StructuralObject.SetValidValue, which rejects null where the column is not nullable. The
 * navigation properties keep no fields of their own; they hand off to the entity's
 * RelationshipManager, so what they contain depends on what the owning context has loaded or
 * attached. The static factory is the usual way to build a valid new instance before adding it to
 * a context.
 */
namespace Inventory.DAL
{
    using System;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// There are no comments for aspnet_Applications in the schema.
    /// </summary>
    /// <KeyProperties>
    /// ApplicationId
    /// </KeyProperties>
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="aspnet_Applications")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class aspnet_Applications : EntityObject
    {
        /// <summary>
        /// Create a new aspnet_Applications object.
        /// </summary>
        /// <param name="applicationName">Initial value of the ApplicationName property.</param>
        /// <param name="loweredApplicationName">Initial value of the LoweredApplicationName property.</param>
        /// <param name="applicationId">Initial value of the ApplicationId property.</param>
        public static aspnet_Applications Createaspnet_Applications(string applicationName, string loweredApplicationName, System.Guid applicationId)
        {
            // The factory assigns through the public setters, so the null checks and change
            // notifications apply; a null name or lowered name throws here rather than at save
            // time.
            aspnet_Applications aspnet_Applications = new aspnet_Applications();
            aspnet_Applications.ApplicationName = applicationName;
            aspnet_Applications.LoweredApplicationName = loweredApplicationName;
            // ApplicationId is the entity key, so the caller must supply a distinct Guid; the
            // factory does not generate one.
            aspnet_Applications.ApplicationId = applicationId;
            return aspnet_Applications;
        }
        /// <summary>
        /// There are no comments for ApplicationName in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string ApplicationName
        {
            get
            {
                return this._ApplicationName;
            }
            set
            {
                // Changing is reported before the field is written and Changed after it, so the
                // tracker can record the original value; dropping or swapping either call leaves
                // the entity's modified state wrong.
                this.ReportPropertyChanging("ApplicationName");
                // The false argument marks the column as non-nullable: assigning null throws
                // instead of storing it.
                this._ApplicationName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ApplicationName");
            }
        }
        /// <summary>
        /// Backing field; writing it directly skips both validation and change tracking.
        /// </summary>
        private string _ApplicationName;
        /// <summary>
        /// There are no comments for LoweredApplicationName in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string LoweredApplicationName
        {
            get
            {
                return this._LoweredApplicationName;
            }
            set
            {
                this.ReportPropertyChanging("LoweredApplicationName");
                // The setter does not derive this value from ApplicationName, so whoever sets one
                // of the pair must set the other.
                this._LoweredApplicationName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("LoweredApplicationName");
            }
        }
        private string _LoweredApplicationName;
        /// <summary>
        /// There are no comments for ApplicationId in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public System.Guid ApplicationId
        {
            get
            {
                return this._ApplicationId;
            }
            set
            {
                // This is the key property; changing the key of an entity that a context already
                // tracks raises an error, so set it only before attaching.
                this.ReportPropertyChanging("ApplicationId");
                // The Guid overload has no nullability flag because a value type cannot be null.
                this._ApplicationId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ApplicationId");
            }
        }
        private System.Guid _ApplicationId;
        /// <summary>
        /// There are no comments for Description in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                // The true argument allows null, matching the nullable Description column, so
                // clearing the description is valid.
                this._Description = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Description");
            }
        }
        private string _Description;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK__aspnet_Me__Appli__1940BAED", "aspnet_Membership")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        public EntityCollection<aspnet_Membership> aspnet_Membership
        {
            get
            {
                // The first string names the relationship and the second names the target role;
                // both must match the model metadata exactly, or the lookup fails at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<aspnet_Membership>("Inventory.DAL.FK__aspnet_Me__Appli__1940BAED", "aspnet_Membership");
            }
            set
            {
                // A null assignment is ignored and the current collection stays in place; only a
                // non-null collection is wired in through InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<aspnet_Membership>("Inventory.DAL.FK__aspnet_Me__Appli__1940BAED", "aspnet_Membership", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK__aspnet_Pa__Appli__52793849", "aspnet_Paths")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        public EntityCollection<aspnet_Paths> aspnet_Paths
        {
            get
            {
                // Same lookup pattern as the membership collection, over the paths relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<aspnet_Paths>("Inventory.DAL.FK__aspnet_Pa__Appli__52793849", "aspnet_Paths");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<aspnet_Paths>("Inventory.DAL.FK__aspnet_Pa__Appli__52793849", "aspnet_Paths", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK__aspnet_Ro__Appli__3B95D2F1", "aspnet_Roles")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        public EntityCollection<aspnet_Roles> aspnet_Roles
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<aspnet_Roles>("Inventory.DAL.FK__aspnet_Ro__Appli__3B95D2F1", "aspnet_Roles");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<aspnet_Roles>("Inventory.DAL.FK__aspnet_Ro__Appli__3B95D2F1", "aspnet_Roles", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK__aspnet_Us__Appli__0539C240", "aspnet_Users")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        public EntityCollection<aspnet_Users> aspnet_Users
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<aspnet_Users>("Inventory.DAL.FK__aspnet_Us__Appli__0539C240", "aspnet_Users");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<aspnet_Users>("Inventory.DAL.FK__aspnet_Us__Appli__0539C240", "aspnet_Users", value);
                }
            }
        }
    }
}
