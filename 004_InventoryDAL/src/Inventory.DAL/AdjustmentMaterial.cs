/*
 * Entity Framework entity for one AdjustmentMaterial row, bound to the Inventory.DAL model by its
 * EdmEntityType attribute. Each scalar setter runs the same sequence: a partial OnXChanging hook,
 * ReportPropertyChanging, StructuralObject.SetValidValue, ReportPropertyChanged, then the
 * OnXChanged hook, so the object context's change tracking sees every assignment. The navigation
 * properties to Adjustment, Area and Material keep no fields of their own; they read and write
 * through the RelationshipManager by relationship and role name. The static factory fills only the
 * non-nullable scalars.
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
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="AdjustmentMaterial")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class AdjustmentMaterial : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new AdjustmentMaterial object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="areaID">Initial value of the AreaID property.</param>
        /// <param name="quantity">Initial value of the Quantity property.</param>
        /// <param name="deduct">Initial value of the Deduct property.</param>
        /// <param name="currentQuantity">Initial value of the CurrentQuantity property.</param>
        public static AdjustmentMaterial CreateAdjustmentMaterial(global::System.Int32 id, global::System.Int32 areaID, global::System.Decimal quantity, global::System.Boolean deduct, global::System.Decimal currentQuantity)
        {
            // Sets the five non-nullable scalars through their setters, so hooks and change
            // reporting run; the three navigation references stay unset. For example,
            // CreateAdjustmentMaterial(1, 4, 10m, true, 25m) gives ID 1, AreaID 4, Quantity 10,
            // Deduct true and CurrentQuantity 25.
            AdjustmentMaterial adjustmentMaterial = new AdjustmentMaterial();
            adjustmentMaterial.ID = id;
            adjustmentMaterial.AreaID = areaID;
            adjustmentMaterial.Quantity = quantity;
            adjustmentMaterial.Deduct = deduct;
            adjustmentMaterial.CurrentQuantity = currentQuantity;
            return adjustmentMaterial;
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
            // ID is the entity key (EntityKeyProperty=true), which the context uses to identify
            // the row.
            get
            {
                return _ID;
            }
            set
            {
                // Partial hook; without an implementing declaration in another part of this
                // partial class, the call does nothing.
                this.OnIDChanging(value);
                // Must come before the field changes so the change tracker can note the old value;
                // ReportPropertyChanged must follow the change.
                this.ReportPropertyChanging("ID");
                // For a non-nullable value type, SetValidValue returns the value as given.
                _ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ID");
                this.OnIDChanged();
            }
        }
        /// <summary>
        /// Backing field; writing it directly skips the hooks and change reporting in the setter.
        /// </summary>
        private global::System.Int32 _ID;
        /// <summary>
        /// Hooks that another part of the partial class can implement to check or react to ID
        /// changes.
        /// </summary>
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 AreaID
        {
            get
            {
                return _AreaID;
            }
            set
            {
                this.OnAreaIDChanging(value);
                this.ReportPropertyChanging("AreaID");
                // AreaID is stored as a plain scalar; nothing in this class keeps it in step with
                // the Area navigation property.
                _AreaID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AreaID");
                this.OnAreaIDChanged();
            }
        }
        private global::System.Int32 _AreaID;
        partial void OnAreaIDChanging(global::System.Int32 value);
        partial void OnAreaIDChanged();
    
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
                // Quantity gets no range check here; any decimal, negative or zero included,
                // passes SetValidValue unchanged.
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
        public global::System.Boolean Deduct
        {
            get
            {
                return _Deduct;
            }
            set
            {
                this.OnDeductChanging(value);
                this.ReportPropertyChanging("Deduct");
                _Deduct = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Deduct");
                this.OnDeductChanged();
            }
        }
        private global::System.Boolean _Deduct;
        partial void OnDeductChanging(global::System.Boolean value);
        partial void OnDeductChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal CurrentQuantity
        {
            get
            {
                return _CurrentQuantity;
            }
            set
            {
                this.OnCurrentQuantityChanging(value);
                this.ReportPropertyChanging("CurrentQuantity");
                // Same sequence as the other scalars; CurrentQuantity is set independently of
                // Quantity.
                _CurrentQuantity = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CurrentQuantity");
                this.OnCurrentQuantityChanged();
            }
        }
        private global::System.Decimal _CurrentQuantity;
        partial void OnCurrentQuantityChanging(global::System.Decimal value);
        partial void OnCurrentQuantityChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_AdjustmentMaterial_Adjustment", "Adjustment")]
        public Adjustment Adjustment
        {
            get
            {
                // Returns the related Adjustment, or null when none is set or it has not been
                // loaded; the relationship name is the attribute's namespace and name joined with
                // a dot.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Adjustment>("Inventory.DAL.FK_AdjustmentMaterial_Adjustment", "Adjustment").Value;
            }
            // Assigning Value relates this row to the given Adjustment through the shared
            // EntityReference; assigning null removes the relationship.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Adjustment>("Inventory.DAL.FK_AdjustmentMaterial_Adjustment", "Adjustment").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Adjustment> AdjustmentReference
        {
            get
            {
                // Gives the EntityReference itself, whose Load and IsLoaded let callers fetch the
                // Adjustment explicitly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Adjustment>("Inventory.DAL.FK_AdjustmentMaterial_Adjustment", "Adjustment");
            }
            set
            {
                // A null assignment is ignored; a non-null reference is taken over for this role
                // through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Adjustment>("Inventory.DAL.FK_AdjustmentMaterial_Adjustment", "Adjustment", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_AdjustmentMaterial_Area", "Area")]
        public Area Area
        {
            get
            {
                // Same pattern with the FK_AdjustmentMaterial_Area relationship; the relationship
                // and role strings must match the model, or the lookup fails.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Area>("Inventory.DAL.FK_AdjustmentMaterial_Area", "Area").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Area>("Inventory.DAL.FK_AdjustmentMaterial_Area", "Area").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Area> AreaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Area>("Inventory.DAL.FK_AdjustmentMaterial_Area", "Area");
            }
            set
            {
                // Null is ignored here too, unlike the Area setter, where null clears the
                // relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Area>("Inventory.DAL.FK_AdjustmentMaterial_Area", "Area", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_AdjustmentMaterial_Material", "Material")]
        public Material Material
        {
            get
            {
                // Same pattern with the FK_AdjustmentMaterial_Material relationship and the
                // Material role.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_AdjustmentMaterial_Material", "Material").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_AdjustmentMaterial_Material", "Material").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_AdjustmentMaterial_Material", "Material");
            }
            set
            {
                // Null is ignored; a non-null reference is taken over through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Material>("Inventory.DAL.FK_AdjustmentMaterial_Material", "Material", value);
                }
            }
        }

        #endregion
    }
}
