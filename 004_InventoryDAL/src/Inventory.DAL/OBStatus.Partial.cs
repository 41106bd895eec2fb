/*
 * Defines the opening-balance status lookup entity for Entity Framework: a key, a required status
 * text, and the collection of opening balances that point to it. Each scalar setter reports the
 * change to the object context around the write. The collection is resolved through the
 * relationship manager by the same association name that OpeningBalance.OBStatus uses, so both
 * sides describe one link.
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
    [Serializable]
    [DataContract(IsReference = true)]
    [DisplayColumn("Status", "Status")]
    [ScaffoldTable(false)]
    [EdmEntityType(NamespaceName = "Inventory.DAL", Name = "OBStatus")]
    public partial class OBStatus : EntityObject
    {
        private int _ID;
        private string _Status;

        /// <summary>
        /// Builds a detached entity with both non-nullable members filled; the id given becomes the
        /// entity key once the entity is attached.
        /// </summary>
        public static OBStatus CreateOBStatus(int id, string status)
        {
            OBStatus obStatus = new OBStatus();
            obStatus.ID = id;
            obStatus.Status = status;
            return obStatus;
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
                // The changing and changed reports bracket the write so the context records the
                // edit; without them the context would not see the new value.
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
            }
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public string Status
        {
            get
            {
                return _Status;
            }
            set
            {
                ReportPropertyChanging("Status");
                // Passing false makes a null status throw instead of being stored, matching
                // IsNullable = false on the column mark.
                _Status = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Status");
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_OpeningBalance_OBStatus", "OpeningBalance")]
        public EntityCollection<OpeningBalance> OpeningBalance
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<OpeningBalance>("Inventory.DAL.FK_OpeningBalance_OBStatus", "OpeningBalance");
            }
            set
            {
                // A null value is ignored and leaves the current related collection in place.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<OpeningBalance>("Inventory.DAL.FK_OpeningBalance_OBStatus", "OpeningBalance", value);
                }
            }
        }
    }
}
