/*
 * Entity Framework entity for one entry in a workflow history. It has an integer key, a required
 * EntityID, and an optional modification date, comment and action name. It also holds three
 * many-to-one links: to WorkFlowState, to aspnet_Users and to WorkFlowHistoryType. Scalar setters
 * run the partial Changing hook, notify the change tracker, validate and store the value, notify
 * again, then run the Changed hook. The order matters because the tracker records the original
 * value between the two notices. Each link has a Value-style property for the related entity and a
 * hidden EntityReference property for loading it. WorkFlowHistoryType.WorkFlowHistory is the
 * collection at the other end of the same relationship as the WorkFlowHistoryType link.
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
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="WorkFlowHistory")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class WorkFlowHistory : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new WorkFlowHistory object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="entityID">Initial value of the EntityID property.</param>
        public static WorkFlowHistory CreateWorkFlowHistory(global::System.Int32 id, global::System.Int32 entityID)
        {
            // The factory sets only the two non-nullable integers. ModificationDate, Comment and
            // ActionName stay null, and all three links stay empty.
            WorkFlowHistory workFlowHistory = new WorkFlowHistory();
            workFlowHistory.ID = id;
            workFlowHistory.EntityID = entityID;
            return workFlowHistory;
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
                // ID is the entity key. Once the entity is attached and not newly added, the
                // tracker rejects a change made through this setter.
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
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 EntityID
        {
            get
            {
                return _EntityID;
            }
            set
            {
                // EntityID is a plain integer column with no navigation property here. Nothing in
                // this class checks that it matches any row.
                this.OnEntityIDChanging(value);
                this.ReportPropertyChanging("EntityID");
                _EntityID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EntityID");
                this.OnEntityIDChanged();
            }
        }
        private global::System.Int32 _EntityID;
        partial void OnEntityIDChanging(global::System.Int32 value);
        partial void OnEntityIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ModificationDate
        {
            get
            {
                return _ModificationDate;
            }
            set
            {
                // The Nullable DateTime accepts null, which clears the date, and the setter
                // applies no range check of its own.
                this.OnModificationDateChanging(value);
                this.ReportPropertyChanging("ModificationDate");
                _ModificationDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ModificationDate");
                this.OnModificationDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _ModificationDate;
        partial void OnModificationDateChanging(Nullable<global::System.DateTime> value);
        partial void OnModificationDateChanged();
    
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
                // The true argument permits null, so Comment can be cleared. Name in the sibling
                // entities passes false instead.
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
        public global::System.String ActionName
        {
            get
            {
                return _ActionName;
            }
            set
            {
                this.OnActionNameChanging(value);
                this.ReportPropertyChanging("ActionName");
                // Like Comment, ActionName may be null, and it is stored without any check against
                // WorkFlowHistoryType or WorkFlowState.
                _ActionName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ActionName");
                this.OnActionNameChanged();
            }
        }
        private global::System.String _ActionName;
        partial void OnActionNameChanging(global::System.String value);
        partial void OnActionNameChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_WorkFlowHistory_WorkFlowState", "WorkFlowState")]
        public WorkFlowState WorkFlowState
        {
            get
            {
                // Null means the state is unset or not yet loaded. Use WorkFlowStateReference to
                // tell the two apart and to load it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkFlowState>("Inventory.DAL.FK_WorkFlowHistory_WorkFlowState", "WorkFlowState").Value;
            }
            // Assigning a state replaces the link, and null removes it. The change is recorded on
            // the same EntityReference that WorkFlowStateReference exposes.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkFlowState>("Inventory.DAL.FK_WorkFlowHistory_WorkFlowState", "WorkFlowState").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<WorkFlowState> WorkFlowStateReference
        {
            get
            {
                // The relationship name and role string must stay identical to the one in the
                // WorkFlowState property, since both resolve the same reference by name.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkFlowState>("Inventory.DAL.FK_WorkFlowHistory_WorkFlowState", "WorkFlowState");
            }
            set
            {
                // A null assignment is ignored. A non-null one installs the given reference as
                // this end of FK_WorkFlowHistory_WorkFlowState.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WorkFlowState>("Inventory.DAL.FK_WorkFlowHistory_WorkFlowState", "WorkFlowState", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_WorkFlowHistory_aspnet_Users", "aspnet_Users")]
        public aspnet_Users aspnet_Users
        {
            get
            {
                // This reads the user through FK_WorkFlowHistory_aspnet_Users. That relationship
                // is separate from the one WarehouseUsers uses for the same user type.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_WorkFlowHistory_aspnet_Users", "aspnet_Users").Value;
            }
            // Setting null removes the user link. The setter on aspnet_UsersReference cannot do
            // that, because it ignores null.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_WorkFlowHistory_aspnet_Users", "aspnet_Users").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_WorkFlowHistory_aspnet_Users", "aspnet_Users");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<aspnet_Users>("Inventory.DAL.FK_WorkFlowHistory_aspnet_Users", "aspnet_Users", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_WorkFlowHistory_WorkFlowHistoryType", "WorkFlowHistoryType")]
        public WorkFlowHistoryType WorkFlowHistoryType
        {
            get
            {
                // The relationship named here is the same one WorkFlowHistoryType.WorkFlowHistory
                // uses. Setting this property therefore also moves the entry between those types'
                // collections once both are tracked.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkFlowHistoryType>("Inventory.DAL.FK_WorkFlowHistory_WorkFlowHistoryType", "WorkFlowHistoryType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkFlowHistoryType>("Inventory.DAL.FK_WorkFlowHistory_WorkFlowHistoryType", "WorkFlowHistoryType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<WorkFlowHistoryType> WorkFlowHistoryTypeReference
        {
            get
            {
                // This returns the EntityReference so callers can load the type or check whether
                // it has been loaded before reading WorkFlowHistoryType.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkFlowHistoryType>("Inventory.DAL.FK_WorkFlowHistory_WorkFlowHistoryType", "WorkFlowHistoryType");
            }
            set
            {
                // Null is ignored. A non-null reference becomes this end of
                // FK_WorkFlowHistory_WorkFlowHistoryType.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WorkFlowHistoryType>("Inventory.DAL.FK_WorkFlowHistory_WorkFlowHistoryType", "WorkFlowHistoryType", value);
                }
            }
        }

        #endregion
    }
}
