/*
 * Maps one purchase request line to an Entity Framework entity, holding its quantity columns,
 * needed date and specification text, plus links to its Material, its parent PurchaseRequest and
 * the PurchaseOrderLine rows that refer to it. Every scalar setter follows the same steps: report
 * the change, validate and store the value, then report that the change is done, so the owning
 * context can track original and current values. The navigation properties keep no state of their
 * own. They read and write through the entity's RelationshipManager, using the relationship names
 * of the conceptual model.
 */
namespace Inventory.DAL
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    /// <summary>
    /// IsReference=true makes data contract serialization keep object identity, so the cycle from
    /// line to request and back to its lines is written once instead of looping. EdmEntityType
    /// binds this class to the PurchaseRequestLine type in the Inventory.DAL model, which the
    /// relationship strings below rely on.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Inventory.DAL", Name="PurchaseRequestLine")]
    public class PurchaseRequestLine : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new PurchaseRequestLine object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static PurchaseRequestLine CreatePurchaseRequestLine(global::System.Int32 id)
        {
            // Only the key is set here. The decimal quantities, NeededDate and Specs stay null and
            // the navigation references stay empty until the caller assigns them.
            PurchaseRequestLine purchaseRequestLine = new PurchaseRequestLine();
            purchaseRequestLine.ID = id;
            return purchaseRequestLine;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // ReportPropertyChanging must run before the field changes so the tracker can
                // capture the old value, and ReportPropertyChanged after it so the entity is
                // marked modified. Because ID is the entity key, a tracked entity that is not in
                // the Added state rejects the change at this call.
                this.ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ID");
            }
        }
        /// <summary>
        /// Holds the key value. It is 0 until the factory or a materializing query sets it.
        /// </summary>
        private global::System.Int32 _ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember]
        public Nullable<global::System.Decimal> OnHandQuantity
        {
            get
            {
                return _OnHandQuantity;
            }
            set
            {
                // All four quantity properties are nullable, where null means no value is stored.
                // The class does not derive any of them from the others. For example, Needed 10
                // with OnHand 4 does not set Remaining; each value is whatever the caller or the
                // database supplies.
                this.ReportPropertyChanging("OnHandQuantity");
                _OnHandQuantity = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OnHandQuantity");
            }
        }
        private Nullable<global::System.Decimal> _OnHandQuantity;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember]
        public Nullable<global::System.Decimal> PreviousPRsQuantity
        {
            get
            {
                return _PreviousPRsQuantity;
            }
            set
            {
                this.ReportPropertyChanging("PreviousPRsQuantity");
                _PreviousPRsQuantity = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PreviousPRsQuantity");
            }
        }
        private Nullable<global::System.Decimal> _PreviousPRsQuantity;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember]
        public Nullable<global::System.Decimal> RemainingQuantity
        {
            get
            {
                return _RemainingQuantity;
            }
            set
            {
                this.ReportPropertyChanging("RemainingQuantity");
                _RemainingQuantity = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RemainingQuantity");
            }
        }
        private Nullable<global::System.Decimal> _RemainingQuantity;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember]
        public Nullable<global::System.Decimal> NeededQuantity
        {
            get
            {
                return _NeededQuantity;
            }
            set
            {
                this.ReportPropertyChanging("NeededQuantity");
                _NeededQuantity = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NeededQuantity");
            }
        }
        private Nullable<global::System.Decimal> _NeededQuantity;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember]
        public Nullable<global::System.DateTime> NeededDate
        {
            get
            {
                return _NeededDate;
            }
            set
            {
                this.ReportPropertyChanging("NeededDate");
                // Stored exactly as given. SetValidValue for a nullable DateTime does not round
                // the value or change its Kind.
                _NeededDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NeededDate");
            }
        }
        private Nullable<global::System.DateTime> _NeededDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember]
        public global::System.String Specs
        {
            get
            {
                return _Specs;
            }
            set
            {
                this.ReportPropertyChanging("Specs");
                // Passing true to SetValidValue lets Specs be null. The non-nullable string
                // overload used elsewhere in the model would throw on null.
                _Specs = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Specs");
            }
        }
        private global::System.String _Specs;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember]
        public Nullable<global::System.Decimal> OrderedQuantity
        {
            get
            {
                return _OrderedQuantity;
            }
            set
            {
                this.ReportPropertyChanging("OrderedQuantity");
                _OrderedQuantity = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OrderedQuantity");
            }
        }
        private Nullable<global::System.Decimal> _OrderedQuantity;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_PurchaseRequestLine_Material", "Material")]
        public Material Material
        {
            get
            {
                // The getter returns the Value of the Material reference, which is null when no
                // Material is attached or the reference has not been loaded. The full name
                // "Inventory.DAL.FK_PurchaseRequestLine_Material" must match the model, or the
                // RelationshipManager throws at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_PurchaseRequestLine_Material", "Material").Value;
            }
            // Assigning to Value rewires the relationship in the context. Assigning null detaches
            // the current Material from this line.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_PurchaseRequestLine_Material", "Material").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<Material> MaterialReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_PurchaseRequestLine_Material", "Material");
            }
            set
            {
                // A null assignment is ignored, so a deserializer that writes null cannot drop the
                // reference. A non-null value is attached as this entity's reference for the
                // relationship through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Material>("Inventory.DAL.FK_PurchaseRequestLine_Material", "Material", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_PurchaseOrderLine_PurchaseRequestLine", "PurchaseOrderLine")]
        public EntityCollection<PurchaseOrderLine> PurchaseOrderLine
        {
            get
            {
                // The getter returns the order lines whose foreign key points at this request
                // line. Each call asks the RelationshipManager for the collection under the same
                // relationship name, so adding to or removing from the returned collection changes
                // the relationship itself.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PurchaseOrderLine>("Inventory.DAL.FK_PurchaseOrderLine_PurchaseRequestLine", "PurchaseOrderLine");
            }
            set
            {
                // Same guard as the reference setters: null is skipped, and any other collection
                // is bound to this entity with InitializeRelatedCollection instead of being copied
                // item by item.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PurchaseOrderLine>("Inventory.DAL.FK_PurchaseOrderLine_PurchaseRequestLine", "PurchaseOrderLine", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_PurchaseRequestLine_PurchaseRequest", "PurchaseRequest")]
        public PurchaseRequest PurchaseRequest
        {
            get
            {
                // Navigates to the owning request through the relationship named
                // "FK_PurchaseRequestLine_PurchaseRequest", by the same rules as Material: the
                // result is null until the parent is attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseRequest>("Inventory.DAL.FK_PurchaseRequestLine_PurchaseRequest", "PurchaseRequest").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseRequest>("Inventory.DAL.FK_PurchaseRequestLine_PurchaseRequest", "PurchaseRequest").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<PurchaseRequest> PurchaseRequestReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseRequest>("Inventory.DAL.FK_PurchaseRequestLine_PurchaseRequest", "PurchaseRequest");
            }
            set
            {
                // Guards the reference setter against null so deserializing a line with no parent
                // leaves the existing reference untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PurchaseRequest>("Inventory.DAL.FK_PurchaseRequestLine_PurchaseRequest", "PurchaseRequest", value);
                }
            }
        }

        #endregion
    }
}
