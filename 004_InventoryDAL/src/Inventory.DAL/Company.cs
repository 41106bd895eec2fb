/*
 * Defines the Company entity for Entity Framework: its scalar columns, its references to a City,
 * Country and Currency, and the Destination rows linked to it, plus display and validation rules
 * for the dynamic-data user interface. Besides the mapped members it checks whether a company can
 * be deleted and whether another company in the same country already has its name, and it computes
 * the next numeric code. GenerateCode reads the current codes from the database. A caller that
 * holds the shared static mutex from Lock until ReleaseLock keeps other callers in this process
 * that also take the lock from picking the same code. The nested Metadata class carries display
 * order, labels, validation and editor hints for each property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Inventory.DAL
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="Company")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.ComponentModel.DataAnnotations.DisplayColumn("Name", "Name")]
    [global::System.ComponentModel.DataAnnotations.ScaffoldTable(true)]
    [global::System.ComponentModel.DataAnnotations.MetadataType(typeof(Metadata))]
    [global::DynamicDataHelpers.DisplayOrderAttribute(DynamicDataHelpers.DisplayOrderGroup.Top, 4)]
    [global::DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.Company), "DefineTitle")]
    public class Company : global::System.Data.Objects.DataClasses.EntityObject , ICodeGenerator, IDeletable, IUniqueValidation
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Company object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static Company CreateCompany(int id, string name)
        {
            // Name goes through its setter, which rejects null, so a null name makes the factory
            // throw before the object is returned.
            Company company = new Company();
            company.ID = id;
            company.Name = name;
            return company;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Both notifications wrap the write of the key so the change tracker sees it; the
                // int overload of SetValidValue passes the value through unchanged.
                this.ReportPropertyChanging("ID");
                this._ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ID");
            }
        }
        private int _ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Code
        {
            get
            {
                return _Code;
            }
            set
            {
                this.ReportPropertyChanging("Code");
                // Code is nullable here, so a new company can exist without a code until
                // GenerateCode sets one.
                this._Code = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Code");
            }
        }
        private string _Code;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // Passing false makes Name required at the object level: assigning null throws
                // instead of storing it, matching IsNullable=false on the mapping.
                this._Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Name;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Address
        {
            get
            {
                return _Address;
            }
            set
            {
                this.ReportPropertyChanging("Address");
                this._Address = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Address");
            }
        }
        private string _Address;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Phone
        {
            get
            {
                return _Phone;
            }
            set
            {
                this.ReportPropertyChanging("Phone");
                this._Phone = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Phone");
            }
        }
        private string _Phone;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Website
        {
            get
            {
                return _Website;
            }
            set
            {
                this.ReportPropertyChanging("Website");
                this._Website = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Website");
            }
        }
        private string _Website;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Company_City", "City")]
        public City City
        {
            get
            {
                // Reads the city through the EntityReference that the relationship manager keeps
                // for FK_Company_City, so the result is whatever that reference currently holds.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<City>("Inventory.DAL.FK_Company_City", "City").Value;
            }
            // Assigning through Value changes the relationship itself, and assigning null removes
            // the link to any city.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<City>("Inventory.DAL.FK_Company_City", "City").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<City> CityReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<City>("Inventory.DAL.FK_Company_City", "City");
            }
            set
            {
                // As with the collection setters, null is ignored so the existing reference object
                // stays; a non-null one is handed to the relationship manager.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<City>("Inventory.DAL.FK_Company_City", "City", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Company_Country", "Country")]
        public Country Country
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Country>("Inventory.DAL.FK_Company_Country", "Country").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Country>("Inventory.DAL.FK_Company_Country", "Country").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Country> CountryReference
        {
            get
            {
                // CheckUniqueness reads the country key from this reference rather than from
                // Country, so it can work when only the key of the related country is known.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Country>("Inventory.DAL.FK_Company_Country", "Country");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Country>("Inventory.DAL.FK_Company_Country", "Country", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Company_Currency", "Currency")]
        public Currency Currency
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Currency>("Inventory.DAL.FK_Company_Currency", "Currency").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Currency>("Inventory.DAL.FK_Company_Currency", "Currency").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Currency> CurrencyReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Currency>("Inventory.DAL.FK_Company_Currency", "Currency");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Currency>("Inventory.DAL.FK_Company_Currency", "Currency", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Destination_Company", "Destination")]
        public global::System.Data.Objects.DataClasses.EntityCollection<Destination> Destination
        {
            get
            {
                // IsValidForDelete counts Destination rows in the database rather than this
                // collection, so destinations added here but not yet saved are not counted.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Destination>("Inventory.DAL.FK_Destination_Company", "Destination");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Destination>("Inventory.DAL.FK_Destination_Company", "Destination", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Allows deletion only when no Destination row in the database refers to this company by
        /// ID; for example, two linked destinations give a count of 2 and the result is false.
        /// </summary>
        public bool IsValidForDelete()
        {
            // A fresh context is created for the query, so it sees saved data only, independent of
            // whatever context holds this entity.
            var ObjectContext = new InventoryEntities();

            return (0 == ObjectContext.Destination.Where(entity => entity.Company.ID == this.ID).Count());
        }

        /// <summary>
        /// Builds a list of errors that is empty when the name is free; a duplicate is another
        /// company in the same country with the same Name.
        /// </summary>
        public List<ErrorMessage> CheckUniqueness()
        {
            var err = new List<ErrorMessage>();
            var ObjectContext = new InventoryEntities();

            // Takes the country ID from the reference's entity key, so the Country reference must
            // have a key set; without one, EntityKey is null and this line throws. The cast
            // expects the first key value to be an integer.
            var countryId = (Int32)CountryReference.EntityKey.EntityKeyValues.FirstOrDefault().Value;

            // Looks for the first company in that country with the same name; the filtering runs
            // in the database.
            var existing = ObjectContext.Company
                .Where(c => c.Country.ID == countryId)
                .Where(c => c.Name == this.Name)
                .FirstOrDefault();

            // A match with this company's own ID is the record being edited and is not a conflict;
            // for example, saving company 5 named Acme finds company 5 and passes, while finding
            // company 8 adds an error built from the GlobalResource.Company.Name resource.
            if (existing != null && existing.ID != this.ID)
                err.Add(new ErrorMessage(GlobalResource.Company.Name));

            return err;
        }

        /// <summary>
        /// Blocks until the calling thread owns the static mutex shared by every Company instance
        /// in this process; each call must be matched by ReleaseLock on the same thread.
        /// </summary>
        public void Lock()
        {
            mutex.WaitOne();
        }

        /// <summary>
        /// Sets Code to one more than the largest numeric code already saved, or to 1 when no
        /// company exists; it does not save the entity.
        /// </summary>
        public void GenerateCode()
        {
            var ObjectContext = new InventoryEntities();

            // Get all code
            var codes = ObjectContext.Company.Select(com => com.Code).ToArray();

            var maxCode = 0;
            // Codes are parsed as integers before the maximum is taken, so "3", "10" and "7" give
            // 10 and a next code of 11, where a string maximum would give "7"; a null or
            // non-numeric saved code makes int.Parse throw.
            if (codes.Count() > 0)
                maxCode = codes.Max(i => int.Parse(i));

            this.Code = (maxCode + 1).ToString();
        }

        /// <summary>
        /// Frees the mutex taken by Lock; calling it from a thread that does not own the mutex
        /// throws ApplicationException.
        /// </summary>
        public void ReleaseLock()
        {
            mutex.ReleaseMutex();
        }

        /// <summary>
        /// Static and unnamed, so one mutex is shared across all Company objects in this process
        /// but not across processes.
        /// </summary>
        private static Mutex mutex = new Mutex();

        /// <summary>
        /// Buddy class named in the MetadataType attribute: its object-typed properties hold no
        /// data and only carry attributes for the entity property with the same name. Display order
        /// runs Code 1, Name 2, Address 3, Phone 4, Website 5, Country 6, City 7, Currency 8.
        /// </summary>
        public class Metadata
        {
            /// <summary>
            /// Required adds a user-facing check with a localized message on top of the setter's
            /// null check.
            /// </summary>
            [global::DynamicDataHelpers.DisplayOrderAttribute(2)]
            [global::DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.Company), "Name")]
            [global::System.ComponentModel.DataAnnotations.Required(ErrorMessageResourceType = typeof(GlobalResource.InventoryResources), ErrorMessageResourceName = "Required")]
            public object Name { get; set; }

            /// <summary>
            /// Code is shown read-only and left out of filters; its value comes from GenerateCode.
            /// </summary>
            [global::DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.Company), "Code")]
            [global::DynamicDataHelpers.ScaffoldFilter(false)]
            [global::System.ComponentModel.DataAnnotations.UIHint("ReadOnly")]
            [global::System.ComponentModel.ReadOnly(true)]
            [global::DynamicDataHelpers.DisplayOrderAttribute(1)]
            public object Code { get; set; }

            /// <summary>
            /// CascadeAttribute links City to Country, and Currency below links to City, forming a
            /// chain from Country to City to Currency.
            /// </summary>
            [global::DynamicDataHelpers.CascadeExtensions.CascadeAttribute("Country")]
            [global::DynamicDataHelpers.ScaffoldFilter(false)]
            [global::DynamicDataHelpers.DisplayOrderAttribute(7)]
            [global::DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.Company), "City")]
            public object City { get; set; }

            [global::DynamicDataHelpers.DisplayOrderAttribute(3)]
            [global::DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.Company), "Address")]
            [global::DynamicDataHelpers.ScaffoldFilter(false)]
            public object Address { get; set; }

            /// <summary>
            /// RegularExpression must match the whole value, so "+1 555 123 4567" passes: "+1" fits
            /// the optional international prefix, "555" the optional area group, then three or four
            /// digits and four digits; an empty phone is not checked by this attribute.
            /// </summary>
            [global::System.ComponentModel.DataAnnotations.RegularExpression("(\\(?(00|\\+)[-. ]?[0-9]{1,3}\\)?)?([-. ]?\\(?[0-9]{1,3}\\)?)?[-. ]?[0-9]{3,4}[-. ]?[0-9]{4}", ErrorMessageResourceType = typeof(GlobalResource.InventoryResources), ErrorMessageResourceName = "PhoneFormat")]
            [global::DynamicDataHelpers.ScaffoldFilter(false)]
            [global::DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.Company), "Telephone")]
            [global::DynamicDataHelpers.DisplayOrderAttribute(4)]
            public object Phone { get; set; }

            [global::DynamicDataHelpers.DisplayOrderAttribute(5)]
            [global::System.ComponentModel.DataAnnotations.RegularExpression("(http(s)?://)?([\\w-]+\\.)+[\\w-]+(/[\\w- ./?%&=]*)?", ErrorMessageResourceType = typeof(GlobalResource.InventoryResources), ErrorMessageResourceName = "Website")]
            [global::DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.Company), "WebSite")]
            [global::DynamicDataHelpers.ScaffoldFilter(false)]
            public object Website { get; set; }

            [global::DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.Company), "Currency")]
            [global::DynamicDataHelpers.DisplayOrderAttribute(8)]
            [global::DynamicDataHelpers.CascadeExtensions.CascadeAttribute("City")]
            [global::DynamicDataHelpers.ScaffoldFilter(false)]
            [global::System.ComponentModel.DataAnnotations.UIHint("ForeignKeyCascadeSelector")]
            public object Currency { get; set; }

            /// <summary>
            /// Country uses the same cascade selector editor as Currency and comes first in the
            /// chain at order 6.
            /// </summary>
            [global::System.ComponentModel.DataAnnotations.UIHint("ForeignKeyCascadeSelector")]
            [global::DynamicDataHelpers.DisplayOrderAttribute(6)]
            [global::DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.Company), "Country")]
            public object Country { get; set; }

            /// <summary>
            /// Hides the key from scaffolded pages.
            /// </summary>
            [global::System.ComponentModel.DataAnnotations.ScaffoldColumn(false)]
            public object ID { get; set; }

            /// <summary>
            /// Hides the Destination collection from scaffolded pages.
            /// </summary>
            [global::System.ComponentModel.DataAnnotations.ScaffoldColumn(false)]
            public object Destination { get; set; }
        }
    }
}
