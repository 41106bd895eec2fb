/*
 * Defines an Entity Framework entity for a storage area with an integer key, a required name and a
 * required code. Five collections of related records hang off it and are reached through the
 * object context's relationship manager. Each scalar setter reports the change before and after
 * storing the value so the tracking context can record it. The factory method fills all three
 * required fields at once. Dynamic Data reads the class attributes and the nested metadata class
 * to decide the display text, the localized labels and which members to scaffold.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using DynamicDataHelpers;
using GlobalResource;

namespace Inventory.DAL
{
    /// <summary>
    /// Dynamic Data shows an area by its Code wherever it appears as a related value and keeps the
    /// area table itself out of scaffolding. Member attributes come from the nested Metadata class.
    /// </summary>
    [DisplayColumn("Code")]
    [ScaffoldTable(false)]
    [MetadataType(typeof(Area.Metadata))]
    [LocalizedDisplayName(typeof(GlobalResource.Area), "Title")]
    [EdmEntityType(NamespaceName = "Inventory.DAL", Name = "Area")]
    [DataContract(IsReference = true)]
    [Serializable]
    public class Area : EntityObject
    {

        #region Factory Method

        /// <summary>
        /// Create a new Area object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="code">Initial value of the Code property.</param>
        public static Area CreateArea(int id, global::System.String name, global::System.String code)
        {
            // The factory sets the key and both non-nullable strings, so an area made here already
            // meets the model's non-null rule for Name and Code.
            Area area = new Area();
            area.ID = id;
            area.Name = name;
            area.Code = code;
            return area;
        }
        #endregion

        #region Primitive Properties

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
                // The changing call must come before the assignment and the changed call after it.
                // This lets the tracking context mark the property modified and include it in the
                // next save.
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
            }
        }
        private int _ID;

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // Passing false marks the value as non-nullable, so assigning null throws instead
                // of storing it; an empty string is still accepted.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private string _Name;

        [EdmScalarProperty(IsNullable = false)]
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
                // Code follows the same rule as Name: null is rejected.
                _Code = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Code");
            }
        }
        private string _Code;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// The getter asks the relationship manager for the collection instead of reading a field.
        /// XML and SOAP serialization skip it, while data-contract serialization keeps it.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_AdjustmentMaterial_Area", "AdjustmentMaterial")]
        public EntityCollection<AdjustmentMaterial> AdjustmentMaterial
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AdjustmentMaterial>("Inventory.DAL.FK_AdjustmentMaterial_Area", "AdjustmentMaterial");
            }
            set
            {
                // A null value is ignored and the current collection stays in place; a non-null
                // one is attached as this end of the relationship.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AdjustmentMaterial>("Inventory.DAL.FK_AdjustmentMaterial_Area", "AdjustmentMaterial", value);
                }
            }
        }

        /// <summary>
        /// Holds the movements whose destination is this area, through the destination-area foreign
        /// key. AreaMovement2 holds those whose source is this area, so a movement between two
        /// areas appears in one collection of each area.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_AreaMovement_DestinationArea", "AreaMovement")]
        public EntityCollection<AreaMovement> AreaMovement1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AreaMovement>("Inventory.DAL.FK_AreaMovement_DestinationArea", "AreaMovement");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AreaMovement>("Inventory.DAL.FK_AreaMovement_DestinationArea", "AreaMovement", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_AreaMovement_SourceArea", "AreaMovement")]
        public EntityCollection<AreaMovement> AreaMovement2
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AreaMovement>("Inventory.DAL.FK_AreaMovement_SourceArea", "AreaMovement");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AreaMovement>("Inventory.DAL.FK_AreaMovement_SourceArea", "AreaMovement", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_PhysicalInventoryMaterial_Area", "PhysicalInventoryMaterial")]
        public EntityCollection<PhysicalInventoryMaterial> PhysicalInventoryMaterial
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PhysicalInventoryMaterial>("Inventory.DAL.FK_PhysicalInventoryMaterial_Area", "PhysicalInventoryMaterial");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PhysicalInventoryMaterial>("Inventory.DAL.FK_PhysicalInventoryMaterial_Area", "PhysicalInventoryMaterial", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_PORecievingMaterial_Area", "PORecievingMaterial")]
        public EntityCollection<PORecievingMaterial> PORecievingMaterial
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PORecievingMaterial>("Inventory.DAL.FK_PORecievingMaterial_Area", "PORecievingMaterial");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PORecievingMaterial>("Inventory.DAL.FK_PORecievingMaterial_Area", "PORecievingMaterial", value);
                }
            }
        }

        #endregion

        #region Meta Data Class
        /// <summary>
        /// Only the attributes on these members matter here. Dynamic Data matches them to the
        /// entity's properties by name, so the declared types are not used.
        /// </summary>
        public class Metadata
        {
            /// <summary>
            /// Hides the key from scaffolded forms and lists.
            /// </summary>
            [ScaffoldColumn(false)]
            public int ID { get; set; }

            [LocalizedDisplayName(typeof(GlobalResource.Area), "Name")]
            public int Name { get; set; }
            
            [LocalizedDisplayValue(typeof(GlobalResource.Area))]
            [LocalizedDisplayName(typeof(GlobalResource.Area), "Code")]
            public int Code { get; set; }
            
        }
        #endregion
    }
}
