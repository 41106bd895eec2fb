/*
 * Maps the PoReceivingStatus lookup entity, a required Name keyed by Id, and exposes the
 * PORecieving rows that point to each status through the FK_PORecieving_PoReceivingStatus
 * relationship.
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
    /// Dynamic Data hides the table from scaffolding and uses Name to display and sort statuses.
    /// </summary>
    [Serializable]
    [ScaffoldTable(false)]
    [DisplayColumn("Name", "Name")]
    [LocalizedDisplayName(typeof(InventoryResources), "PoReceivingStatus")]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "Inventory.DAL", Name = "PoReceivingStatus")]
    public class PoReceivingStatus : EntityObject
    {
        private int _Id;
        private string _Name;

        /// <summary>
        /// Sets both stored fields; name must not be null, because the Name setter rejects null.
        /// </summary>
        public static PoReceivingStatus CreatePoReceivingStatus(int id, string name)
        {
            PoReceivingStatus poReceivingStatus = new PoReceivingStatus();
            poReceivingStatus.Id = id;
            poReceivingStatus.Name = name;
            return poReceivingStatus;
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                ReportPropertyChanging("Id");
                // ReportPropertyChanging and ReportPropertyChanged bracket the assignment so the
                // change tracker records the old and new key.
                _Id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Id");
            }
        }

        [DataMember]
        [EdmScalarProperty(IsNullable = false)]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_PORecieving_PoReceivingStatus", "PORecieving")]
        public EntityCollection<PORecieving> PORecieving
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PORecieving>("Inventory.DAL.FK_PORecieving_PoReceivingStatus", "PORecieving");
            }
            set
            {
                // A null collection is skipped, so assigning null leaves the existing related set
                // in place.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PORecieving>("Inventory.DAL.FK_PORecieving_PoReceivingStatus", "PORecieving", value);
                }
            }
        }
    }
}
