/*
 * Models a material entry of a Transfer as an Entity Framework entity: a key ID, a Quantity and a
 * Cost, an optional Available amount, and links to the owning Transfer and to the Material moved.
 * Every scalar setter runs the OnXChanging hook, ReportPropertyChanging, SetValidValue,
 * ReportPropertyChanged and the OnXChanged hook in that order, so change tracking sees both the
 * old and new values. The two navigation properties keep no fields and delegate to the
 * RelationshipManager by association name and role. CreateTransferMaterial sets the three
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
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="TransferMaterial")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class TransferMaterial : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TransferMaterial object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="quantity">Initial value of the Quantity property.</param>
        /// <param name="cost">Initial value of the Cost property.</param>
        public static TransferMaterial CreateTransferMaterial(global::System.Int32 id, global::System.Decimal quantity, global::System.Decimal cost)
        {
            // The factory requires Quantity and Cost because they are plain decimals; Available
            // and both links stay unset.
            TransferMaterial transferMaterial = new TransferMaterial();
            transferMaterial.ID = id;
            transferMaterial.Quantity = quantity;
            transferMaterial.Cost = cost;
            return transferMaterial;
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
                // The changing hook runs before any state changes, so an implementation can reject
                // the key while _ID is untouched.
                this.OnIDChanging(value);
                // ID is the entity key, so this notice lets the state manager refuse the change
                // once the entity is attached.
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
                // SetValidValue does no range check on a decimal, so a zero or negative Quantity
                // is stored as given.
                _Quantity = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Quantity");
                this.OnQuantityChanged();
            }
        }
        /// <summary>
        /// Backing field; it is 0 on a new object until set.
        /// </summary>
        private global::System.Decimal _Quantity;
        partial void OnQuantityChanging(global::System.Decimal value);
        partial void OnQuantityChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal Cost
        {
            get
            {
                return _Cost;
            }
            set
            {
                this.OnCostChanging(value);
                this.ReportPropertyChanging("Cost");
                // Cost is stored as given too; nothing here derives it from Quantity.
                _Cost = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Cost");
                this.OnCostChanged();
            }
        }
        private global::System.Decimal _Cost;
        partial void OnCostChanging(global::System.Decimal value);
        partial void OnCostChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> Available
        {
            get
            {
                // Null here is a state separate from 0 and is returned as is.
                return _Available;
            }
            set
            {
                this.OnAvailableChanging(value);
                this.ReportPropertyChanging("Available");
                // The Nullable<decimal> overload accepts null, matching the attribute, which lacks
                // IsNullable=false.
                _Available = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Available");
                this.OnAvailableChanged();
            }
        }
        private Nullable<global::System.Decimal> _Available;
        partial void OnAvailableChanging(Nullable<global::System.Decimal> value);
        partial void OnAvailableChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_TransferLine_Transfer", "Transfer")]
        public Transfer Transfer
        {
            get
            {
                // Reads the Transfer end of the association named FK_TransferLine_Transfer. That
                // string does not follow the class names, but it must match the model exactly as
                // written or the lookup fails at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Transfer>("Inventory.DAL.FK_TransferLine_Transfer", "Transfer").Value;
            }
            // Assigning replaces the linked Transfer; null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Transfer>("Inventory.DAL.FK_TransferLine_Transfer", "Transfer").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Transfer> TransferReference
        {
            get
            {
                // Returns the reference object so callers can load it or read its EntityKey
                // without reading Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Transfer>("Inventory.DAL.FK_TransferLine_Transfer", "Transfer");
            }
            set
            {
                // Null is ignored; a non-null reference is installed as this end, as when
                // deserialization supplies one.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Transfer>("Inventory.DAL.FK_TransferLine_Transfer", "Transfer", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_TransferMaterial_Material", "Material")]
        public Material Material
        {
            get
            {
                // Reads the linked Material through FK_TransferMaterial_Material. The result is
                // null when nothing is linked or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_TransferMaterial_Material", "Material").Value;
            }
            // Assigning replaces the single linked Material.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_TransferMaterial_Material", "Material").Value = value;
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
                // Returns the Material reference object for Load or key access.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_TransferMaterial_Material", "Material");
            }
            set
            {
                // Null is ignored here as well.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Material>("Inventory.DAL.FK_TransferMaterial_Material", "Material", value);
                }
            }
        }

        #endregion
    }
}
