/*
 * Maps the TransactionType entity, keyed by TransactionID rather than ID, with a required
 * TransactionName and a collection of Warehouse rows reached through the WarehouseTransactions
 * relationship. Scalar setters follow the Entity Framework pattern of a Changing hook,
 * ReportPropertyChanging, SetValidValue, ReportPropertyChanged, and a Changed hook.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Web.DynamicData;
using System.Xml.Serialization;
namespace Inventory.DAL
{
    [Serializable()]
    [EdmEntityType(NamespaceName="Inventory.DAL", Name="TransactionType")]
    [DataContract(IsReference=true)]
    public partial class TransactionType: EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new TransactionType object.
        /// </summary>
        /// <param name="transactionID">Initial value of the TransactionID property.</param>
        /// <param name="transactionName">Initial value of the TransactionName property.</param>
        public static TransactionType CreateTransactionType(int transactionID, string transactionName)
        {
            // Both arguments are required: TransactionID is the key, and TransactionName rejects
            // null, so a null name throws from the setter before the object is returned.
            TransactionType transactionType = new TransactionType();
            transactionType.TransactionID = transactionID;
            transactionType.TransactionName = transactionName;
            return transactionType;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int TransactionID
        {
            get
            {
                return _TransactionID;
            }
            set
            {
                // ReportPropertyChanging and ReportPropertyChanged must receive the mapped
                // property name TransactionID; a different string would not match any mapped
                // property.
                OnTransactionIDChanging(value);
                ReportPropertyChanging("TransactionID");
                _TransactionID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TransactionID");
                OnTransactionIDChanged();
            }
        }
        private int _TransactionID;
        partial void OnTransactionIDChanging(int value);
        partial void OnTransactionIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public string TransactionName
        {
            get
            {
                return _TransactionName;
            }
            set
            {
                OnTransactionNameChanging(value);
                ReportPropertyChanging("TransactionName");
                // Passing false makes TransactionName non-nullable, so null throws a
                // ConstraintException while an empty string is accepted.
                _TransactionName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TransactionName");
                OnTransactionNameChanged();
            }
        }
        private string _TransactionName;
        partial void OnTransactionNameChanging(string value);
        partial void OnTransactionNameChanged();

        #endregion
    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "WarehouseTransactions", "Warehouse")]
        public EntityCollection<Warehouse> Warehouse
        {
            get
            {
                // Unlike the other relationships in these entities, this one is named
                // WarehouseTransactions with no FK_ prefix; the name and the Warehouse role must
                // match the model as written.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Warehouse>("Inventory.DAL.WarehouseTransactions", "Warehouse");
            }
            set
            {
                // Null assignments leave the collection unchanged.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Warehouse>("Inventory.DAL.WarehouseTransactions", "Warehouse", value);
                }
            }
        }

        #endregion
    }
}
