/*
 * Maps the ReturntoSupplierStatus entity: an integer key, a required Status text, and the
 * collection of ReturntoSupplier rows linked through FK_ReturnToSupplier_Status. Scalar setters
 * run a Changing hook, report the change to Entity Framework, validate and store the value, report
 * again, and then run a Changed hook.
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
    [EdmEntityType(NamespaceName="Inventory.DAL", Name="ReturntoSupplierStatus")]
    [DataContract(IsReference=true)]
    public partial class ReturntoSupplierStatus: EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ReturntoSupplierStatus object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        public static ReturntoSupplierStatus CreateReturntoSupplierStatus(int id, string status)
        {
            // Both arguments are needed because ID is the key and Status is non-nullable; passing
            // a null status makes the factory throw from the Status setter.
            ReturntoSupplierStatus returntoSupplierStatus = new ReturntoSupplierStatus();
            returntoSupplierStatus.ID = id;
            returntoSupplierStatus.Status = status;
            return returntoSupplierStatus;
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
                // The partial hooks have no body here, and a call to an unimplemented partial
                // method does nothing.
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
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public string Status
        {
            get
            {
                return _Status;
            }
            set
            {
                OnStatusChanging(value);
                ReportPropertyChanging("Status");
                // With false, SetValidValue rejects null with a ConstraintException, so a status
                // cannot hold null text; an empty string still passes.
                _Status = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Status");
                OnStatusChanged();
            }
        }
        private string _Status;
        partial void OnStatusChanging(string value);
        partial void OnStatusChanged();

        #endregion
    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_ReturnToSupplier_Status", "ReturntoSupplier")]
        public EntityCollection<ReturntoSupplier> ReturntoSupplier
        {
            get
            {
                // The relationship name FK_ReturnToSupplier_Status and the role ReturntoSupplier
                // must match the model metadata exactly, or the lookup fails.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ReturntoSupplier>("Inventory.DAL.FK_ReturnToSupplier_Status", "ReturntoSupplier");
            }
            set
            {
                // A null assignment leaves the current collection in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ReturntoSupplier>("Inventory.DAL.FK_ReturnToSupplier_Status", "ReturntoSupplier", value);
                }
            }
        }

        #endregion
    }
}
