using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Inventory.DAL
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="ReturnFromCCMaterial")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ReturnFromCCMaterial : EntityObject
    {
        private int _ID;
        private decimal _ReturnedQuantity;
        private decimal _CurrentCost;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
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
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(IsNullable=false)]
        public decimal ReturnedQuantity
        {
            get
            {
                return _ReturnedQuantity;
            }
            set
            {
                ReportPropertyChanging("ReturnedQuantity");
                _ReturnedQuantity = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReturnedQuantity");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(IsNullable=false)]
        public decimal CurrentCost
        {
            get
            {
                return _CurrentCost;
            }
            set
            {
                ReportPropertyChanging("CurrentCost");
                _CurrentCost = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CurrentCost");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public string MaterialItemCode
        {
            get
            {
                return this.IssuetoCCMaterial.Material.Code;
            }
        }

        public string MaterialItemOldCode {
			get {
                return this.IssuetoCCMaterial.Material.OldCode;
			}
		}

        public int IssueToCCMaterialID
        {
            get
            {
                return this.IssuetoCCMaterial.ID;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public string MaterialItemDescription
        {
            get
            {
                return this.IssuetoCCMaterial.Material.Name;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public string UOM
        {
            get
            {
                if (!this.IssuetoCCMaterial.Material.UOMReference.IsLoaded)
                {
                    this.IssuetoCCMaterial.Material.UOMReference.Load();
                }
                return this.IssuetoCCMaterial.Material.UOM.Name;
            }
        }
       
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public decimal RemainingQuantitySubmitted
        {
            get
            {
                InventoryEntities entity = new InventoryEntities();
                var objReturnedFromCc = entity.ReturnFromCCMaterial.Include("ReturnfromCC.IssueStatus").Where(rtcc => rtcc.IssuetoCCMaterial.ID == this.IssuetoCCMaterial.ID && rtcc.ReturnfromCC.IssueStatus.ID == 2).ToList();
                return this.IssuetoCCMaterial.IssuedQuantity- objReturnedFromCc.Select(r => r.ReturnedQuantity).Sum();
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public decimal RemainingQuantity
        {
            get
            {
                InventoryEntities entity = new InventoryEntities();
                var objReturnedFromCc = entity.ReturnFromCCMaterial.Include("ReturnfromCC.IssueStatus").Where(rtcc => rtcc.IssuetoCCMaterial.ID == this.IssuetoCCMaterial.ID).ToList();
                return this.IssuetoCCMaterial.IssuedQuantity - objReturnedFromCc.Select(r => r.ReturnedQuantity).Sum();
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public decimal QuantityIssued
        {
            get
            {
                return this.IssuetoCCMaterial.IssuedQuantity;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public decimal Cost {
			get {
                return this.IssuetoCCMaterial.AverageCost;
			}
			set {
				this.CurrentCost = value;
			}
		}
		/// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public decimal Extended {
			get {
                return this.Cost * this.ReturnedQuantity;
			}
		}

        public string CostCenterName {
            get {
                return this.IssuetoCCMaterial.SubCostCenterCustomization.CostCenter.Name;
            }
        }

        public string WorkingItemName {
            get {
                return this.IssuetoCCMaterial.WorkingItem.Name;
            }
        }

        public string SubCostCenter {
            get
            {
                return this.IssuetoCCMaterial.SubCostCenterCustomization.SubCostCenter.Name;
            }
        }

        #region Factory Method
        
        /// <summary>
        /// Create a new ReturnFromCCMaterial object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="returnedQuantity">Initial value of the ReturnedQuantity property.</param>
        /// <param name="currentCost">Initial value of the CurrentCost property.</param>
        public static ReturnFromCCMaterial CreateReturnFromCCMaterial(global::System.Int32 id, global::System.Decimal returnedQuantity, global::System.Decimal currentCost)
        {
            ReturnFromCCMaterial returnFromCCMaterial = new ReturnFromCCMaterial();
            returnFromCCMaterial.ID = id;
            returnFromCCMaterial.ReturnedQuantity = returnedQuantity;
            returnFromCCMaterial.CurrentCost = currentCost;
            return returnFromCCMaterial;
        }
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ReturnFromCCMaterial_IssuetoCCMaterial", "IssuetoCCMaterial")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public IssuetoCCMaterial IssuetoCCMaterial
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IssuetoCCMaterial>("Inventory.DAL.FK_ReturnFromCCMaterial_IssuetoCCMaterial", "IssuetoCCMaterial").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IssuetoCCMaterial>("Inventory.DAL.FK_ReturnFromCCMaterial_IssuetoCCMaterial", "IssuetoCCMaterial").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<IssuetoCCMaterial> IssuetoCCMaterialReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IssuetoCCMaterial>("Inventory.DAL.FK_ReturnFromCCMaterial_IssuetoCCMaterial", "IssuetoCCMaterial");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<IssuetoCCMaterial>("Inventory.DAL.FK_ReturnFromCCMaterial_IssuetoCCMaterial", "IssuetoCCMaterial", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ReturnFromCCMaterial_ReturnfromCC", "ReturnfromCC")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public ReturnfromCC ReturnfromCC
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ReturnfromCC>("Inventory.DAL.FK_ReturnFromCCMaterial_ReturnfromCC", "ReturnfromCC").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ReturnfromCC>("Inventory.DAL.FK_ReturnFromCCMaterial_ReturnfromCC", "ReturnfromCC").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ReturnfromCC> ReturnfromCCReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ReturnfromCC>("Inventory.DAL.FK_ReturnFromCCMaterial_ReturnfromCC", "ReturnfromCC");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ReturnfromCC>("Inventory.DAL.FK_ReturnFromCCMaterial_ReturnfromCC", "ReturnfromCC", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [MetadataTypeAttribute(typeof(Country.Metadata))]
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="Country")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.Company), "Country")]
    [DynamicDataHelpers.DisplayOrderAttribute(DynamicDataHelpers.DisplayOrderGroup.ReferenceData, 4)]
    [ScaffoldTable(false)]
    [DisplayColumn("Name", "Name")]
    public class Country : EntityObject
    {
        #region Metadata

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public class Metadata
        {
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [ScaffoldColumn(false)]
            public global::System.Int32 ID { get; set; }
        
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [Required(ErrorMessageResourceType = typeof(GlobalResource.InventoryResources), ErrorMessageResourceName = "Required")]
            [DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.Country), "Name")]
            public global::System.Int32 Name { get; set; }
        
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [DynamicDataHelpers.GridAlignment(System.Web.UI.WebControls.HorizontalAlign.Right)]
            [Required(ErrorMessageResourceType = typeof(GlobalResource.InventoryResources), ErrorMessageResourceName = "Required")]
            [DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.Currency), "Title")]
            public global::System.Int32 Currency { get; set; }
        
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [ScaffoldColumn(false)]
            public global::System.Int32 City { get; set; }
        
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [ScaffoldColumn(false)]
            public global::System.Int32 Company { get; set; }
        }
        #endregion
        #region Factory Method
        
        /// <summary>
        /// Create a new Country object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static Country CreateCountry(global::System.Int32 id, global::System.String name)
        {
            Country country = new Country();
            country.ID = id;
            country.Name = name;
            return country;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 ID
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
        private global::System.Int32 _ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;

        #endregion
        #region Associations
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_City_Country", "City")]
        public EntityCollection<City> City
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<City>("Inventory.DAL.FK_City_Country", "City");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<City>("Inventory.DAL.FK_City_Country", "City", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Company_Country", "Company")]
        public EntityCollection<Company> Company
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Company>("Inventory.DAL.FK_Company_Country", "Company");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Company>("Inventory.DAL.FK_Company_Country", "Company", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Country_Currency", "Currency")]
        public Currency Currency
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Currency>("Inventory.DAL.FK_Country_Currency", "Currency").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Currency>("Inventory.DAL.FK_Country_Currency", "Currency").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Currency> CurrencyReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Currency>("Inventory.DAL.FK_Country_Currency", "Currency");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Currency>("Inventory.DAL.FK_Country_Currency", "Currency", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
