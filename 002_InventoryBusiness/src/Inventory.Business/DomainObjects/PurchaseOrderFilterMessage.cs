/*
 * Declares two FilterMessage subclasses with identical shapes: five write-only properties (start
 * and end dates, purchase-order status, supplier name, manual code) and an empty constructor.
 * Since the properties have no getters, callers can assign them but cannot read them back through
 * these types.
 */
using System;
using CommonObjects;

namespace Inventory.Business.DomainObjects
{
    public class PurchaseOrderFilterMessage : FilterMessage
    {

        public DateTime StartDate {
        set
            {
            }
        }

        public DateTime EndDate {
        set
            {
            }
        }


        public POStatus Status {
        set
            {
            }
        }


        public string SupplierName {
        set
            {
            }
        }

        public string ManualCode {
        set
            {
            }
        }

        public PurchaseOrderFilterMessage()
        {

        }



    }

    /// <summary>
    /// A member-for-member duplicate of PurchaseOrderFilterMessage; neither class derives from the
    /// other, so one cannot be passed where the other type is expected.
    /// </summary>
    public class CopyOfPurchaseOrderFilterMessage : FilterMessage
    {

        public DateTime StartDate {
        set
            {
            }
        }

        public DateTime EndDate {
        set
            {
            }
        }


        public POStatus Status {
        set
            {
            }
        }


        public string SupplierName {
        set
            {
            }
        }

        public string ManualCode {
        set
            {
            }
        }
        
        public CopyOfPurchaseOrderFilterMessage()
        {

        }

    }

}
