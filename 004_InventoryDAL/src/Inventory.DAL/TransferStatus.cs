/*
 * Defines the TransferStatus lookup entity: a key and a required Name, plus the collection of
 * transfers that point to it. It is the other end of Transfer.TransferStatus, and both sides use
 * the same relationship name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Inventory.DAL
{
    [Serializable]
    [EdmEntityType(NamespaceName = "Inventory.DAL", Name = "TransferStatus")]
    [DataContract(IsReference = true)]
    [ScaffoldTable(false)]
    [DisplayColumn("Name", "Name")]
    public class TransferStatus : EntityObject
    {
        /// <summary>
        /// Sets the two required scalars; the Transfer collection starts empty.
        /// </summary>
        public static TransferStatus CreateTransferStatus(int id, string name)
        {
            return new TransferStatus
            {
                ID = id,
                Name = name
            };
        }

        private int _ID;
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public int ID
        {
            get { return _ID; }
            set
            {
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
            }
        }

        private string _Name;
        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public string Name
        {
            get { return _Name; }
            set
            {
                ReportPropertyChanging("Name");
                // The false flag makes SetValidValue reject a null name.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Inverse of Transfer.TransferStatus through FK_Transfer_TransferStatus. A null assignment
        /// is ignored, so the collection is never replaced with nothing.
        /// </summary>
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_Transfer_TransferStatus", "Transfer")]
        [SoapIgnore]
        [DataMember]
        [XmlIgnore]
        public EntityCollection<Transfer> Transfer
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Transfer>("Inventory.DAL.FK_Transfer_TransferStatus", "Transfer");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Transfer>("Inventory.DAL.FK_Transfer_TransferStatus", "Transfer", value);
                }
            }
        }
    }
}
