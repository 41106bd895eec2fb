/*
 * Holds a purchase request in the business layer: its header fields, its project warehouse, its
 * lines and the lines marked for deletion, with status, state and workflow flags. A new instance
 * starts in the Initialized state with both line lists empty.
 */
using System;
using System.Collections.Generic;

namespace Inventory.Business.DomainObjects
{
    public class PurchaseRequest
    {
        /// <summary>
        /// Both line lists start non-null, so callers can add to them without a check. HistoryLines
        /// is not set here and stays null until assigned.
        /// </summary>
        public PurchaseRequest()
        {
            PurchaseRequestLine = new List<PurchaseRequestLine>();
            PurchaseRequestLineMarkedAsDeleted = new List<PurchaseRequestLine>();
            State = PurchaseRequestState.Initialized;
        }

        /// <summary>
        /// BusinessService.GetStatistics treats an ID of 0 or less as a request that is not yet
        /// stored. For such a request it skips the ordered quantity and counts all earlier requests
        /// of the project warehouse.
        /// </summary>
        public int ID { get; set; }
        public string PurchaseRequestNumber { get; set; }
        public string Description { get; set; }
        public string Comment { get; set; }
        public DateTime DatePlaced { get; set; }
        public DateTime CommitDate { get; set; }
        public int ProjectWarehouseId { get; set; }
        public int TempProjectID { get; set; }
        public int TempWarehouseID { get; set; }
        public string ProjectName { get; set; }
        public string WarehouseName { get; set; }
        public PurchaseRequestStatus PurchaseRequestStatus { get; set; }
        public PurchaseRequestState State { get; set; }
        public List<PurchaseRequestLine> PurchaseRequestLine { get; set; }
        public List<PurchaseRequestLine> PurchaseRequestLineMarkedAsDeleted { get; set; }
        public List<Inventory.DAL.PurchaseRequestHistory> HistoryLines { get; set; }
        public bool IsAllQuantitiesHasBeenOrdered { get; set; }
        public bool WorkflowCreateCenteralPO { get; set; }
        public bool WorkflowCreateOnSitePO { get; set; }
    }
}
