/*
 * Maps a DeliveryTerms entity for an Entity Framework ObjectContext. It holds an integer key, a
 * required Name, and the PurchaseOrder entities joined to it through
 * FK_PurchaseOrder_DeliveryTerms. Both scalar setters pass through the partial Changing hook,
 * change reporting and SetValidValue before the Changed hook runs. The order collection is held by
 * the RelationshipManager rather than by a field.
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
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="DeliveryTerms")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DeliveryTerms : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DeliveryTerms object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static DeliveryTerms CreateDeliveryTerms(global::System.Int32 id, global::System.String name)
        {
            // Both arguments are required because Id is the key and Name is non-nullable; a null
            // name makes the Name setter throw before any object is returned.
            DeliveryTerms deliveryTerms = new DeliveryTerms();
            deliveryTerms.Id = id;
            deliveryTerms.Name = name;
            return deliveryTerms;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                this.OnIdChanging(value);
                this.ReportPropertyChanging("Id");
                _Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
                this.OnIdChanged();
            }
        }
        private global::System.Int32 _Id;
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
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
                // The false argument marks Name as non-nullable, so SetValidValue throws
                // ConstraintException on null. By then OnNameChanging and ReportPropertyChanging
                // have already run, but _Name keeps its old value.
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
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PurchaseOrder_DeliveryTerms", "PurchaseOrder")]
        public EntityCollection<PurchaseOrder> PurchaseOrder
        {
            get
            {
                // GetRelatedCollection creates an empty collection when none exists, so this
                // getter does not return null. Adding or removing orders here changes which terms
                // those orders point to.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PurchaseOrder>("Inventory.DAL.FK_PurchaseOrder_DeliveryTerms", "PurchaseOrder");
            }
            set
            {
                // A null value is ignored. A non-null collection is installed with
                // InitializeRelatedCollection, which lets deserialization restore the orders.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PurchaseOrder>("Inventory.DAL.FK_PurchaseOrder_DeliveryTerms", "PurchaseOrder", value);
                }
            }
        }

        #endregion
    }
}
