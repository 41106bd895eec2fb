/*
 * Maps the LaborLevel entity for an Entity Framework ObjectContext. Each scalar setter reports the
 * change to the change tracker before and after it writes the field. The LaborJob and
 * LaborJobReference properties both resolve the same FK_LaborLevel_LaborJob reference through the
 * relationship manager, so setting either one changes a single shared link. Instances come from
 * CreateLaborLevel or from query results.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using GlobalResource;

namespace Inventory.DAL
{
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "Inventory.DAL", Name = "LaborLevel")]
    public class LaborLevel : EntityObject
    {
        /// <summary>
        /// Sets only the key. Code, Name and IsDirect stay null, which their setters allow.
        /// </summary>
        public static LaborLevel CreateLaborLevel(int id)
        {
            var laborLevel = new LaborLevel { ID = id };
            return laborLevel;
        }

        private int _ID;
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
                // Changing must be reported before the write so the tracker can record the old
                // value, and Changed after it marks the property modified. Every setter below
                // keeps this order.
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
            }
        }

        private string _Code;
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
                // Passing true to SetValidValue lets Code be null. Name and IsDirect also accept
                // null.
                _Code = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Code");
            }
        }

        private string _Name;
        [EdmScalarProperty]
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
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }

        private Nullable<bool> _IsDirect;
        [EdmScalarProperty]
        [DataMember]
        public Nullable<bool> IsDirect
        {
            get
            {
                return _IsDirect;
            }
            set
            {
                ReportPropertyChanging("IsDirect");
                _IsDirect = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsDirect");
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_LaborLevel_LaborJob", "LaborJob")]
        public LaborJob LaborJob
        {
            get
            {
                // Returns null when no LaborJob is attached or the reference has not been loaded.
                // Assigning here replaces the link in the same EntityReference that
                // LaborJobReference returns.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LaborJob>("Inventory.DAL.FK_LaborLevel_LaborJob", "LaborJob").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LaborJob>("Inventory.DAL.FK_LaborLevel_LaborJob", "LaborJob").Value = value;
            }
        }

        [DataMember]
        [System.ComponentModel.Browsable(false)]
        public EntityReference<LaborJob> LaborJobReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LaborJob>("Inventory.DAL.FK_LaborLevel_LaborJob", "LaborJob");
            }
            set
            {
                // A null assignment is ignored and leaves the existing reference in place. A
                // non-null reference is registered with the relationship manager as this end of
                // FK_LaborLevel_LaborJob.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LaborJob>("Inventory.DAL.FK_LaborLevel_LaborJob", "LaborJob", value);
                }
            }
        }
    }
}
