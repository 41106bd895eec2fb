/*
 * Maps the table of adjustment states to an Entity Framework entity with an ID key, a required
 * Status text and the collection of Adjustments that point at it through
 * FK_Adjustment_AdjustmentStatus. It is hidden from Dynamic Data scaffolding. DisplayColumn uses
 * Status as both the label and the sort column wherever another table refers to it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Inventory.DAL
{
    [ScaffoldTable(false)]
    [DisplayColumn("Status","Status")]
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="AdjustmentStatus")]
    public class AdjustmentStatus : EntityObject
    {
        /// <summary>
        /// Sets only the non-nullable scalars.
        /// </summary>
        public static AdjustmentStatus CreateAdjustmentStatus(global::System.Int32 id, global::System.String status)
        {
            AdjustmentStatus adjustmentStatus = new AdjustmentStatus();
            adjustmentStatus.ID = id;
            adjustmentStatus.Status = status;
            return adjustmentStatus;
        }

        /// <summary>
        /// No Metadata documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
            }
        }
        private int _ID;
    
        /// <summary>
        /// No Metadata documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Status
        {
            get
            {
                return _Status;
            }
            set
            {
                ReportPropertyChanging("Status");
                // Passing false makes SetValidValue throw on null, which matches IsNullable=false,
                // so a null status never reaches the entity.
                _Status = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Status");
            }
        }
        private global::System.String _Status;
        
        /// <summary>
        /// No Metadata documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Adjustment_AdjustmentStatus", "Adjustment")]
        public EntityCollection<Adjustment> Adjustment
        {
            get
            {
                // This is the opposite end of Adjustment.AdjustmentStatus, and both read the same
                // relationship. Adding an Adjustment here therefore relates that adjustment to
                // this status.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Adjustment>("Inventory.DAL.FK_Adjustment_AdjustmentStatus", "Adjustment");
            }
            set
            {
                // A null collection is ignored, leaving the current one attached.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Adjustment>("Inventory.DAL.FK_Adjustment_AdjustmentStatus", "Adjustment", value);
                }
            }
        }
    }
}
