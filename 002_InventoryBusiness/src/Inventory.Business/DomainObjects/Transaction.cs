/*
 * Transfer of material between a sending and a receiving warehouse and project, built on an
 * abstract Transaction base that adds no members. A transfer carries outgoing and incoming codes
 * and manual numbers, creation and receipt dates, a status and its list of TransferMaterialItem
 * lines.
 */
using System;
using System.Collections.Generic;

namespace Inventory.Business.DomainObjects
{
    [Serializable]
    public abstract class Transaction
    {
        /// <summary>
        /// Protected, so only derived types such as Transfer can call it.
        /// </summary>
        protected Transaction()
        { }

    }

    [Serializable]
    public class Transfer : Transaction
    {
        private int iD;
        private string title;
        /// <summary>
        /// InCode is nullable while OutCode is a plain int, so a transfer can carry an outgoing
        /// code with no incoming code; ReceivedDate is nullable in the same way.
        /// </summary>
        private Nullable<int> inCode;
        private string inFullCode;
        private int outCode;
        private string outFullCode;
        /// <summary>
        /// CreateDate is non-nullable and reads DateTime.MinValue until assigned.
        /// </summary>
        private DateTime createDate;
        private Nullable<DateTime> receivedDate;
        private string outManualNumber;
        private string inManualNumber;
        /// <summary>
        /// Warehouse and project fields are plain ints with 0 as the unset value, and nothing here
        /// checks that the sending and receiving sides differ.
        /// </summary>
        private int recievingWarehouse;
        private int sendingWarehouse;
        private TransferStatus status;
        private List<TransferMaterialItem> items;
        private int fromProjectId;
        private int toProjectId;

        public Transfer()
        {
            // Starts with an empty list so callers can add lines at once; the Items setter can
            // still replace it with null.
            Items = new List<TransferMaterialItem>();
        }

        public int Id
        {
            get { return iD; }
            set { iD = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public Nullable<int> InCode
        {
            get { return inCode; }
            set { inCode = value; }
        }

        public string InFullCode
        {
            get { return inFullCode; }
            set { inFullCode = value; }
        }

        public int OutCode
        {
            get { return outCode; }
            set { outCode = value; }
        }

        public string OutFullCode
        {
            get { return outFullCode; }
            set { outFullCode = value; }
        }

        public DateTime CreateDate
        {
            get { return createDate; }
            set { createDate = value; }
        }

        public Nullable<DateTime> ReceivedDate
        {
            get { return receivedDate; }
            set { receivedDate = value; }
        }

        public string OutManualNumber
        {
            get { return outManualNumber; }
            set { outManualNumber = value; }
        }

        public string InManualNumber
        {
            get { return inManualNumber; }
            set { inManualNumber = value; }
        }

        public int RecievingWarehouse
        {
            get { return recievingWarehouse; }
            set { recievingWarehouse = value; }
        }

        public int SendingWarehouse
        {
            get { return sendingWarehouse; }
            set { sendingWarehouse = value; }
        }

        public TransferStatus Status
        {
            get { return status; }
            set { status = value; }
        }

        public List<TransferMaterialItem> Items
        {
            get { return items; }
            set { items = value; }
        }

        public int FromProjectId
        {
            get { return fromProjectId; }
            set { fromProjectId = value; }
        }

        public int ToProjectId
        {
            get { return toProjectId; }
            set { toProjectId = value; }
        }
    }
}
