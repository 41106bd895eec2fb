/*
 * Maps the SupplierCategorization entity, a keyed row that links one Supplier to one
 * MaterialsSubCategory through FK_SupplierCategorization_Supplier and
 * FK_SupplierCategorization_MaterialsSubCategory. Besides ID it holds no scalar data. Each link
 * appears both as the related entity and as its EntityReference, and both are read from the
 * RelationshipManager by relationship and role name. Setting ID follows the usual sequence of
 * partial hooks around Entity Framework change reporting.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Web.DynamicData;
using System.Xml.Serialization;
namespace Inventory.DAL
{
    [Serializable()]
    [EdmEntityType(NamespaceName="Inventory.DAL", Name="SupplierCategorization")]
    [DataContract(IsReference=true)]
    public partial class SupplierCategorization: EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new SupplierCategorization object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static SupplierCategorization CreateSupplierCategorization(int id)
        {
            // Only the key is set; Supplier and MaterialsSubCategory are linked afterwards.
            SupplierCategorization supplierCategorization = new SupplierCategorization();
            supplierCategorization.ID = id;
            return supplierCategorization;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // OnIDChanging gets the new key before ReportPropertyChanging runs and before _ID
                // changes; OnIDChanged runs last.
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private int _ID;
        partial void OnIDChanging(int value);
        partial void OnIDChanged();

        #endregion
    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_SupplierCategorization_MaterialsSubCategory", "MaterialsSubCategory")]
        public MaterialsSubCategory MaterialsSubCategory
        {
            get
            {
                // Returns null when the subcategory has not been loaded or set, so reading it on a
                // queried row may need MaterialsSubCategoryReference.Load first.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MaterialsSubCategory>("Inventory.DAL.FK_SupplierCategorization_MaterialsSubCategory", "MaterialsSubCategory").Value;
            }
            // Assigning null through Value removes the link. Assigning an entity links it, and
            // when both ends are attached they are kept in step.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MaterialsSubCategory>("Inventory.DAL.FK_SupplierCategorization_MaterialsSubCategory", "MaterialsSubCategory").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<MaterialsSubCategory> MaterialsSubCategoryReference
        {
            get
            {
                // Returns the reference end for Load, IsLoaded or EntityKey, which lets a caller
                // link a subcategory by key alone.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MaterialsSubCategory>("Inventory.DAL.FK_SupplierCategorization_MaterialsSubCategory", "MaterialsSubCategory");
            }
            set
            {
                // Null assignments are skipped, so this setter cannot be used to clear the link.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MaterialsSubCategory>("Inventory.DAL.FK_SupplierCategorization_MaterialsSubCategory", "MaterialsSubCategory", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_SupplierCategorization_Supplier", "Supplier")]
        public Supplier Supplier
        {
            get
            {
                // Null until the Supplier is loaded or assigned; the setter below sets or clears
                // the link through the same reference end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Supplier>("Inventory.DAL.FK_SupplierCategorization_Supplier", "Supplier").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Supplier>("Inventory.DAL.FK_SupplierCategorization_Supplier", "Supplier").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<Supplier> SupplierReference
        {
            get
            {
                // Returns the same reference end as Supplier; it is hidden from designers by
                // Browsable(false) but still serialized as a DataMember.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Supplier>("Inventory.DAL.FK_SupplierCategorization_Supplier", "Supplier");
            }
            set
            {
                // Only a non-null reference is passed on to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Supplier>("Inventory.DAL.FK_SupplierCategorization_Supplier", "Supplier", value);
                }
            }
        }

        #endregion
    }
}
