/*
 * Models a dated record of a warehouse material's Quantity and AvgCost as an Entity Framework
 * entity, linked to one WarehouseMaterial through FK_WarehouseMaterialHistory_WarehouseMaterial.
 * Every scalar setter runs the changing hook, ReportPropertyChanging, SetValidValue,
 * ReportPropertyChanged and the changed hook in that order. The navigation property reads and
 * writes through the RelationshipManager, and the factory fills the four non-nullable scalars.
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
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="WarehouseMaterialHistory")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class WarehouseMaterialHistory : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new WarehouseMaterialHistory object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="lastDate">Initial value of the LastDate property.</param>
        /// <param name="quantity">Initial value of the Quantity property.</param>
        /// <param name="avgCost">Initial value of the AvgCost property.</param>
        public static WarehouseMaterialHistory CreateWarehouseMaterialHistory(global::System.Int32 id, global::System.DateTime lastDate, global::System.Decimal quantity, global::System.Decimal avgCost)
        {
            // All four values are value types, so none can be null. The factory still assigns
            // through the setters so the hooks and tracking notices run.
            WarehouseMaterialHistory warehouseMaterialHistory = new WarehouseMaterialHistory();
            warehouseMaterialHistory.ID = id;
            // An object built with new and never given a date keeps default(DateTime), which is
            // DateTime.MinValue.
            warehouseMaterialHistory.LastDate = lastDate;
            warehouseMaterialHistory.Quantity = quantity;
            warehouseMaterialHistory.AvgCost = avgCost;
            return warehouseMaterialHistory;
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
                // The changing hook sees the new key while _ID still holds the old one.
                this.OnIDChanging(value);
                // ID is the entity key, so this notice lets the state manager refuse the change on
                // an attached entity.
                this.ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ID");
                this.OnIDChanged();
            }
        }
        /// <summary>
        /// Backing field for the key; it is 0 until assigned.
        /// </summary>
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime LastDate
        {
            get
            {
                return _LastDate;
            }
            set
            {
                // The hook runs before the notice, so an implementation that throws leaves both
                // the field and the tracking state untouched.
                this.OnLastDateChanging(value);
                this.ReportPropertyChanging("LastDate");
                _LastDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastDate");
                this.OnLastDateChanged();
            }
        }
        private global::System.DateTime _LastDate;
        partial void OnLastDateChanging(global::System.DateTime value);
        partial void OnLastDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal Quantity
        {
            get
            {
                return _Quantity;
            }
            set
            {
                this.OnQuantityChanging(value);
                this.ReportPropertyChanging("Quantity");
                // No range check applies, so any decimal, zero or negative included, is stored as
                // given.
                _Quantity = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Quantity");
                this.OnQuantityChanged();
            }
        }
        private global::System.Decimal _Quantity;
        partial void OnQuantityChanging(global::System.Decimal value);
        partial void OnQuantityChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal AvgCost
        {
            get
            {
                return _AvgCost;
            }
            set
            {
                this.OnAvgCostChanging(value);
                this.ReportPropertyChanging("AvgCost");
                // AvgCost is stored as given; nothing here recomputes it from Quantity or from
                // other history rows.
                _AvgCost = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AvgCost");
                this.OnAvgCostChanged();
            }
        }
        /// <summary>
        /// Backing field; it is 0 until set.
        /// </summary>
        private global::System.Decimal _AvgCost;
        partial void OnAvgCostChanging(global::System.Decimal value);
        partial void OnAvgCostChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_WarehouseMaterialHistory_WarehouseMaterial", "WarehouseMaterial")]
        public WarehouseMaterial WarehouseMaterial
        {
            get
            {
                // Returns the linked WarehouseMaterial, or null when none is linked or the
                // reference is not loaded. The association and role strings must match the model
                // exactly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WarehouseMaterial>("Inventory.DAL.FK_WarehouseMaterialHistory_WarehouseMaterial", "WarehouseMaterial").Value;
            }
            // Assigning replaces the single linked WarehouseMaterial; null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WarehouseMaterial>("Inventory.DAL.FK_WarehouseMaterialHistory_WarehouseMaterial", "WarehouseMaterial").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<WarehouseMaterial> WarehouseMaterialReference
        {
            get
            {
                // Returns the reference object itself, for Load, IsLoaded or EntityKey access
                // without reading Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WarehouseMaterial>("Inventory.DAL.FK_WarehouseMaterialHistory_WarehouseMaterial", "WarehouseMaterial");
            }
            set
            {
                // Null is ignored; a non-null reference is installed as this end, as when
                // deserialization supplies one.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WarehouseMaterial>("Inventory.DAL.FK_WarehouseMaterialHistory_WarehouseMaterial", "WarehouseMaterial", value);
                }
            }
        }

        #endregion
    }
}
