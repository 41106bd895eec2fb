/*
 * Maps the PurchaseOrderStatus lookup entity and adds helpers that fetch the open, partial, closed
 * and pending rows by name from a context the caller supplies. Each helper goes through GetStatus,
 * which compares names without regard to case and returns null when the table lacks that status.
 * The PurchaseOrder collection lists the orders linked through FK_PurchaseOrder_Status.
 */
using System;
using System.Linq;
using GlobalResource;
using DynamicDataHelpers;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Inventory.DAL
{
    [Serializable]
    [ScaffoldTable(false)]
    [DisplayColumn("Name", "Name")]
    [LocalizedDisplayName(typeof(InventoryResources), "PurchaseOrderStatus")]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "Inventory.DAL", Name = "PurchaseOrderStatus")]
    public class PurchaseOrderStatus : EntityObject
    {
        private int _Id;
        private string _Name;

        /// <summary>
        /// The caller's context is used, so the returned status is tracked there and can be
        /// assigned to a purchase order in that same context.
        /// </summary>
        public static PurchaseOrderStatus OpenStatus(InventoryEntities context)
        {
            return GetStatus(context, "open");
        }

        public static PurchaseOrderStatus ParialStatus(InventoryEntities context)
        {
            return GetStatus(context, "partial");
        }

        public static PurchaseOrderStatus ClosedStatus(InventoryEntities context)
        {
            return GetStatus(context, "closed");
        }

        public static PurchaseOrderStatus PendingStatus(InventoryEntities context)
        {
            return GetStatus(context, "pending");
        }

        /// <summary>
        /// Both sides are lowered, so a stored "Open" or "OPEN" matches "open"; if several case
        /// variants are stored, FirstOrDefault takes whichever the query returns first, and no
        /// match gives null.
        /// </summary>
        private static PurchaseOrderStatus GetStatus(InventoryEntities context, string statusName)
        {
            return context.PurchaseOrderStatus.Where(pos => (pos.Name.ToLower() == statusName.ToLower())).FirstOrDefault();
        }

        /// <summary>
        /// Fills the key and the non-nullable Name.
        /// </summary>
        public static PurchaseOrderStatus CreatePurchaseOrderStatus(int id, string name)
        {
            PurchaseOrderStatus purchaseOrderStatus = new PurchaseOrderStatus();
            purchaseOrderStatus.Id = id;
            purchaseOrderStatus.Name = name;
            return purchaseOrderStatus;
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
                // Id is the entity key; the change notifications around it let the context track
                // the new value.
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
                // Passing false rejects a null Name, matching IsNullable = false on the property.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_PurchaseOrder_Status", "PurchaseOrder")]
        public EntityCollection<PurchaseOrder> PurchaseOrder
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PurchaseOrder>("Inventory.DAL.FK_PurchaseOrder_Status", "PurchaseOrder");
            }
            set
            {
                // A null collection is ignored, so the existing related orders stay as they are.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PurchaseOrder>("Inventory.DAL.FK_PurchaseOrder_Status", "PurchaseOrder", value);
                }
            }
        }
    }
}
