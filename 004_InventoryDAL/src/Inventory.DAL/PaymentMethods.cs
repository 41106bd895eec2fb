/*
 * Maps the PaymentMethods lookup entity. It holds an integer key, an optional Name, and the
 * Contract entities linked through FK_Contract_PaymentMethods. Setters notify the change tracker
 * before and after each write, and the relationship manager supplies the collection instead of a
 * stored field.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Inventory.DAL
{
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "Inventory.DAL", Name = "PaymentMethods")]
    public class PaymentMethods : EntityObject
    {
        /// <summary>
        /// Only the key is set. Name stays null, which its setter permits.
        /// </summary>
        public static PaymentMethods CreatePaymentMethods(int id)
        {
            var paymentMethods = new PaymentMethods { ID = id };
            return paymentMethods;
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
                // Passing true allows null, so a payment method without a name is valid at this
                // level.
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_Contract_PaymentMethods", "Contract")]
        public EntityCollection<Contract> Contract
        {
            get
            {
                // Returns the live related collection. Adding a Contract to it links that contract
                // to this payment method. The setter ignores null and otherwise registers the
                // given collection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Contract>("Inventory.DAL.FK_Contract_PaymentMethods", "Contract");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Contract>("Inventory.DAL.FK_Contract_PaymentMethods", "Contract", value);
                }
            }
        }
    }
}
