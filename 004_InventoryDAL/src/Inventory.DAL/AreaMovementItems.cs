/*
 * Entity Framework entity for an AreaMovementItems row, with a key, a required Quantity, optional
 * AvailableQuantity, Price and Comment, and references to its AreaMovement and Material. Each
 * scalar setter runs the partial OnXChanging hook, ReportPropertyChanging,
 * StructuralObject.SetValidValue, ReportPropertyChanged and OnXChanged in that order, so the
 * context tracks every assignment. The navigation properties read and write through the
 * RelationshipManager by relationship and role name rather than through fields.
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
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="AreaMovementItems")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class AreaMovementItems : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new AreaMovementItems object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="quantity">Initial value of the Quantity property.</param>
        public static AreaMovementItems CreateAreaMovementItems(global::System.Int32 id, global::System.Decimal quantity)
        {
            // Only ID and Quantity are required; for example, CreateAreaMovementItems(3, 5m) gives
            // Quantity 5, while AvailableQuantity, Price and Comment stay null and both references
            // stay unset.
            AreaMovementItems areaMovementItems = new AreaMovementItems();
            areaMovementItems.ID = id;
            areaMovementItems.Quantity = quantity;
            return areaMovementItems;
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
            // ID is the entity key (EntityKeyProperty=true).
            get
            {
                return _ID;
            }
            set
            {
                // Partial hook; without an implementing declaration in another part of this
                // partial class, the call does nothing.
                this.OnIDChanging(value);
                // Reported before the field changes so the old value can be recorded;
                // ReportPropertyChanged follows the change.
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
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> AvailableQuantity
        {
            // Nullable, so null means no value was stored; the factory leaves it null.
            get
            {
                return _AvailableQuantity;
            }
            set
            {
                this.OnAvailableQuantityChanging(value);
                this.ReportPropertyChanging("AvailableQuantity");
                // For Nullable<decimal>, SetValidValue passes null through as well as any value.
                _AvailableQuantity = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AvailableQuantity");
                this.OnAvailableQuantityChanged();
            }
        }
        private Nullable<global::System.Decimal> _AvailableQuantity;
        partial void OnAvailableQuantityChanging(Nullable<global::System.Decimal> value);
        partial void OnAvailableQuantityChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> Price
        {
            get
            {
                // Price is nullable too and has no range check here.
                return _Price;
            }
            set
            {
                this.OnPriceChanging(value);
                this.ReportPropertyChanging("Price");
                _Price = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Price");
                this.OnPriceChanged();
            }
        }
        private Nullable<global::System.Decimal> _Price;
        partial void OnPriceChanging(Nullable<global::System.Decimal> value);
        partial void OnPriceChanged();
    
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
                // The true argument marks Comment as nullable, so null is accepted; with false,
                // SetValidValue throws a ConstraintException on null.
                _Comment = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Comment");
                this.OnCommentChanged();
            }
        }
        private global::System.String _Comment;
        partial void OnCommentChanging(global::System.String value);
        partial void OnCommentChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_AreaMovementItems_AreaMovement", "AreaMovement")]
        public AreaMovement AreaMovement
        {
            get
            {
                // Returns the related AreaMovement, or null when none is set or it has not been
                // loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AreaMovement>("Inventory.DAL.FK_AreaMovementItems_AreaMovement", "AreaMovement").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AreaMovement>("Inventory.DAL.FK_AreaMovementItems_AreaMovement", "AreaMovement").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<AreaMovement> AreaMovementReference
        {
            get
            {
                // Gives the EntityReference itself, for explicit Load or IsLoaded checks.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AreaMovement>("Inventory.DAL.FK_AreaMovementItems_AreaMovement", "AreaMovement");
            }
            set
            {
                // A null assignment is ignored; a non-null reference is taken over through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<AreaMovement>("Inventory.DAL.FK_AreaMovementItems_AreaMovement", "AreaMovement", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_AreaMovementItems_Material", "Material")]
        public Material Material
        {
            get
            {
                // Same pattern with the FK_AreaMovementItems_Material relationship; the strings
                // must match the model, or the lookup fails.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_AreaMovementItems_Material", "Material").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_AreaMovementItems_Material", "Material").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Material> MaterialReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_AreaMovementItems_Material", "Material");
            }
            set
            {
                // Null is ignored; a non-null reference is taken over for the Material role.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Material>("Inventory.DAL.FK_AreaMovementItems_Material", "Material", value);
                }
            }
        }

        #endregion
    }
}
