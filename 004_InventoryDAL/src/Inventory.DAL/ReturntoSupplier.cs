/*
 * Maps a return-to-supplier record as an Entity Framework entity and numbers new records per
 * warehouse. Callers bracket GenerateCode between Lock and ReleaseLock, which share one static
 * mutex, so numbering inside this process runs one call at a time. GenerateCode finds the highest
 * Code already stored for the record's warehouse, takes the next integer, and builds FullCode from
 * it and the warehouse code. The scalar properties report each change to the object context. The
 * navigation properties read and write the status, supplier, warehouse and material-line
 * relationships through the relationship manager. The nested Metadata class supplies Dynamic Data
 * display hints.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Web;
using System.Xml.Serialization;
using DynamicDataHelpers; 
using GlobalResource;
using CommonObjects;

namespace Inventory.DAL
{
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="ReturntoSupplier")]
    [MetadataType(typeof(Metadata))]
    public class ReturntoSupplier : EntityObject, ICodeGenerator
    {
        /// <summary>
        /// One mutex is shared by every instance in the process; it is unnamed, so it does not
        /// coordinate separate processes. Without it, two records for the same warehouse generated
        /// at once could read the same last code and receive the same Code.
        /// </summary>
        private static Mutex mutex = new Mutex();

        /// <summary>
        /// Blocks until the shared mutex is free. Call it before GenerateCode and hold it until the
        /// new record is stored. Then call ReleaseLock on the same thread, because a mutex is owned
        /// by the thread that acquired it.
        /// </summary>
        public void Lock()
        {
            mutex.WaitOne();
        }

        /// <summary>
        /// Sets Code to one past the highest stored Code for this record's warehouse, then sets
        /// FullCode from it. It does not take the lock itself, so the caller must already hold it.
        /// </summary>
        public void GenerateCode()
        {
            // A fresh context is used for the query, so it sees only records already saved to the
            // database, not unsaved ones held elsewhere.
            Inventory.DAL.InventoryEntities entities = new InventoryEntities();
            try
            {
                // Both the query filter and the FullCode step read the warehouse, so it is loaded
                // first; any failure to load is swallowed and Warehouse stays as it was.
                if (!this.WarehouseReference.IsLoaded)
                {
                    try { this.WarehouseReference.Load(); }
                    catch { }
                }
                // Sorting descending and taking the first Code yields the maximum. Projecting to
                // int? makes FirstOrDefault return null when the warehouse has no records yet.
                int? intLastCode = entities.ReturntoSupplier.Where(p => p.Warehouse.ID == Warehouse.ID)
                                                            .OrderByDescending(r => r.Code)
                                                            .Select(p => p.Code).FirstOrDefault();
                if (this.Warehouse != null)
                {
                    // With no earlier record the value is null, so Code is 0 + 1 = 1; if the last
                    // stored Code is 41, the new Code is 42.
                    Code = intLastCode.GetValueOrDefault() + 1;
                    // The code is padded to six digits, so 42 becomes "000042", before
                    // DalService.GetFullCode combines it with the warehouse code.
                    FullCode = DalService.GetFullCode(Code.ToString("000000"), this.Warehouse.Code);
                }
            }
            catch (Exception ee)
            {
                // Reports the exception through Elmah, then throw; rethrows it with its original
                // stack trace so the caller still sees the failure.
                Elmah.ErrorSignal.FromCurrentContext().Raise(ee);
                throw;
            }
        }
        /// <summary>
        /// Frees the mutex taken by Lock; calling it on a thread that does not hold the mutex
        /// throws.
        /// </summary>
        public void ReleaseLock()
        {
            mutex.ReleaseMutex();
        }

        #region Factory
        /// <summary>
        /// Create a new ReturntoSupplier object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="code">Initial value of the Code property.</param>
        /// <param name="title">Initial value of the Title property.</param>
        /// <param name="creationDate">Initial value of the CreationDate property.</param>
        /// <param name="fullCode">Initial value of the FullCode property.</param>
        public static ReturntoSupplier CreateReturntoSupplier(global::System.Int32 id, global::System.Int32 code, global::System.String title, global::System.DateTime creationDate, global::System.String fullCode)
        {
            // Only the required scalar properties are set; SubmitDate stays null and no
            // relationship is assigned.
            ReturntoSupplier returntoSupplier = new ReturntoSupplier();
            returntoSupplier.ID = id;
            returntoSupplier.Code = code;
            returntoSupplier.Title = title;
            returntoSupplier.CreationDate = creationDate;
            returntoSupplier.FullCode = fullCode;
            return returntoSupplier;
        }
        #endregion
        #region Primitive Properties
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
                // The Changing/Changed pair lets the object context record the old and new value
                // so the change is saved; writing the backing field directly would bypass
                // tracking.
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
            }
        }
        /// <summary>
        /// Backing field for the entity key; EntityKeyProperty marks ID as the key the context uses
        /// to identify the record.
        /// </summary>
        private global::System.Int32 _ID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable = false)]
        [DataMember()]
        public global::System.Int32 Code
        {
            get
            {
                return _Code;
            }
            set
            {
                ReportPropertyChanging("Code");
                // Code is written here by GenerateCode, by the factory and when the entity is
                // materialized from the database.
                _Code = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Code");
            }
        }
        private global::System.Int32 _Code;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable = false)]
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
                // Passing false rejects null, matching IsNullable = false, so Title must always be
                // given a non-null string.
                _Title = StructuralObject.SetValidValue(value, false);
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
                // Also non-nullable; it is normally filled by GenerateCode from the padded Code
                // and the warehouse code.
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
                // Unlike CreationDate, null is allowed here, and the factory leaves it null.
                _SubmitDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SubmitDate");
            }
        }
        private Nullable<global::System.DateTime> _SubmitDate;

        #endregion

        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ReturnToSupplier_Status", "ReturntoSupplierStatus")]
        public ReturntoSupplierStatus ReturntoSupplierStatus
        {
            get
            {
                // The relationship is found by its model name and target role. The getter returns
                // null when no status is related or the reference has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ReturntoSupplierStatus>("Inventory.DAL.FK_ReturnToSupplier_Status", "ReturntoSupplierStatus").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ReturntoSupplierStatus>("Inventory.DAL.FK_ReturnToSupplier_Status", "ReturntoSupplierStatus").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<ReturntoSupplierStatus> ReturntoSupplierStatusReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ReturntoSupplierStatus>("Inventory.DAL.FK_ReturnToSupplier_Status", "ReturntoSupplierStatus");
            }
            set
            {
                // A null assignment is ignored, so this setter cannot clear the relationship; it
                // only attaches an existing reference object, such as one produced by
                // data-contract deserialization.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ReturntoSupplierStatus>("Inventory.DAL.FK_ReturnToSupplier_Status", "ReturntoSupplierStatus", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ReturntoSupplier_Supplier", "Supplier")]
        public Supplier Supplier
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Supplier>("Inventory.DAL.FK_ReturntoSupplier_Supplier", "Supplier").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Supplier>("Inventory.DAL.FK_ReturntoSupplier_Supplier", "Supplier").Value = value;
            }
        }

        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<Supplier> SupplierReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Supplier>("Inventory.DAL.FK_ReturntoSupplier_Supplier", "Supplier");
            }
            set
            {
                // Same rule as the status reference: null is ignored, and a non-null reference is
                // attached as the supplier relationship.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Supplier>("Inventory.DAL.FK_ReturntoSupplier_Supplier", "Supplier", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ReturntoSupplier_Warehouse", "Warehouse")]
        public Warehouse Warehouse
        {
            get
            {
                // GenerateCode reads this property and its ID and Code, so the warehouse must be
                // assigned or loadable before numbering.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Inventory.DAL.FK_ReturntoSupplier_Warehouse", "Warehouse").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Inventory.DAL.FK_ReturntoSupplier_Warehouse", "Warehouse").Value = value;
            }
        }

        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<Warehouse> WarehouseReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Inventory.DAL.FK_ReturntoSupplier_Warehouse", "Warehouse");
            }
            set
            {
                // Null is ignored here too; GenerateCode goes through this reference to check
                // IsLoaded and call Load.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Warehouse>("Inventory.DAL.FK_ReturntoSupplier_Warehouse", "Warehouse", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ReturntoSupplierMaterial_ReturntoSupplier", "ReturntoSupplierMaterial")]
        public EntityCollection<ReturntoSupplierMaterial> ReturntoSupplierMaterial
        {
            get
            {
                // Returns the tracked collection of material lines. Adding to or removing from it
                // changes the relationship, and it shows stored lines only after they are loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ReturntoSupplierMaterial>("Inventory.DAL.FK_ReturntoSupplierMaterial_ReturntoSupplier", "ReturntoSupplierMaterial");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ReturntoSupplierMaterial>("Inventory.DAL.FK_ReturntoSupplierMaterial_ReturntoSupplier", "ReturntoSupplierMaterial", value);
                }
            }
        }

        #endregion

        #region Metadata
        public class Metadata
        {
            /// <summary>
            /// Dynamic Data renders the supplier with the ForeignKeyLiteral field template.
            /// </summary>
            [UIHint("ForeignKeyLiteral")]
            public object Supplier { get; set; }

            /// <summary>
            /// Status display values are taken from the StatusResource resource class through
            /// LocalizedDisplayValue.
            /// </summary>
            [LocalizedDisplayValue(typeof(StatusResource))]
            public object ReturntoSupplierStatus { get; set; }

        }

        #endregion
    }
}
