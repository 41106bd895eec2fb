/*
 * Holds optional criteria for listing purchase requests: project, warehouse, the parts of a
 * request number, a date range, a status and paging values. Every member is nullable, so null
 * marks a criterion as unused. The class stores values as given and checks no ranges or
 * combinations.
 */
using System;

namespace Inventory.Business.DomainObjects
{
    public class PurchaseRequestFiltrationOptions
    {
        private int? projectID;
        private int? warehouseID;
        /// <summary>
        /// The request number is kept as three separate string parts, so a caller can match on any
        /// one part alone.
        /// </summary>
        private string pRNumberProjectCode;
        private string pRNumberYearNumber;
        private string pRNumberSerial;
        /// <summary>
        /// The From and To dates are independent, and nothing here requires From to come before To.
        /// </summary>
        private DateTime? datePlacedFrom;
        private DateTime? datePlacedTo;
        private int? statusID;
        /// <summary>
        /// Page number and row count are stored without range checks, so zero or negative values
        /// pass through unchanged.
        /// </summary>
        private int? pageNumber;
        private int? numberOfRows;

        public int? ProjectId
        {
            get { return projectID; }
            set { projectID = value; }
        }

        public int? WarehouseId
        {
            get { return warehouseID; }
            set { warehouseID = value; }
        }

        public string PRNumberProjectCode
        {
            get { return pRNumberProjectCode; }
            set { pRNumberProjectCode = value; }
        }

        public string PRNumberYearNumber
        {
            get { return pRNumberYearNumber; }
            set { pRNumberYearNumber = value; }
        }

        public string PRNumberSerial
        {
            get { return pRNumberSerial; }
            set { pRNumberSerial = value; }
        }

        public DateTime? DatePlacedFrom
        {
            get { return datePlacedFrom; }
            set { datePlacedFrom = value; }
        }

        public DateTime? DatePlacedTo
        {
            get { return datePlacedTo; }
            set { datePlacedTo = value; }
        }

        public int? StatusID
        {
            get { return statusID; }
            set { statusID = value; }
        }

        public int? PageNumber
        {
            get { return pageNumber; }
            set { pageNumber = value; }
        }
        public int? NumberOfRows
        {
            get { return numberOfRows; }
            set { numberOfRows = value; }
        }
    }
}
