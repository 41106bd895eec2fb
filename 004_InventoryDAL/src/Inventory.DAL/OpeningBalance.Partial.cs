/*
 * Maps an opening-balance record for Entity Framework and sets how ASP.NET Dynamic Data shows it.
 * The nested Metadata class, linked by MetadataType, hides the key, code and material lines, keeps
 * SubmitDate out of the filters, and gives localized labels and filter kinds. Scalar setters
 * notify the object context before and after each write so edits are tracked. Status, warehouse
 * and material lines are reached through the relationship manager by association names that must
 * match the EDM model; the status link shares its association with OBStatus.OpeningBalance.
 */
using System;
using System.Web;
using GlobalResource;
using DynamicDataHelpers;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Inventory.DAL
{
    [Serializable]
    [DataContract(IsReference = true)]
    [DisplayColumn("Code")]
    [ScaffoldTable(false)]
    [MetadataType(typeof(OpeningBalance.Metadata))]
    [LocalizedDisplayName(typeof(GlobalResource.OpeningBalance), "Title")]
    [EdmEntityType(NamespaceName = "Inventory.DAL", Name = "OpeningBalance")]
    public partial class OpeningBalance: EntityObject
    {
        private int _ID;
        private DateTime _CreationDate;
        private string _Code;
        private Nullable<DateTime> _SubmitDate;

        /// <summary>
        /// Holds attributes only; Dynamic Data matches them to the entity by property name, so
        /// renaming an entity property drops its settings here without any error.
        /// </summary>
        public class Metadata
        {
            [ScaffoldColumn(false)]
            public object ID { get; set; }

            [LocalizedDisplayName(typeof(GlobalResource.OpeningBalance), "OpeningBalanceCode")]
            [ScaffoldColumn(false)]
            public object Code { get; set; }

            [LocalizedDisplayName(typeof(GlobalResource.OpeningBalance), "OpeningBalanceDate")]
            [FilterType(FilterTypes.Date)]
            public object CreationDate { get; set; }

            [LocalizedDisplayName(typeof(GlobalResource.OpeningBalance), "OpeningBalanceStatus")]
            [LocalizedDisplayValue(typeof(StatusResource))]
            public object OBStatus { get; set; }
             
            [FilterType(FilterTypes.LookUp)]
            [LocalizedDisplayName(typeof(GlobalResource.ProjectWarehouse), "WarehouseTitle")]
            public int ProjectWarehouse { get; set; }

            [ScaffoldColumn(false)]
            public object OpeningBalanceMaterials { get; set; }

            [ScaffoldFilter(false)]
            public object SubmitDate { get; set; }
        }

      /// <summary>
      /// Sets only the key and the non-nullable creation date; Code and SubmitDate stay null, and
      /// status and warehouse stay unlinked until assigned.
      /// </summary>
      public static OpeningBalance CreateOpeningBalance(int id, DateTime creationDate)
        {
            OpeningBalance opString = new OpeningBalance();
            opString.ID = id;
            opString.CreationDate = creationDate;
            return opString;
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // On an attached entity the context rejects a change to this key property.
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
            }
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public DateTime CreationDate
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

        [EdmScalarProperty]
        [DataMember]
        public string Code
        {
            get
            {
                return _Code;
            }
            set
            {
                ReportPropertyChanging("Code");
                // True allows a null code, unlike the status text on OBStatus, which must not be
                // null.
                _Code = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Code");
            }
        }

        [EdmScalarProperty]
        [DataMember]
        public Nullable<DateTime> SubmitDate
        {
            get
            {
                return _SubmitDate;
            }
            set
            {
                // Null is accepted here, since the column is nullable.
                ReportPropertyChanging("SubmitDate");
                _SubmitDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SubmitDate");
            }
        }

        /// <summary>
        /// XmlIgnore and SoapIgnore keep XML and SOAP serializers off this link, while DataMember
        /// together with IsReference on the class lets the data contract serializer carry it
        /// without looping through OBStatus's collection back to this record.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_OpeningBalance_OBStatus", "OBStatus")]
        public OBStatus OBStatus
        {
            get
            {
                // Reads the single end of the association; the result is null when no status is
                // linked or the related row has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OBStatus>("Inventory.DAL.FK_OpeningBalance_OBStatus", "OBStatus").Value;
            }
            // Assigning null removes the link; assigning a status moves this record to it, and the
            // change also shows in that status's OpeningBalance collection.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OBStatus>("Inventory.DAL.FK_OpeningBalance_OBStatus", "OBStatus").Value = value;
            }
        }

        /// <summary>
        /// Exposes the reference object itself, whose EntityKey can be read or set without fetching
        /// the status row; Browsable(false) keeps it out of property grids.
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<OBStatus> OBStatusReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OBStatus>("Inventory.DAL.FK_OpeningBalance_OBStatus", "OBStatus");
            }
            set
            {
                // A null value is ignored, so the current reference object stays in place; a
                // non-null one is attached as this end of the association.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<OBStatus>("Inventory.DAL.FK_OpeningBalance_OBStatus", "OBStatus", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_OpeningBalance_ProjectWarehouse", "ProjectWarehouse")]
        public ProjectWarehouse ProjectWarehouse
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectWarehouse>("Inventory.DAL.FK_OpeningBalance_ProjectWarehouse", "ProjectWarehouse").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectWarehouse>("Inventory.DAL.FK_OpeningBalance_ProjectWarehouse", "ProjectWarehouse").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<ProjectWarehouse> ProjectWarehouseReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectWarehouse>("Inventory.DAL.FK_OpeningBalance_ProjectWarehouse", "ProjectWarehouse");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProjectWarehouse>("Inventory.DAL.FK_OpeningBalance_ProjectWarehouse", "ProjectWarehouse", value);
                }
            }
        }

        /// <summary>
        /// One opening balance owns many material lines; the relationship manager returns the same
        /// collection object on each access, so items added through it are tracked.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_OpeningBalanceMaterials_OpeningBalance", "OpeningBalanceMaterials")]
        public EntityCollection<OpeningBalanceMaterials> OpeningBalanceMaterials
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<OpeningBalanceMaterials>("Inventory.DAL.FK_OpeningBalanceMaterials_OpeningBalance", "OpeningBalanceMaterials");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<OpeningBalanceMaterials>("Inventory.DAL.FK_OpeningBalanceMaterials_OpeningBalance", "OpeningBalanceMaterials", value);
                }
            }
        }
    }
}
