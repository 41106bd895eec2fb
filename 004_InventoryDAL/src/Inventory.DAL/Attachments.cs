/*
 * Maps the Attachments entity of the Inventory.DAL model for Entity Framework. It holds an integer
 * key, the text fields Name, Path and Comment, an optional Date and EntityID, and a link to one
 * AttachmentTypes row. Every scalar setter runs the same sequence: a partial Changing hook, a
 * tracker notice, validation through StructuralObject.SetValidValue, a changed notice, then a
 * partial Changed hook, so an attached context records each edit. The two AttachmentTypes
 * properties read and write one EntityReference, which the relationship manager finds by
 * relationship name and role name.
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
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="Attachments")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Attachments : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Attachments object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static Attachments CreateAttachments(global::System.Int32 id)
        {
            // Only the key is set here. Every other scalar stays at its default, which is null for
            // the strings and nullable fields, and there is no AttachmentTypes link until one is
            // assigned.
            Attachments attachments = new Attachments();
            // The key is assigned through the ID property rather than the field, so the hooks and
            // notifications run just as they would for any later edit.
            attachments.ID = id;
            return attachments;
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
                // This hook receives the incoming value before the field or tracker is touched. If
                // no other part of this partial class implements it, the call does nothing.
                this.OnIDChanging(value);
                // The tracker is told before the field is written so that it can capture the
                // original value. Moving this after the assignment would leave the tracker holding
                // the new value as the original.
                this.ReportPropertyChanging("ID");
                // For an Int32, SetValidValue returns the value unchanged, so zero or negative
                // keys are stored as given.
                _ID = StructuralObject.SetValidValue(value);
                // Marks ID as modified in the tracker and raises PropertyChanged for bound
                // listeners.
                this.ReportPropertyChanged("ID");
                // This runs last, when the getter already returns the new value.
                this.OnIDChanged();
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.OnNameChanging(value);
                this.ReportPropertyChanging("Name");
                // The true argument lets a null Name through; with false, SetValidValue would
                // throw a ConstraintException on null. Path and Comment use the same rule.
                _Name = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
                this.OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String Path
        {
            get
            {
                return _Path;
            }
            set
            {
                this.OnPathChanging(value);
                this.ReportPropertyChanging("Path");
                _Path = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Path");
                this.OnPathChanged();
            }
        }
        private global::System.String _Path;
        partial void OnPathChanging(global::System.String value);
        partial void OnPathChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String Comment
        {
            get
            {
                return _Comment;
            }
            set
            {
                this.OnCommentChanging(value);
                this.ReportPropertyChanging("Comment");
                _Comment = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Comment");
                this.OnCommentChanged();
            }
        }
        private global::System.String _Comment;
        partial void OnCommentChanging(global::System.String value);
        partial void OnCommentChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> Date
        {
            get
            {
                return _Date;
            }
            set
            {
                this.OnDateChanging(value);
                this.ReportPropertyChanging("Date");
                // Date is nullable, so assigning null clears the stored date rather than failing.
                _Date = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Date");
                this.OnDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _Date;
        partial void OnDateChanging(Nullable<global::System.DateTime> value);
        partial void OnDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> EntityID
        {
            get
            {
                return _EntityID;
            }
            set
            {
                this.OnEntityIDChanging(value);
                this.ReportPropertyChanging("EntityID");
                // EntityID is a plain nullable integer. Setting it does not attach, load or check
                // any related object.
                _EntityID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EntityID");
                this.OnEntityIDChanged();
            }
        }
        private Nullable<global::System.Int32> _EntityID;
        partial void OnEntityIDChanging(Nullable<global::System.Int32> value);
        partial void OnEntityIDChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Attachments_AttachmentTypes", "AttachmentTypes")]
        public AttachmentTypes AttachmentTypes
        {
            get
            {
                // Reads Value from the shared EntityReference. The result is null when no
                // AttachmentTypes is related, and whether it is fetched on read depends on the
                // context's lazy-loading setting.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AttachmentTypes>("Inventory.DAL.FK_Attachments_AttachmentTypes", "AttachmentTypes").Value;
            }
            // Assigning here changes the relationship itself. Assigning null removes the link to
            // the current AttachmentTypes.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AttachmentTypes>("Inventory.DAL.FK_Attachments_AttachmentTypes", "AttachmentTypes").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<AttachmentTypes> AttachmentTypesReference
        {
            get
            {
                // Returns the EntityReference rather than its target, so callers can call Load or
                // read the related key without fetching the AttachmentTypes row.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AttachmentTypes>("Inventory.DAL.FK_Attachments_AttachmentTypes", "AttachmentTypes");
            }
            set
            {
                // A null is ignored and the existing reference stays. This property is a data
                // member, so deserialization can restore the link through this setter.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<AttachmentTypes>("Inventory.DAL.FK_Attachments_AttachmentTypes", "AttachmentTypes", value);
                }
            }
        }

        #endregion
    }
}
