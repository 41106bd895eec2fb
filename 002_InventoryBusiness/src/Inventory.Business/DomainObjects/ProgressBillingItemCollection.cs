/*
 * Groups progress billing items with a description and a percentage, and reads the payment term
 * from the first item.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Inventory.Business.DomainObjects
{
    public class ProgressBillingItemCollection
    {
        #region Fields
        private string description;
        private decimal percentage;
        private List<ProgressBillingItem> progressBillingItems;
        #endregion

        #region Properties

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public decimal Percentage
        {
            get { return percentage; }
            set { percentage = value; }
        }

        /// <summary>
        /// Returns the first item's PaymentTermID, or 0 when the list is empty. It needs the list
        /// to be non-null, which the constructor ensures unless a caller later sets it to null.
        /// </summary>
        public int TermId { //With logic
            get {
                if (ProgressBillingItems.Count < 1)
                    return 0;
                return ProgressBillingItems[0].PaymentTermID;
            }
        }

        public List<ProgressBillingItem> ProgressBillingItems
        {
            get { return progressBillingItems; }
            set { progressBillingItems = value; }
        }


        #endregion

        #region Constructors

        public ProgressBillingItemCollection()
        {

            // Starts with an empty list, so TermId returns 0 until items are added.
            ProgressBillingItems = new List<ProgressBillingItem>();

        }

        #endregion
    }
}
