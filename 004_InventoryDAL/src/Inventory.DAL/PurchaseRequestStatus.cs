/*
 * Maps the PurchaseRequestStatus entity of the Inventory.DAL Entity Framework model: an integer
 * key, an optional Name, and the collection of PurchaseRequest rows that point at it through
 * FK_PurchaseRequest_PurchaseRequestStatus. Each scalar setter runs a fixed sequence: a partial
 * Changing hook, ReportPropertyChanging, validation through StructuralObject.SetValidValue,
 * ReportPropertyChanged, and a partial Changed hook, so change tracking sees both the old and the
 * new value.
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
    [EdmEntityType(NamespaceName="Inventory.DAL", Name="PurchaseRequestStatus")]
    [DataContract(IsReference=true)]
    public partial class PurchaseRequestStatus: EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new PurchaseRequestStatus object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static PurchaseRequestStatus CreatePurchaseRequestStatus(int id)
        {
            // The factory sets only the key, so Name stays null, which the model allows.
            PurchaseRequestStatus purchaseRequestStatus = new PurchaseRequestStatus();
            purchaseRequestStatus.ID = id;
            return purchaseRequestStatus;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The Changing hook runs before change tracking is told, so it sees the value
                // about to be stored while _ID still holds the old one.
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private int _ID;
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // Passing true to SetValidValue marks Name as nullable, so null is stored rather
                // than rejected.
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private string _Name;
        partial void OnNameChanging(string value);
        partial void OnNameChanged();

        #endregion
    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_PurchaseRequest_PurchaseRequestStatus", "PurchaseRequest")]
        public EntityCollection<PurchaseRequest> PurchaseRequest
        {
            get
            {
                // Reads the collection through the RelationshipManager by relationship and role
                // name, so there is no backing field; the collection holds only the rows that have
                // been loaded or added.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PurchaseRequest>("Inventory.DAL.FK_PurchaseRequest_PurchaseRequestStatus", "PurchaseRequest");
            }
            set
            {
                // Assigning null is ignored rather than clearing the collection; a non-null value
                // is handed to InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PurchaseRequest>("Inventory.DAL.FK_PurchaseRequest_PurchaseRequestStatus", "PurchaseRequest", value);
                }
            }
        }

        #endregion
    }
}
