/*
 * Defines the IssuetoCC entity for an Entity Framework ObjectContext model. Its scalar properties
 * report each change to the state manager, and its navigation properties reach the IssueStatus,
 * the ProjectWarehouse, the IssuetoCCMaterial lines and the ReturnfromCC records through the
 * relationship manager. It numbers new records per warehouse with GenerateCode, which reads the
 * highest existing Code from the database while other callers wait on a static mutex between Lock
 * and ReleaseLock. QuantitiesRemainingForReturn loads material lines and their return rows on
 * demand to decide whether anything is still open for return.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Xml.Serialization;
using DynamicDataHelpers;
using Elmah;
using GlobalResource;

namespace Inventory.DAL
{
    /// <summary>
    /// ScaffoldTable(false) keeps Dynamic Data from scaffolding this table. The nested Metadata
    /// class supplies display attributes. DataContract with IsReference keeps shared object
    /// references when an entity graph is serialized.
    /// </summary>
    [Serializable]
    [EdmEntityType(NamespaceName = "Inventory.DAL", Name = "IssuetoCC")]
    [ScaffoldTable(false)]
    [MetadataType(typeof(Metadata))]
    [DataContract(IsReference = true)]
    public class IssuetoCC : EntityObject, ICodeGenerator
    {
        /// <summary>
        /// True when at least one material line still has quantity open for return. A line with no
        /// return rows counts as fully open. Otherwise only its first loaded return row is checked.
        /// An issue with no material lines gives false, because Any over an empty set is false.
        /// </summary>
        public bool QuantitiesRemainingForReturn
        {
            get
            {
                // Both collections are loaded only when not yet loaded, so repeated reads do not
                // query again. This needs the entity to be attached to a context that can load
                // related rows.
                if (this.IssuetoCCMaterial.IsLoaded == false)
                {
                    this.IssuetoCCMaterial.Load();
                }
                return this.IssuetoCCMaterial.Any(iccm =>
                                                        {
                                                            if (iccm.ReturnFromCCMaterial.IsLoaded == false)
                                                            {
                                                                iccm.ReturnFromCCMaterial.Load();
                                                            }
                                                            // Example: line A has no returns, so the result is
                                                            // true at once. If line A's first return row has
                                                            // RemainingQuantity 0 and line B's has 5, line B
                                                            // makes the result true.
                                                            return  iccm.ReturnFromCCMaterial.Count == 0
                                                                        ? true
                                                                        : iccm.ReturnFromCCMaterial.First().RemainingQuantity > 0;
                                                        });
            }
        }

        /// <summary>
        /// A single unnamed mutex shared by every IssuetoCC instance in the process. It serializes
        /// code generation between Lock and ReleaseLock.
        /// </summary>
        private static readonly Mutex mutex = new Mutex();

        /// <summary>
        /// Blocks until the mutex is free. A .NET Mutex is owned by the calling thread, so
        /// ReleaseLock must run on that same thread, or ReleaseMutex throws.
        /// </summary>
        public void Lock()
        {
            mutex.WaitOne();
        }

        /// <summary>
        /// Sets Code to one more than the highest Code among IssuetoCC rows whose project warehouse
        /// belongs to the same warehouse, then builds FullCode from it. The maximum is read from
        /// the database, not from this context. The new record therefore has to be saved before
        /// ReleaseLock, or the next caller reads the same maximum.
        /// </summary>
        public void GenerateCode()
        {
            InventoryEntities conte = new InventoryEntities();
            try
            {
                // Loads the project warehouse, then its warehouse, so that
                // this.ProjectWarehouse.Warehouse.ID can be read in the query below.
                DalService.Load(DalService.Load(ProjectWarehouseReference).WarehouseReference);
                // Codes are counted per Warehouse, across all its project warehouses. With
                // existing codes 3 and 7, maxCode is 7 and Code becomes 8. When there are no rows,
                // FirstOrDefault yields 0, so the first code is 1.
                int maxCode = conte.IssuetoCC.Where(adj => adj.ProjectWarehouse.Warehouse.ID == this.ProjectWarehouse.Warehouse.ID).OrderByDescending(adj => adj.Code).Select(adj => adj.Code).FirstOrDefault();
                Code = maxCode + 1;
                // FullCode is formatted by DalService from the numeric code and the project
                // warehouse.
                FullCode = DalService.GetFullCode(Code, this.ProjectWarehouse, this.ProjectWarehouseReference);
            }
            catch (Exception ex)
            {
                // Logs the failure through Elmah, then rethrows with the original stack trace.
                // Code may already be changed if GenerateCode fails at the FullCode step.
                new ErrorSignal().Raise(ex);
                throw;
            }
        }

        /// <summary>
        /// Frees the mutex taken by Lock. It must follow exactly one Lock on the same thread.
        /// </summary>
        public void ReleaseLock()
        {
            mutex.ReleaseMutex();
        }
        /// <summary>
        /// Create a new IssuetoCC object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="code">Initial value of the Code property.</param>
        /// <param name="creationDate">Initial value of the CreationDate property.</param>
        /// <param name="fullCode">Initial value of the FullCode property.</param>
        public static IssuetoCC CreateIssuetoCC(global::System.Int32 id, global::System.Int32 code, global::System.DateTime creationDate, global::System.String fullCode)
        {
            // Sets only the non-nullable scalars. The relations and the optional fields stay unset
            // until assigned.
            IssuetoCC issuetoCC = new IssuetoCC();
            issuetoCC.ID = id;
            issuetoCC.Code = code;
            issuetoCC.CreationDate = creationDate;
            issuetoCC.FullCode = fullCode;
            return issuetoCC;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                ReportPropertyChanging("ID");
                // ID is the entity key, as marked by EntityKeyProperty. Each setter calls
                // ReportPropertyChanging before the write and ReportPropertyChanged after it, so
                // change tracking records the change.
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
            }
        }
        private global::System.Int32 _ID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(IsNullable = false)]
        public global::System.Int32 Code
        {
            get
            {
                return _Code;
            }
            set
            {
                ReportPropertyChanging("Code");
                _Code = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Code");
            }
        }
        private global::System.Int32 _Code;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.String MaterialRequestCode
        {
            get
            {
                return _MaterialRequestCode;
            }
            set
            {
                ReportPropertyChanging("MaterialRequestCode");
                // Passing true to SetValidValue lets this string be null.
                _MaterialRequestCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MaterialRequestCode");
            }
        }
        private global::System.String _MaterialRequestCode;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.String ManualNumber
        {
            get
            {
                return _ManualNumber;
            }
            set
            {
                ReportPropertyChanging("ManualNumber");
                _ManualNumber = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ManualNumber");
            }
        }
        private global::System.String _ManualNumber;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.String Title
        {
            get
            {
                return _Title;
            }
            set
            {
                ReportPropertyChanging("Title");
                _Title = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Title");
            }
        }
        private global::System.String _Title;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable = false)]
        [DataMember()]
        public global::System.DateTime CreationDate
        {
            get
            {
                return _CreationDate;
            }
            set
            {
                ReportPropertyChanging("CreationDate");
                _CreationDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreationDate");
            }
        }
        private global::System.DateTime _CreationDate;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<global::System.DateTime> RequestDate
        {
            get
            {
                return _RequestDate;
            }
            set
            {
                ReportPropertyChanging("RequestDate");
                // Nullable dates accept null; the non-nullable CreationDate always holds a value.
                _RequestDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RequestDate");
            }
        }
        private Nullable<global::System.DateTime> _RequestDate;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable = false)]
        [DataMember()]
        public global::System.String FullCode
        {
            get
            {
                return _FullCode;
            }
            set
            {
                ReportPropertyChanging("FullCode");
                // Passing false makes SetValidValue reject null, matching IsNullable = false, so
                // FullCode must be non-null.
                _FullCode = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("FullCode");
            }
        }
        private global::System.String _FullCode;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<global::System.DateTime> SubmitDate
        {
            get
            {
                return _SubmitDate;
            }
            set
            {
                ReportPropertyChanging("SubmitDate");
                _SubmitDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SubmitDate");
            }
        }
        private Nullable<global::System.DateTime> _SubmitDate;

        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_IssuetoCC_IssueStatus", "IssueStatus")]
        public IssueStatus IssueStatus
        {
            get
            {
                // Returns the related IssueStatus, or null when the reference is not loaded or not
                // set. The ProjectWarehouse getter works the same way.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IssueStatus>("Inventory.DAL.FK_IssuetoCC_IssueStatus", "IssueStatus").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IssueStatus>("Inventory.DAL.FK_IssuetoCC_IssueStatus", "IssueStatus").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<IssueStatus> IssueStatusReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IssueStatus>("Inventory.DAL.FK_IssuetoCC_IssueStatus", "IssueStatus");
            }
            set
            {
                // A null assignment is ignored, so the reference object cannot be cleared through
                // this setter. The other reference and collection setters behave the same.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<IssueStatus>("Inventory.DAL.FK_IssuetoCC_IssueStatus", "IssueStatus", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_IssuetoCC_ProjectWarehouse", "ProjectWarehouse")]
        public ProjectWarehouse ProjectWarehouse
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectWarehouse>("Inventory.DAL.FK_IssuetoCC_ProjectWarehouse", "ProjectWarehouse").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectWarehouse>("Inventory.DAL.FK_IssuetoCC_ProjectWarehouse", "ProjectWarehouse").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<ProjectWarehouse> ProjectWarehouseReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectWarehouse>("Inventory.DAL.FK_IssuetoCC_ProjectWarehouse", "ProjectWarehouse");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProjectWarehouse>("Inventory.DAL.FK_IssuetoCC_ProjectWarehouse", "ProjectWarehouse", value);
                }
            }
        }

        [XmlIgnore]
        [DataMember()]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_IssuetoCCMaterial_IssuetoCC1", "IssuetoCCMaterial")]
        public EntityCollection<IssuetoCCMaterial> IssuetoCCMaterial
        {
            get
            {
                // The collection is tied to the FK_IssuetoCCMaterial_IssuetoCC1 relationship. It
                // starts unloaded until Load is called or a query includes it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<IssuetoCCMaterial>("Inventory.DAL.FK_IssuetoCCMaterial_IssuetoCC1", "IssuetoCCMaterial");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<IssuetoCCMaterial>("Inventory.DAL.FK_IssuetoCCMaterial_IssuetoCC1", "IssuetoCCMaterial", value);
                }
            }
        }

        [XmlIgnore]
        [DataMember()]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_ReturnfromCC_IssuetoCC", "ReturnfromCC")]
        public EntityCollection<ReturnfromCC> ReturnfromCC
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ReturnfromCC>("Inventory.DAL.FK_ReturnfromCC_IssuetoCC", "ReturnfromCC");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ReturnfromCC>("Inventory.DAL.FK_ReturnfromCC_IssuetoCC", "ReturnfromCC", value);
                }
            }
        }

        /// <summary>
        /// Metadata class for Dynamic Data, matched to entity members by name. Its int type for
        /// IssueStatus is not used for binding.
        /// </summary>
        public class Metadata
        {
            /// <summary>
            /// The column title is taken from the IssueToCC resource under the key IssueStatus. The
            /// shown value is localized through StatusResource.
            /// </summary>
            [LocalizedDisplayName(typeof(IssueToCC), "IssueStatus")]
            [LocalizedDisplayValue(typeof(StatusResource))]
            public int IssueStatus { get; set; }

        }
    }

}
