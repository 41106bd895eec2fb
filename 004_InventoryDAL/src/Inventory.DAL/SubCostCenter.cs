/*
 * Maps a sub cost center entity (ID, Code, Name and its SubCostCenterCustomization rows) and adds
 * the display metadata, code numbering, delete check and locking that the DynamicDataHelpers
 * interfaces use. GenerateCode reads every stored Code from a new InventoryEntities context,
 * treats each one as an integer and assigns the next number. IsValidForDelete allows removal only
 * when no customization row refers to this ID. One mutex, shared by every instance in the process,
 * backs Lock and ReleaseLock.
 */
namespace Inventory.DAL
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    using DynamicDataHelpers;

    /// <summary>
    /// DisplayColumn makes Name the text shown for this entity when it is referenced elsewhere, and
    /// also the sort column. ScaffoldTable(true) exposes the table to Dynamic Data scaffolding, and
    /// MetadataType redirects the column attributes to the nested Metadata class.
    /// </summary>
    [DisplayColumn(@"Name", @"Name")]
    [DisplayOrder(DisplayOrderGroup.User, 8)]
    [LocalizedDisplayName(typeof(GlobalResource.SubCostCenter), @"DefineTitle")]
    [MetadataType(typeof(SubCostCenter.Metadata))]
    [ScaffoldTable(true)]
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName="Inventory.DAL", Name="SubCostCenter")]
    public class SubCostCenter : EntityObject, ICodeGenerator, IDeletable
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SubCostCenter object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static SubCostCenter CreateSubCostCenter(global::System.Int32 id)
        {
            SubCostCenter subCostCenter = new SubCostCenter();
            subCostCenter.ID = id;
            return subCostCenter;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                this.ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ID");
            }
        }
        private global::System.Int32 _ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember]
        public global::System.String Code
        {
            get
            {
                return _Code;
            }
            set
            {
                this.ReportPropertyChanging("Code");
                _Code = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Code");
            }
        }
        private global::System.String _Code;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_CCenterOperationWItem_Operation", "SubCostCenterCustomization")]
        public EntityCollection<SubCostCenterCustomization> SubCostCenterCustomization
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SubCostCenterCustomization>("Inventory.DAL.FK_CCenterOperationWItem_Operation", "SubCostCenterCustomization");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SubCostCenterCustomization>("Inventory.DAL.FK_CCenterOperationWItem_Operation", "SubCostCenterCustomization", value);
                }
            }
        }

        #endregion

        #region ICodeGenerator

        /// <summary>
        /// Codes are pulled into memory with ToArray before int.Parse, because LINQ to Entities
        /// cannot translate int.Parse to SQL. For stored codes "3", "7" and "12" the maximum is 12,
        /// so Code becomes "13". A non-numeric or null code makes int.Parse throw, and nothing is
        /// assigned.
        /// </summary>
        public void GenerateCode()
        {
            InventoryEntities entities = new InventoryEntities();
            int[] values = (from scc in entities.SubCostCenter select scc.Code).ToArray().Select(x => int.Parse(x)).ToArray();
            int maxValue = 0;
            // With no rows the maximum stays 0, so the first sub cost center gets Code "1".
            if (values.Count() > 0)
                maxValue = values.Max();
            this.Code = (maxValue + 1).ToString();
        }

        #endregion

        #region IDeletable Members

        /// <summary>
        /// Counts customization rows whose SubCostCenter has this ID, using a separate context. It
        /// returns true only when that count is 0, so a sub cost center with even one customization
        /// reports that it cannot be deleted.
        /// </summary>
        public bool IsValidForDelete()
        {
            InventoryEntities entities = new InventoryEntities();
            return (0 == (from entity in entities.SubCostCenterCustomization where entity.SubCostCenter.ID == ID select entity).Count());
        }

        #endregion

        #region Locking

        /// <summary>
        /// Static and unnamed, so a single lock is shared by every SubCostCenter in this process,
        /// but not across processes. WaitOne blocks until the lock is free, and a Mutex must be
        /// released by the thread that acquired it.
        /// </summary>
        static System.Threading.Mutex mutex = new System.Threading.Mutex();

        public void Lock()
        {
            mutex.WaitOne();
        }

        public void ReleaseLock()
        {
            mutex.ReleaseMutex();
        }

        #endregion

        #region Meta Data

        /// <summary>
        /// Buddy class read through MetadataType. Code is shown read-only because GenerateCode
        /// fills it, Name is required with a localized message, and ID and the customization
        /// collection are hidden from scaffolding.
        /// </summary>
        public class Metadata
        {
            [LocalizedDisplayName(typeof(GlobalResource.SubCostCenter), @"Code")]
            [UIHint("ReadOnly"), ReadOnly(true)]
            public object Code { get; set; }

            [LocalizedDisplayName(typeof(GlobalResource.SubCostCenter), @"Name")]
            [Required(ErrorMessageResourceType = typeof(GlobalResource.InventoryResources), ErrorMessageResourceName = "Required")]
            public object Name { get; set; }

            [ScaffoldColumn(false)]
            public object ID { get; set; }

            [ScaffoldColumn(false)]
            public object SubCostCenterCustomization { get; set; }
        }

        #endregion
    }
}
