/*
 * Maps a Division entity for an Entity Framework ObjectContext. It holds an integer key, optional
 * Code and Name strings, and the LaborJob entities joined to it through FK_LaborJob_Division. Each
 * scalar setter runs the partial Changing hook, reports the change, validates with SetValidValue,
 * reports again and then runs the Changed hook. The LaborJob collection lives in the
 * RelationshipManager.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Inventory.DAL
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="Division")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Division : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Division object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static Division CreateDivision(global::System.Int32 id)
        {
            // Only the key is required; Code and Name are nullable and start as null.
            Division division = new Division();
            division.ID = id;
            return division;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                this.OnIDChanging(value);
                this.ReportPropertyChanging("ID");
                // The key value passes through unchanged, and reporting it lets the tracker
                // identify this division within a context.
                _ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ID");
                this.OnIDChanged();
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String Code
        {
            get
            {
                return _Code;
            }
            set
            {
                this.OnCodeChanging(value);
                this.ReportPropertyChanging("Code");
                // The true argument allows null, so Code can be cleared and no ConstraintException
                // is raised for it.
                _Code = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Code");
                this.OnCodeChanged();
            }
        }
        private global::System.String _Code;
        partial void OnCodeChanging(global::System.String value);
        partial void OnCodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.OnNameChanging(value);
                this.ReportPropertyChanging("Name");
                // Name follows the same rule as Code and accepts null, unlike DeliveryTerms.Name,
                // which rejects it.
                _Name = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
                this.OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_LaborJob_Division", "LaborJob")]
        public EntityCollection<LaborJob> LaborJob
        {
            get
            {
                // Returns the LaborJob collection for this division, creating an empty one if none
                // exists. Changes to it alter which division each job references.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LaborJob>("Inventory.DAL.FK_LaborJob_Division", "LaborJob");
            }
            set
            {
                // A null collection is ignored. A non-null one is installed only through
                // InitializeRelatedCollection, which serves graph restoration such as DataContract
                // deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LaborJob>("Inventory.DAL.FK_LaborJob_Division", "LaborJob", value);
                }
            }
        }

        #endregion
    }
}
