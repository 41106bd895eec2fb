/*
 * Maps one PhysicalInventoryMaterial entity for the Entity Framework ObjectContext model. It holds
 * three integer key columns, two required decimal quantities, and references to one Area, one
 * Material and one PhysicalInventory. Each scalar setter wraps its field write in
 * ReportPropertyChanging and ReportPropertyChanged, so the object state manager records the old
 * value and marks the column modified for SaveChanges. Navigation properties keep no fields of
 * their own; they read and write through the RelationshipManager by relationship and role name, so
 * those strings must match the EDM model as written. The factory fills every non-nullable column
 * in one call.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Inventory.DAL
{
    /// <summary>
    /// IsReference=true makes DataContractSerializer write each instance once and refer back to it
    /// afterward, so graphs that loop back to this entity through its related entities serialize
    /// without recursing forever.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="PhysicalInventoryMaterial")]
    public class PhysicalInventoryMaterial : EntityObject
    {
        /// <summary>
        /// Sets exactly the five non-nullable properties and leaves all three relationships unset;
        /// the new object is not attached to any context. For example, (3, 17, 5, 10m, 12m) gives
        /// the key (PhInvID 3, MaterialID 17, AreaID 5), and a second object with the same triple
        /// cannot be attached to the same context alongside it.
        /// </summary>
        public static PhysicalInventoryMaterial CreatePhysicalInventoryMaterial(int phInvID, int materialID, int areaID, decimal countedQuantity, decimal expectedQuantity)
        {
            PhysicalInventoryMaterial physicalInventoryMaterial = new PhysicalInventoryMaterial();
            physicalInventoryMaterial.PhInvID = phInvID;
            physicalInventoryMaterial.MaterialID = materialID;
            physicalInventoryMaterial.AreaID = areaID;
            physicalInventoryMaterial.CountedQuantity = countedQuantity;
            physicalInventoryMaterial.ExpectedQuantity = expectedQuantity;
            return physicalInventoryMaterial;
        }

        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int PhInvID
        {
            get
            {
                return _PhInvID;
            }
            set
            {
                // Changing must be reported before the field is written so the state manager can
                // capture the original value. Because PhInvID is part of the key, the change is
                // rejected once the entity is tracked in any state other than Added.
                this.ReportPropertyChanging("PhInvID");
                // For an int, SetValidValue passes the value through unchanged.
                _PhInvID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PhInvID");
            }
        }
        private int _PhInvID;

        /// <summary>
        /// Second key column; the entity key is the combination (PhInvID, MaterialID, AreaID), so a
        /// given MaterialID can appear only once for each pair of PhInvID and AreaID.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int MaterialID
        {
            get
            {
                return _MaterialID;
            }
            set
            {
                this.ReportPropertyChanging("MaterialID");
                _MaterialID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MaterialID");
            }
        }
        private int _MaterialID;

        /// <summary>
        /// Third key column; it follows the same change-tracking and key-change rule as PhInvID.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int AreaID
        {
            get
            {
                return _AreaID;
            }
            set
            {
                this.ReportPropertyChanging("AreaID");
                _AreaID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AreaID");
            }
        }
        private int _AreaID;

        /// <summary>
        /// Required column (IsNullable=false), so it is a plain decimal that reads 0 on a new
        /// object until it is set.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(IsNullable=false)]
        public decimal CountedQuantity
        {
            get
            {
                return _CountedQuantity;
            }
            set
            {
                this.ReportPropertyChanging("CountedQuantity");
                _CountedQuantity = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CountedQuantity");
            }
        }
        private decimal _CountedQuantity;

        /// <summary>
        /// Also required, and set independently of CountedQuantity; neither setter checks sign or
        /// range.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(IsNullable=false)]
        public decimal ExpectedQuantity
        {
            get
            {
                return _ExpectedQuantity;
            }
            set
            {
                this.ReportPropertyChanging("ExpectedQuantity");
                _ExpectedQuantity = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ExpectedQuantity");
            }
        }
        private decimal _ExpectedQuantity;

        /// <summary>
        /// XmlIgnore and SoapIgnore keep XmlSerializer and SOAP formatting from following this
        /// relationship, while DataMember still includes it in data-contract serialization.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PhysicalInventoryMaterial_Area", "Area")]
        public Area Area
        {
            get
            {
                // Reads the Value of the EntityReference held by the relationship manager; it is
                // null when no Area is currently related to this object.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Area>("Inventory.DAL.FK_PhysicalInventoryMaterial_Area", "Area").Value;
            }
            // Assigning replaces the related Area; assigning null removes the relationship, not
            // the Area itself.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Area>("Inventory.DAL.FK_PhysicalInventoryMaterial_Area", "Area").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself so callers can load or inspect it;
        /// BrowsableAttribute(false) hides it from designers and property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Area> AreaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Area>("Inventory.DAL.FK_PhysicalInventoryMaterial_Area", "Area");
            }
            set
            {
                // A null assignment is silently ignored, so the existing reference stays in place;
                // a non-null value is installed as this end of the relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Area>("Inventory.DAL.FK_PhysicalInventoryMaterial_Area", "Area", value);
                }
            }
        }

        /// <summary>
        /// Same pattern as Area, applied to the Material end of its own relationship.
        /// </summary>
        [SoapIgnore()]
        [DataMember()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PhysicalInventoryMaterial_Material", "Material")]
        public Material Material
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_PhysicalInventoryMaterial_Material", "Material").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_PhysicalInventoryMaterial_Material", "Material").Value = value;
            }
        }
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<Material> MaterialReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_PhysicalInventoryMaterial_Material", "Material");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Material>("Inventory.DAL.FK_PhysicalInventoryMaterial_Material", "Material", value);
                }
            }
        }

        /// <summary>
        /// Links the row to its parent PhysicalInventory. GetRelatedReference takes the fully
        /// qualified relationship name, with the namespace prefixed, while the attribute lists
        /// namespace and name separately.
        /// </summary>
        [SoapIgnore()]
        [DataMember()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PhysicalInventoryMaterial_PhysicalInventory", "PhysicalInventory")]
        public PhysicalInventory PhysicalInventory
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PhysicalInventory>("Inventory.DAL.FK_PhysicalInventoryMaterial_PhysicalInventory", "PhysicalInventory").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PhysicalInventory>("Inventory.DAL.FK_PhysicalInventoryMaterial_PhysicalInventory", "PhysicalInventory").Value = value;
            }
        }
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<PhysicalInventory> PhysicalInventoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PhysicalInventory>("Inventory.DAL.FK_PhysicalInventoryMaterial_PhysicalInventory", "PhysicalInventory");
            }
            set
            {
                // Same null-skipping rule as AreaReference and MaterialReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PhysicalInventory>("Inventory.DAL.FK_PhysicalInventoryMaterial_PhysicalInventory", "PhysicalInventory", value);
                }
            }
        }
    }
}
