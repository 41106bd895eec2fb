/*
 * Maps the TaxStatus entity: an integer key, an optional Name, and the collection of SubContractor
 * rows that point at it through FK_SubContractor_TaxStatus. Scalar setters wrap SetValidValue
 * between partial hooks and change reports, so the Entity Framework context tracks each edit.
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
    [EdmEntityType(NamespaceName="Inventory.DAL", Name="TaxStatus")]
    [DataContract(IsReference=true)]
    public partial class TaxStatus: EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new TaxStatus object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static TaxStatus CreateTaxStatus(int id)
        {
            // The factory sets only ID; Name is optional and stays null.
            TaxStatus taxStatus = new TaxStatus();
            taxStatus.ID = id;
            return taxStatus;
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
                // The Changing hook can inspect the incoming key before tracking is notified; a
                // call to a partial method with no body does nothing.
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
                // Passing true allows null, so clearing Name never throws here.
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
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_SubContractor_TaxStatus", "SubContractor")]
        public EntityCollection<SubContractor> SubContractor
        {
            get
            {
                // Holds the SubContractor rows loaded or tracked for this tax status. An unloaded
                // collection is empty rather than null, so Load may be needed to see stored rows.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SubContractor>("Inventory.DAL.FK_SubContractor_TaxStatus", "SubContractor");
            }
            set
            {
                // A null assignment is ignored and the existing collection is kept.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SubContractor>("Inventory.DAL.FK_SubContractor_TaxStatus", "SubContractor", value);
                }
            }
        }

        #endregion
    }
}
