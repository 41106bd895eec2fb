/*
 * Maps currencies to an Entity Framework entity with an ID key, a required Name and three
 * collections: the Companies, Countries and PurchaseOrders whose foreign keys point at it. Its
 * scalar setters report changes to the ObjectContext. Each collection is read through the
 * RelationshipManager by relationship name and end role. Attributes give Dynamic Data a localized
 * title, a DisplayOrder in the Inventory group, and Name as the display and sort column. The
 * nested Metadata class hides the key and the back-references and makes Name required.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using GlobalResource;
using DynamicDataHelpers;

namespace Inventory.DAL
{
    /// <summary>
    /// ScaffoldTable(false) stops Dynamic Data from generating pages for this table.
    /// IsReference=true keeps object identity during data contract serialization, which the
    /// back-references to Company, Country and PurchaseOrder need.
    /// </summary>
    [ScaffoldTable(false)]
    [DisplayColumn("Name", "Name")]
    [Serializable()]
    [DataContract(IsReference=true)]
    [DisplayOrder(DisplayOrderGroup.Inventory, 1)]
    [LocalizedDisplayName(typeof(GlobalResource.Currency), "Title")]
    [MetadataType(typeof(Currency.Metadata))]
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="Currency")]
    public class Currency : EntityObject
    {
        /// <summary>
        /// Sets only the non-nullable scalars; a null name throws, because the Name setter passes
        /// false to SetValidValue.
        /// </summary>
        public static Currency CreateCurrency(global::System.Int32 id, global::System.String name)
        {
            Currency currency = new Currency();
            currency.ID = id;
            currency.Name = name;
            return currency;
        }

        /// <summary>
        /// No Metadata documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The Changing/Changed calls around the assignment let the ObjectContext mark the
                // entity as modified so the new key is saved.
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
            }
        }
        private int _ID;
    
        /// <summary>
        /// No Metadata documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // Passing false rejects null, which matches IsNullable=false.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        /// <summary>
        /// No Metadata documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Company_Currency", "Company")]
        public EntityCollection<Company> Company
        {
            get
            {
                // The relationship name and end role must match the model. Adding a Company to
                // this collection relates that company to this currency through
                // FK_Company_Currency.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Company>("Inventory.DAL.FK_Company_Currency", "Company");
            }
            set
            {
                // A null assignment is ignored; a non-null collection is attached as this end of
                // the relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Company>("Inventory.DAL.FK_Company_Currency", "Company", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Country_Currency", "Country")]
        public EntityCollection<Country> Country
        {
            get
            {
                // Reads the Country end of FK_Country_Currency in the same way as the Company
                // collection above.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Country>("Inventory.DAL.FK_Country_Currency", "Country");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Country>("Inventory.DAL.FK_Country_Currency", "Country", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PurchaseOrder_Currency", "PurchaseOrder")]
        public EntityCollection<PurchaseOrder> PurchaseOrder
        {
            get
            {
                // Reads the PurchaseOrder end of FK_PurchaseOrder_Currency in the same way as the
                // Company collection above.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PurchaseOrder>("Inventory.DAL.FK_PurchaseOrder_Currency", "PurchaseOrder");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PurchaseOrder>("Inventory.DAL.FK_PurchaseOrder_Currency", "PurchaseOrder", value);
                }
            }
        }

        
            /// <summary>
            /// Dynamic Data matches these properties to the entity's by name only, so the int types
            /// given to Name and the collections are never used; only the attributes count.
            /// </summary>
            public class Metadata {
                [ScaffoldColumn(false)]
                public int ID { get; set; }

                /// <summary>
                /// Name is required in Dynamic Data forms. The error text comes from the Required
                /// entry of InventoryResources, and the label comes from GlobalResource.Currency.
                /// </summary>
                [Required(ErrorMessageResourceType = typeof(InventoryResources), ErrorMessageResourceName = "Required")]
                [LocalizedDisplayNameAttribute(typeof(GlobalResource.Currency), "Name")]
                public int Name { get; set; }

                /// <summary>
                /// The three back-reference collections are hidden as columns.
                /// </summary>
                [ScaffoldColumn(false)]
                public int Country { get; set; }

                [ScaffoldColumn(false)]
                public int Company { get; set; }

                [ScaffoldColumn(false)]
                public int PurchaseOrder { get; set; }
            }
    }
}
