/*
 * Models one material line of an issue to a cost center as an Entity Framework entity. It has four
 * mapped scalar columns, several display fields that callers fill, and navigation links to the
 * issue header, the material, the sub cost center customization, the working item and the lines
 * returning it. Every mapped setter runs the same sequence: a partial "changing" hook, change
 * reporting to the state manager, value validation, change reporting again, then a "changed" hook.
 * ReturnedQuantityCommitted walks the return lines and their headers on demand and loads each
 * reference before reading it, so it needs an entity attached to a live context.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Inventory.DAL.Common;

namespace Inventory.DAL
{
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="IssuetoCCMaterial")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class IssuetoCCMaterial : EntityObject
    {
        /// <summary>
        /// Backing fields for the mapped scalar properties; only the property setters write them,
        /// so change tracking sees every update.
        /// </summary>
        private int _ID;
        private decimal _AverageCost;
        private decimal _IssuedQuantity;
        /// <summary>
        /// Nullable because the model declares this column without IsNullable=false, unlike the
        /// three fields above.
        /// </summary>
        private Nullable<decimal> _QuantityAfterIssuing;

        /// <summary>
        /// These properties carry no EdmScalarProperty attribute, so the entity model neither loads
        /// nor saves them and their setters report no changes; callers must fill them themselves.
        /// </summary>
        public string MaterialItemCode { get; set; }
        public string MaterialItemOldCode { get; set; }
        public string MaterialItemDescription { get; set; }
        public string UOM { get; set; }
        public decimal InventoryQuantity { get; set; }
        /// <summary>
        /// Computed on each read and never stored: an average cost of 2.5 and an issued quantity of
        /// 4 give 10. No change notification is raised for it when either factor changes.
        /// </summary>
        public decimal Extended { get { return AverageCost * IssuedQuantity; } }
        public int SubCostCenterID { get; set; }
        public int WorkingItemID { get; set; }
        public int CostCenterID { get; set; }

        /// <summary>
        /// Total quantity returned against this issue line by return documents whose status is
        /// Commited; returns under any other status are left out of the sum.
        /// </summary>
        public decimal ReturnedQuantityCommitted
        {
            get
            {
                // Loads the return lines from the database on first use, since an unloaded
                // collection is empty and the count below would read zero.
                if (!ReturnFromCCMaterial.IsLoaded)
                    ReturnFromCCMaterial.Load();

                // With no return lines the query is skipped and 0 is returned.
                if (ReturnFromCCMaterial.Count > 0)
                return ReturnFromCCMaterial.Where(x =>
                                                      {
                                                          // Each return line's header, and then that header's
                                                          // status, is loaded inside the filter so the status
                                                          // ID can be compared; on first access this can cost
                                                          // two queries per line.
                                                          if (!x.ReturnfromCCReference.IsLoaded)
                                                              x.ReturnfromCCReference.Load();

                                                          if (!x.ReturnfromCC.IssueStatusReference.IsLoaded)
                                                              x.ReturnfromCC.IssueStatusReference.Load();

                                                          // Example: a return of 2 under a committed header
                                                          // and a return of 3 under another status give a
                                                          // result of 2.
                                                          return
                                                              x.ReturnfromCC.IssueStatus.ID ==
                                                              (int) Constants.Status.Commited;
                                                      }).Select(x => x.ReturnedQuantity).Sum();

                return 0;

            }
        }

        #region Factory Method

        /// <summary>
        /// Create a new IssuetoCCMaterial object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="averageCost">Initial value of the AverageCost property.</param>
        /// <param name="issuedQuantity">Initial value of the IssuedQuantity property.</param>
        public static IssuetoCCMaterial CreateIssuetoCCMaterial(int id, decimal averageCost, decimal issuedQuantity)
        {
            // Assigns the three non-nullable mapped properties through their setters, so the
            // change hooks and validation run just as for any later assignment.
            return new IssuetoCCMaterial { 
                ID = id, 
                AverageCost = averageCost, 
                IssuedQuantity = issuedQuantity
            };
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// Entity key; the change tracker refuses a new value for it once the entity is attached to
        /// a context.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The changing hook runs before anything is reported, so an implementation in
                // another part of the class can throw to veto the value; a hook with no body has
                // no effect.
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                // The Changing/Changed report pair around the assignment is what lets the object
                // state manager mark the property modified for the next save.
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMember()]
        public decimal AverageCost
        {
            get
            {
                return _AverageCost;
            }
            set
            {
                OnAverageCostChanging(value);
                ReportPropertyChanging("AverageCost");
                _AverageCost = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AverageCost");
                OnAverageCostChanged();
            }
        }
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMember()]
        public decimal IssuedQuantity
        {
            get
            {
                return _IssuedQuantity;
            }
            set
            {
                OnIssuedQuantityChanging(value);
                ReportPropertyChanging("IssuedQuantity");
                _IssuedQuantity = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IssuedQuantity");
                OnIssuedQuantityChanged();
            }
        }
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public Nullable<decimal> QuantityAfterIssuing
        {
            get
            {
                return _QuantityAfterIssuing;
            }
            set
            {
                OnQuantityAfterIssuingChanging(value);
                ReportPropertyChanging("QuantityAfterIssuing");
                // Accepts null, which is stored as is because the column is nullable.
                _QuantityAfterIssuing = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("QuantityAfterIssuing");
                OnQuantityAfterIssuingChanged();
            }
        }

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Reads and writes the related issue header through the relationship manager; reading
        /// gives null until the reference is loaded or the header is attached to the same context.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_IssuetoCCMaterial_IssuetoCC1", "IssuetoCC")]
        public IssuetoCC IssuetoCC
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IssuetoCC>("Inventory.DAL.FK_IssuetoCCMaterial_IssuetoCC1", "IssuetoCC").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IssuetoCC>("Inventory.DAL.FK_IssuetoCCMaterial_IssuetoCC1", "IssuetoCC").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<IssuetoCC> IssuetoCCReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IssuetoCC>("Inventory.DAL.FK_IssuetoCCMaterial_IssuetoCC1", "IssuetoCC");
            }
            set
            {
                // Assigning null is ignored, so the reference cannot be cleared here; only a
                // non-null reference is used to initialize the relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<IssuetoCC>("Inventory.DAL.FK_IssuetoCCMaterial_IssuetoCC1", "IssuetoCC", value);
                }
            }
        }
        /// <summary>
        /// The material issued, using the same get/set pattern keyed by the association
        /// FK_IssuetoCCMaterial_Material.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_IssuetoCCMaterial_Material", "Material")]
        public Material Material
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_IssuetoCCMaterial_Material", "Material").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_IssuetoCCMaterial_Material", "Material").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Material> MaterialReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_IssuetoCCMaterial_Material", "Material");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Material>("Inventory.DAL.FK_IssuetoCCMaterial_Material", "Material", value);
                }
            }
        }
        /// <summary>
        /// The association name differs from the property and role names, so both strings must stay
        /// exactly as the model declares them.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_IssuetoCCMaterial_OperatinCusomiztion", "SubCostCenterCustomization")]
        public SubCostCenterCustomization SubCostCenterCustomization
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SubCostCenterCustomization>("Inventory.DAL.FK_IssuetoCCMaterial_OperatinCusomiztion", "SubCostCenterCustomization").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SubCostCenterCustomization>("Inventory.DAL.FK_IssuetoCCMaterial_OperatinCusomiztion", "SubCostCenterCustomization").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<SubCostCenterCustomization> SubCostCenterCustomizationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SubCostCenterCustomization>("Inventory.DAL.FK_IssuetoCCMaterial_OperatinCusomiztion", "SubCostCenterCustomization");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SubCostCenterCustomization>("Inventory.DAL.FK_IssuetoCCMaterial_OperatinCusomiztion", "SubCostCenterCustomization", value);
                }
            }
        }
        [XmlIgnore]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_IssuetoCCMaterial_WorkingItem", "WorkingItem")]
        public WorkingItem WorkingItem
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkingItem>("Inventory.DAL.FK_IssuetoCCMaterial_WorkingItem", "WorkingItem").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkingItem>("Inventory.DAL.FK_IssuetoCCMaterial_WorkingItem", "WorkingItem").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<WorkingItem> WorkingItemReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkingItem>("Inventory.DAL.FK_IssuetoCCMaterial_WorkingItem", "WorkingItem");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WorkingItem>("Inventory.DAL.FK_IssuetoCCMaterial_WorkingItem", "WorkingItem", value);
                }
            }
        }
        /// <summary>
        /// Return lines recorded against this issue line; ReturnedQuantityCommitted loads and
        /// filters this collection.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ReturnFromCCMaterial_IssuetoCCMaterial", "ReturnFromCCMaterial")]
        public EntityCollection<ReturnFromCCMaterial> ReturnFromCCMaterial
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ReturnFromCCMaterial>("Inventory.DAL.FK_ReturnFromCCMaterial_IssuetoCCMaterial", "ReturnFromCCMaterial");
            }
            set
            {
                // A null collection is ignored, leaving the existing related collection in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ReturnFromCCMaterial>("Inventory.DAL.FK_ReturnFromCCMaterial_IssuetoCCMaterial", "ReturnFromCCMaterial", value);
                }
            }
        }

        #endregion
        #region Extensibility Method Definitions
        /// <summary>
        /// Hooks called by the setters above; another part of this partial class can implement them
        /// to validate or react to changes.
        /// </summary>
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
        partial void OnAverageCostChanging(decimal value);
        partial void OnAverageCostChanged();
        partial void OnIssuedQuantityChanging(decimal value);
        partial void OnIssuedQuantityChanged();
        partial void OnQuantityAfterIssuingChanging(Nullable<decimal> value);
        partial void OnQuantityAfterIssuingChanged();

        #endregion

    }
}
