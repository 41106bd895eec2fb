/*
 * Maps one material line of an opening balance. It is a row keyed jointly by OBID and MaterialID
 * that stores an inventory quantity, an on-site quantity, a cost and a total. All six scalars are
 * non-nullable ints or decimals, so the factory takes a value for each. Material and
 * OpeningBalance are reached through the relationship manager. Each has a property returning the
 * related entity and an EntityReference property over the same shared reference. Cost and Total
 * are stored as given, and nothing here derives one from the other or from the quantities.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Inventory.DAL
{
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "Inventory.DAL", Name = "OpeningBalanceMaterials")]
    public class OpeningBalanceMaterials : EntityObject
    {
        /// <summary>
        /// Fills every non-nullable column. The navigation properties are left unset, so the caller
        /// links the Material and OpeningBalance.
        /// </summary>
        public static OpeningBalanceMaterials CreateOpeningBalanceMaterials(int oBID, int materialID, decimal inventoryQuantity, decimal onSiteQuantity, decimal cost, decimal total)
        {
            var openingBalanceMaterials = new OpeningBalanceMaterials
            {
                OBID = oBID,
                MaterialID = materialID,
                InventoryQuantity = inventoryQuantity,
                OnSiteQuantity = onSiteQuantity,
                Cost = cost,
                Total = total
            };
            return openingBalanceMaterials;
        }

        private int _OBID;
        /// <summary>
        /// OBID and MaterialID together form the entity key. The same pair identifies the same row,
        /// so a material can appear only once per opening balance.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public int OBID
        {
            get
            {
                return _OBID;
            }
            set
            {
                // Notifying before and after the write lets the change tracker record the original
                // value. The Entity Framework rejects a change to a key property on an entity it
                // is already tracking.
                ReportPropertyChanging("OBID");
                _OBID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OBID");
            }
        }

        private int _MaterialID;
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public int MaterialID
        {
            get
            {
                return _MaterialID;
            }
            set
            {
                ReportPropertyChanging("MaterialID");
                _MaterialID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MaterialID");
            }
        }

        private decimal _InventoryQuantity;
        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public decimal InventoryQuantity
        {
            get
            {
                return _InventoryQuantity;
            }
            set
            {
                ReportPropertyChanging("InventoryQuantity");
                // SetValidValue returns decimal values unchanged and performs no range check, so
                // zero or negative quantities are accepted.
                _InventoryQuantity = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InventoryQuantity");
            }
        }

        private decimal _OnSiteQuantity;
        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public decimal OnSiteQuantity
        {
            get
            {
                return _OnSiteQuantity;
            }
            set
            {
                ReportPropertyChanging("OnSiteQuantity");
                _OnSiteQuantity = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OnSiteQuantity");
            }
        }

        private decimal _Cost;
        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public decimal Cost
        {
            get
            {
                return _Cost;
            }
            set
            {
                ReportPropertyChanging("Cost");
                _Cost = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Cost");
            }
        }

        private decimal _Total;
        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public decimal Total
        {
            get
            {
                return _Total;
            }
            set
            {
                ReportPropertyChanging("Total");
                // Total is written as given. It is not recomputed when Cost or a quantity changes.
                _Total = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Total");
            }
        }


        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_OpeningBalanceMaterials_Material", "Material")]
        public Material Material
        {
            get
            {
                // Value is null until the referenced Material is attached or loaded, for example
                // through MaterialReference.Load().
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_OpeningBalanceMaterials_Material", "Material").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_OpeningBalanceMaterials_Material", "Material").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<Material> MaterialReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_OpeningBalanceMaterials_Material", "Material");
            }
            set
            {
                // A null assignment is ignored so the existing reference survives. Otherwise the
                // given reference is registered with the relationship manager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Material>("Inventory.DAL.FK_OpeningBalanceMaterials_Material", "Material", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_OpeningBalanceMaterials_OpeningBalance", "OpeningBalance")]
        public OpeningBalance OpeningBalance
        {
            get
            {
                // Works the same way as Material, over the
                // FK_OpeningBalanceMaterials_OpeningBalance relationship. OpeningBalanceReference
                // below returns that same reference object.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OpeningBalance>("Inventory.DAL.FK_OpeningBalanceMaterials_OpeningBalance", "OpeningBalance").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OpeningBalance>("Inventory.DAL.FK_OpeningBalanceMaterials_OpeningBalance", "OpeningBalance").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<OpeningBalance> OpeningBalanceReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OpeningBalance>("Inventory.DAL.FK_OpeningBalanceMaterials_OpeningBalance", "OpeningBalance");
            }
            set
            {
                // As with MaterialReference, a null assignment leaves the current reference in
                // place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<OpeningBalance>("Inventory.DAL.FK_OpeningBalanceMaterials_OpeningBalance", "OpeningBalance", value);
                }
            }
        }
    }
}
