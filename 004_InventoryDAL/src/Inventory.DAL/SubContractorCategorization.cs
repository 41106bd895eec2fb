/*
 * Maps the SubContractorCategorization entity, a keyed row that links one SubContractor to one
 * WorkingItemSubCategory through two separate relationships. It holds no scalar data beyond ID.
 * Each link is exposed twice, as the related object and as its EntityReference, and both read the
 * same reference end from the RelationshipManager, so a change made through one is visible through
 * the other.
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
    [EdmEntityType(NamespaceName="Inventory.DAL", Name="SubContractorCategorization")]
    [DataContract(IsReference=true)]
    public partial class SubContractorCategorization: EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new SubContractorCategorization object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static SubContractorCategorization CreateSubContractorCategorization(int id)
        {
            // Only the key is set; both links start empty.
            SubContractorCategorization subContractorCategorization = new SubContractorCategorization();
            subContractorCategorization.ID = id;
            return subContractorCategorization;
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
                // The ID setter follows the shared pattern of hook, ReportPropertyChanging,
                // SetValidValue, ReportPropertyChanged, and hook. Entity Framework refuses a key
                // change on an entity that is already attached and unchanged.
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
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_SubContractorCategorization_SubContractor", "SubContractor")]
        public SubContractor SubContractor
        {
            get
            {
                // Value is null when the SubContractor has not been loaded or set, so a query
                // result needs SubContractorReference.Load or an Include first.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SubContractor>("Inventory.DAL.FK_SubContractorCategorization_SubContractor", "SubContractor").Value;
            }
            // Assigning an entity through Value sets the relationship, and assigning null clears
            // it, unlike the Reference setter below.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SubContractor>("Inventory.DAL.FK_SubContractorCategorization_SubContractor", "SubContractor").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<SubContractor> SubContractorReference
        {
            get
            {
                // Returns the same reference end as the SubContractor property, exposed for Load,
                // IsLoaded and EntityKey; Browsable(false) keeps it out of designers and grids.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SubContractor>("Inventory.DAL.FK_SubContractorCategorization_SubContractor", "SubContractor");
            }
            set
            {
                // Null is ignored; a non-null reference is passed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SubContractor>("Inventory.DAL.FK_SubContractorCategorization_SubContractor", "SubContractor", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_SubContractorCategorization_WorkingItemSubCategory", "WorkingItemSubCategory")]
        public WorkingItemSubCategory WorkingItemSubCategory
        {
            get
            {
                // Works like SubContractor but over
                // FK_SubContractorCategorization_WorkingItemSubCategory, and is null until loaded
                // or assigned.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkingItemSubCategory>("Inventory.DAL.FK_SubContractorCategorization_WorkingItemSubCategory", "WorkingItemSubCategory").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkingItemSubCategory>("Inventory.DAL.FK_SubContractorCategorization_WorkingItemSubCategory", "WorkingItemSubCategory").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<WorkingItemSubCategory> WorkingItemSubCategoryReference
        {
            get
            {
                // Exposes the WorkingItemSubCategory end for Load, or for linking by EntityKey
                // without fetching the subcategory.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkingItemSubCategory>("Inventory.DAL.FK_SubContractorCategorization_WorkingItemSubCategory", "WorkingItemSubCategory");
            }
            set
            {
                // A null value leaves the reference unchanged.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WorkingItemSubCategory>("Inventory.DAL.FK_SubContractorCategorization_WorkingItemSubCategory", "WorkingItemSubCategory", value);
                }
            }
        }

        #endregion
    }
}
