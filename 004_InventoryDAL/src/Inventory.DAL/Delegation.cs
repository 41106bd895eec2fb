/*
 * Maps a Delegation entity for an Entity Framework ObjectContext. It holds an integer key,
 * optional start and end dates, an optional active flag, and two links to aspnet_Users rows: one
 * through FK_Delegation_FromUser and one through FK_Delegation_ToUser. Every scalar setter runs
 * the same sequence: a partial Changing hook, ReportPropertyChanging, SetValidValue,
 * ReportPropertyChanged, then a partial Changed hook. That sequence lets the change tracker and
 * any PropertyChanged listeners see each assignment. The navigation properties keep no fields;
 * they read and write through the RelationshipManager that EntityObject supplies.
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
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="Delegation")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Delegation : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Delegation object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static Delegation CreateDelegation(global::System.Int32 id)
        {
            // Builds a detached instance with only the key required, so StartDate, EndDate and
            // IsActive start as null until set.
            Delegation delegation = new Delegation();
            // Assigning through the property rather than the field runs the full notification
            // sequence, even though no context tracks the new object yet.
            delegation.ID = id;
            return delegation;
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
                // The hook runs before anything is reported, so an implementation that throws here
                // leaves the stored key and the tracker untouched. Under C# partial method rules,
                // the call is removed if no part of the class implements it.
                this.OnIDChanging(value);
                // ID is the entity key, so this report concerns the value the context uses to
                // identify this object.
                this.ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ID");
                this.OnIDChanged();
            }
        }
        /// <summary>
        /// Backing field for the key; it holds 0 until the factory or the setter assigns it.
        /// </summary>
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> StartDate
        {
            get
            {
                return _StartDate;
            }
            set
            {
                this.OnStartDateChanging(value);
                this.ReportPropertyChanging("StartDate");
                // A null passes through and clears the date. The two dates are set independently,
                // so a caller that needs a range rule between them must check it itself.
                _StartDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("StartDate");
                this.OnStartDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _StartDate;
        partial void OnStartDateChanging(Nullable<global::System.DateTime> value);
        partial void OnStartDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> EndDate
        {
            get
            {
                return _EndDate;
            }
            set
            {
                this.OnEndDateChanging(value);
                this.ReportPropertyChanging("EndDate");
                _EndDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EndDate");
                this.OnEndDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _EndDate;
        partial void OnEndDateChanging(Nullable<global::System.DateTime> value);
        partial void OnEndDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                this.OnIsActiveChanging(value);
                this.ReportPropertyChanging("IsActive");
                // IsActive has three states, true, false or null, and null is stored as is rather
                // than being turned into false.
                _IsActive = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsActive");
                this.OnIsActiveChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsActive;
        partial void OnIsActiveChanging(Nullable<global::System.Boolean> value);
        partial void OnIsActiveChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Delegation_FromUser", "aspnet_Users")]
        public aspnet_Users FromUser
        {
            get
            {
                // Reads the user linked through FK_Delegation_FromUser; Value is null when no user
                // is present for that relationship in memory.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_Delegation_FromUser", "aspnet_Users").Value;
            }
            // Setting a user, or null, changes the link held by the RelationshipManager, which is
            // the same EntityReference that FromUserReference returns.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_Delegation_FromUser", "aspnet_Users").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<aspnet_Users> FromUserReference
        {
            get
            {
                // Returns the reference object itself, so callers can check IsLoaded or call Load
                // without going through Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_Delegation_FromUser", "aspnet_Users");
            }
            set
            {
                // A null value is ignored and leaves the current reference in place. A non-null
                // one is installed with InitializeRelatedReference, which lets a DataContract
                // round trip restore the link.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<aspnet_Users>("Inventory.DAL.FK_Delegation_FromUser", "aspnet_Users", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Delegation_ToUser", "aspnet_Users")]
        public aspnet_Users ToUser
        {
            get
            {
                // ToUser targets the same type as FromUser; only the relationship name
                // FK_Delegation_ToUser keeps the two users apart, so swapping the strings would
                // cross the links.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_Delegation_ToUser", "aspnet_Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_Delegation_ToUser", "aspnet_Users").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<aspnet_Users> ToUserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_Delegation_ToUser", "aspnet_Users");
            }
            set
            {
                // Same null guard as FromUserReference: null leaves the ToUser link as it was.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<aspnet_Users>("Inventory.DAL.FK_Delegation_ToUser", "aspnet_Users", value);
                }
            }
        }

        #endregion
    }
}
