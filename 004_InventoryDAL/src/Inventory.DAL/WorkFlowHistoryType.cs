/*
 * Entity Framework entity for a workflow history type: an integer key, a required Name, and the
 * WorkFlowHistory entries that refer to it. The collection is the other end of the
 * FK_WorkFlowHistory_WorkFlowHistoryType relationship that WorkFlowHistory.WorkFlowHistoryType
 * reads and writes. Changes made from either side therefore show up on both in a context that
 * tracks them. Scalar setters use the same hook and change-notice order as the other entities.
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
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="WorkFlowHistoryType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class WorkFlowHistoryType : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new WorkFlowHistoryType object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static WorkFlowHistoryType CreateWorkFlowHistoryType(global::System.Int32 id, global::System.String name)
        {
            // Both required values pass through their setters. A null name throws here rather than
            // later, when the entity is saved.
            WorkFlowHistoryType workFlowHistoryType = new WorkFlowHistoryType();
            workFlowHistoryType.ID = id;
            workFlowHistoryType.Name = name;
            return workFlowHistoryType;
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
                // Because ID is the key, the change-tracker notices reject a new value once the
                // entity is attached and not in the Added state.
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
                // False marks Name as non-nullable, so null throws before the field or the
                // tracker's state changes.
                _Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
                this.OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_WorkFlowHistory_WorkFlowHistoryType", "WorkFlowHistory")]
        public EntityCollection<WorkFlowHistory> WorkFlowHistory
        {
            get
            {
                // This gives the live relationship collection. Adding an entry here sets that
                // entry's WorkFlowHistoryType to this object, and removing it clears that link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WorkFlowHistory>("Inventory.DAL.FK_WorkFlowHistory_WorkFlowHistoryType", "WorkFlowHistory");
            }
            set
            {
                // A null assignment is skipped, so the property never becomes null.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WorkFlowHistory>("Inventory.DAL.FK_WorkFlowHistory_WorkFlowHistoryType", "WorkFlowHistory", value);
                }
            }
        }

        #endregion
    }
}
