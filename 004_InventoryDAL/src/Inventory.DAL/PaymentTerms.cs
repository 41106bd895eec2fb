/*
 * Maps the PaymentTerms lookup entity. It holds an integer key, an optional Name, and the
 * PurchaseOrder entities linked through FK_PurchaseOrder_PaymentTerms. Each setter notifies the
 * change tracker around the field write, and the relationship manager serves the order collection
 * instead of a stored field.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Inventory.DAL
{
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "Inventory.DAL", Name = "PaymentTerms")]
    public class PaymentTerms : EntityObject
    {
        /// <summary>
        /// Sets only ID. Name stays null, which its setter permits.
        /// </summary>
        public static PaymentTerms CreatePaymentTerms(int id)
        {
            var paymentTerms = new PaymentTerms { ID = id };
            return paymentTerms;
        }

        private int _ID;
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Changing is reported before the write so the tracker keeps the original value.
                // Changed follows the write.
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
            }
        }

        private string _Name;
        [DataMember]
        [EdmScalarProperty]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_PurchaseOrder_PaymentTerms", "PurchaseOrder")]
        public EntityCollection<PurchaseOrder> PurchaseOrder
        {
            get
            {
                // Returns the live related collection. Adding or removing an order here changes
                // that order's payment terms link. A null assignment to the setter is ignored.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PurchaseOrder>("Inventory.DAL.FK_PurchaseOrder_PaymentTerms", "PurchaseOrder");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PurchaseOrder>("Inventory.DAL.FK_PurchaseOrder_PaymentTerms", "PurchaseOrder", value);
                }
            }
        }
    }
}
