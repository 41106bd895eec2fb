/*
 * Carries optional contract search criteria, plus a page number and a row count. The criteria are
 * a project, status, subcontractor, contract numbers and a placement date range. They are
 * auto-properties with no defaults or checks, so every one starts null until set.
 */
using System;
using Inventory.Business.Services;

namespace Inventory.Business.DomainObjects
{
    public class ContractFilterationOptions
    {

        public int? ProjectID
        {
            get;
            set;
        }

        public int? StatusID
        {
            get;
            set;
        }

        public string ContractNo
        {
            get;
            set;
        }

        public string ContractNo1
        {
            get;
            set;
        }

        public string ContractNo2
        {
            get;
            set;
        }

        public int? SubContractorID
        {
            get;
            set;
        }

        public DateTime? DatePlacedFrom
        {
            get;
            set;
        }

        public DateTime? DatePlacedTo
        {
            get;
            set;
        }


        /// <summary>
        /// Nullable like the criteria; nothing here checks that it is positive.
        /// </summary>
        public int? PageNumber
        {
            get;
            set;
        }

        public int? NumberOfRows
        {
            get;
            set;
        }


    }
}
