/*
 * Defines an entity for a movement from a source area to a destination area within a warehouse,
 * tracked by an Entity Framework object context. Scalar properties report every change to the
 * change tracker. Source area, destination area, status and warehouse are single references and
 * the moved items are a collection, all reached through the relationship manager by association
 * name. The nested Metadata class feeds Dynamic Data: it hides the key, items and code columns,
 * labels the other columns from localized resources, and sets which columns can be filtered and in
 * what order they appear.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using DynamicDataHelpers;
using GlobalResource;

namespace Inventory.DAL
{
    /// <summary>
    /// Hidden from automatic table scaffolding. Where another entity references a movement, its
    /// Code is shown as the display text, and the table title comes from a localized resource.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "Inventory.DAL", Name = "AreaMovement")]
    [ScaffoldTable(false)]
    [MetadataType(typeof(Metadata))]
    [DisplayColumn("Code")]
    [LocalizedDisplayName(typeof(MovingBetweenAreas), "Title")]
    public class AreaMovement : EntityObject
    {
        /// <summary>
        /// Create a new AreaMovement object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="date">Initial value of the Date property.</param>
        public static AreaMovement CreateAreaMovement(global::System.Int32 id, global::System.DateTime date)
        {
            // Sets only the key and the non-nullable Date; Code, SubmitDate and all relationships
            // stay unset.
            AreaMovement areaMovement = new AreaMovement();
            areaMovement.Id = id;
            areaMovement.Date = date;
            return areaMovement;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Each setter reports before and after the write so the object context can track
                // the original and current values.
                ReportPropertyChanging("Id");
                _Id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Id");
            }
        }
        private global::System.Int32 _Id;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.String Code
        {
            get
            {
                return _Code;
            }
            set
            {
                ReportPropertyChanging("Code");
                // Passing true allows a null Code.
                _Code = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Code");
            }
        }
        private global::System.String _Code;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable = false)]
        [DataMember()]
        public global::System.DateTime Date
        {
            get
            {
                return _Date;
            }
            set
            {
                ReportPropertyChanging("Date");
                // Date cannot be null, so it keeps DateTime.MinValue if it is never set.
                _Date = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Date");
            }
        }
        private global::System.DateTime _Date;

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
                // Nullable, so unlike Date it can stay empty.
                _SubmitDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SubmitDate");
            }
        }
        private Nullable<global::System.DateTime> _SubmitDate;

        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_AreaMovement_DestinationArea", "Area")]
        public Area DestinationArea
        {
            get
            {
                // DestinationArea and SourceArea both use the target role name Area, and only the
                // association name tells them apart, so swapping those strings would swap the two
                // ends.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Area>("Inventory.DAL.FK_AreaMovement_DestinationArea", "Area").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Area>("Inventory.DAL.FK_AreaMovement_DestinationArea", "Area").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Area> DestinationAreaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Area>("Inventory.DAL.FK_AreaMovement_DestinationArea", "Area");
            }
            set
            {
                // A null assignment is ignored and keeps the existing reference object; the other
                // reference setters behave the same way.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Area>("Inventory.DAL.FK_AreaMovement_DestinationArea", "Area", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_AreaMovement_SourceArea", "Area")]
        public Area SourceArea
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Area>("Inventory.DAL.FK_AreaMovement_SourceArea", "Area").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Area>("Inventory.DAL.FK_AreaMovement_SourceArea", "Area").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Area> SourceAreaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Area>("Inventory.DAL.FK_AreaMovement_SourceArea", "Area");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Area>("Inventory.DAL.FK_AreaMovement_SourceArea", "Area", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_AreaMovement_Status", "AreaMovementStatus")]
        public AreaMovementStatus AreaMovementStatus
        {
            get
            {
                // Returns null when no status is set or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AreaMovementStatus>("Inventory.DAL.FK_AreaMovement_Status", "AreaMovementStatus").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AreaMovementStatus>("Inventory.DAL.FK_AreaMovement_Status", "AreaMovementStatus").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<AreaMovementStatus> AreaMovementStatusReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AreaMovementStatus>("Inventory.DAL.FK_AreaMovement_Status", "AreaMovementStatus");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<AreaMovementStatus>("Inventory.DAL.FK_AreaMovement_Status", "AreaMovementStatus", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_AreaMovement_Warehouse", "Warehouse")]
        public Warehouse Warehouse
        {
            get
            {
                // Resolves the owning warehouse through its own association, separate from either
                // area.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Inventory.DAL.FK_AreaMovement_Warehouse", "Warehouse").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Inventory.DAL.FK_AreaMovement_Warehouse", "Warehouse").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Warehouse> WarehouseReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Inventory.DAL.FK_AreaMovement_Warehouse", "Warehouse");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Warehouse>("Inventory.DAL.FK_AreaMovement_Warehouse", "Warehouse", value);
                }
            }
        }

        [XmlIgnore]
        [DataMember()]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_AreaMovementItems_AreaMovement", "AreaMovementItems")]
        public EntityCollection<AreaMovementItems> AreaMovementItems
        {
            get
            {
                // Items moved in this movement; the Metadata class hides this collection from
                // generated pages.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AreaMovementItems>("Inventory.DAL.FK_AreaMovementItems_AreaMovement", "AreaMovementItems");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AreaMovementItems>("Inventory.DAL.FK_AreaMovementItems_AreaMovement", "AreaMovementItems", value);
                }
            }
        }



        /// <summary>
        /// Properties are matched to entity properties by name; their Object types are not used.
        /// </summary>
        public class Metadata
        {
            /// <summary>
            /// The key is not shown on generated pages.
            /// </summary>
            [ScaffoldColumn(false)]
            public Object Id { get; set; }

            /// <summary>
            /// The item collection is not shown as a column.
            /// </summary>
            [ScaffoldColumn(false)]
            public Object AreaMovementItems { get; set; }

            /// <summary>
            /// Code is hidden as a column even though it is the display text used when other
            /// entities reference a movement.
            /// </summary>
            [ScaffoldColumn(false)]
            [LocalizedDisplayName(typeof(MovingBetweenAreas), "Code")]
            public Object Code { get; set; }

            /// <summary>
            /// Only the label is set here, so the warehouse column keeps the default display and
            /// filter.
            /// </summary>
            [LocalizedDisplayName(typeof(MovingBetweenAreas), "WareHouse")]
            public Object Warehouse { get; set; }


            /// <summary>
            /// Uses the NumberList filter type and comes first in column order, with area values
            /// shown through the area resource.
            /// </summary>
            [FilterType(FilterTypes.NumberList)]
            [LocalizedDisplayValue(typeof(GlobalResource.Area))]
            [LocalizedDisplayName(typeof(MovingBetweenAreas), "FromArea")]
            [DisplayOrder(1)]
            public Object SourceArea { get; set; }

            /// <summary>
            /// Has no filter and comes second, right after the source area.
            /// </summary>
            [ScaffoldFilter(false)]
            [DisplayOrder(2)]
            [LocalizedDisplayValue(typeof(GlobalResource.Area))]
            [LocalizedDisplayName(typeof(MovingBetweenAreas), "ToArea")]
            public object DestinationArea { get; set; }


            /// <summary>
            /// Status values are shown through the shared status resource.
            /// </summary>
            [LocalizedDisplayName(typeof(MovingBetweenAreas), "AreaMovementStatus")]
            [LocalizedDisplayValue(typeof(StatusResource))]
            public Object AreaMovementStatus { get; set; }


            /// <summary>
            /// Filtered by a date range instead of a single value.
            /// </summary>
            [LocalizedDisplayName(typeof(MovingBetweenAreas), "Date")]
            [FilterType(FilterTypes.DateRange)]
            public Object Date { get; set; }

            /// <summary>
            /// SubmitDate is shown as a column but is not offered as a filter.
            /// </summary>
            [ScaffoldFilter(false)]
            public Object SubmitDate { get; set; }
      
        }
    }

}
