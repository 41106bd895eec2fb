/*
 * Saves and loads purchase orders through the shared Context, giving each new order a yearly
 * sequence number under a process-wide mutex. For a new order, Save takes the lock, GenerateCode
 * stores the next number in the Code field, Save copies it onto the record, saves, and then
 * releases the lock. Commit just runs Save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CommonObjects;
using Inventory.Business.DomainObjects;
using System.Threading;


namespace Inventory.Business.API.Purchasing
{
    [Serializable]
    public class PurchaseOrder : BusinessManagerBase<Inventory.Business.DomainObjects.PurchaseOrder>
    {

        /// <summary>
        /// Static, so all instances in the process share one mutex, and a Mutex must be released on
        /// the thread that acquired it.
        /// </summary>
        static Mutex mutex = new Mutex();
        private int Code;

        public override void Save(Inventory.Business.DomainObjects.PurchaseOrder entity)
        {


             var po = entity.ToDALObject(Context);
             // Holding the lock through SaveChanges means the next caller's maximum already
             // includes this order's code.
             if (entity.Id == 0)
             {
                 Lock();
                 try
                 {
                     po.FullCode = GenerateCode();
                     po.Code = Code;
                     Context.SaveChanges();
                 }
                 finally
                 {
                     ReleaseLock();
                 }
             }
             else
                 Context.SaveChanges();
             entity.Id = po.Id;

        }

        public override void Commit(Inventory.Business.DomainObjects.PurchaseOrder entity)
        {
            Save(entity);
        }

        public override Inventory.Business.DomainObjects.PurchaseOrder GetById(int id)
        {
            DAL.PurchaseOrder po = Context.PurchaseOrder.Include("PurchaseOrderLine").Include("PurchaseRequest").Include("PurchaseOrderLine.Material.UOM").Include("ProjectWarehouse").Include("PurchaseOrderStatus").Include("PaymentTerms").FirstOrDefault(p => p.Id == id);
            // No matching order yields null rather than an exception.
            if (po == null)
                return null;
            var poDomainObject = po.ToDomainObject(Context);
            poDomainObject.PurchaseOrderLine = new List<PurchaseOrderLine>();
            poDomainObject.PurchaseOrderLine = po.PurchaseOrderLine.ToDomainObjects();
            return poDomainObject;
        }


        public List<PurchaseOrderLine> GetPurchaseOrderLineByPurchaseRequestLine(List<DAL.PurchaseRequestLine> entity)
        {
            return entity.ToPurchaseOrderLinesDomainObject(Context);
        }


        public void Lock()
        {
            mutex.WaitOne();
        }

        public string GenerateCode()
        {
            var year = DateTime.Now.Year.ToString();
            var context = new DAL.InventoryEntities();

            int maxCode;
            try
            {
                // Counts only visible orders created this year; with none, Max returns null and
                // numbering restarts at 1. A maximum of 41 gives Code 42, padded to 000042.
                maxCode = context.PurchaseOrder.Where(po => po.Visibility).Where(po => po.CreatedDate.Year == DateTime.Now.Year).Select(po => (int?)po.Code).Max() ?? 0;

                Code = maxCode + 1;
                // The empty string makes the two year digits join as text instead of adding as
                // char values.
                return DAL.DalService.GetFullCode(Code.ToString("000000"), year[2] + "" + year[3]);
            }
            catch (Exception exp) {
                LoggingService.Log(exp);
                throw; 
            }
        }
        public void ReleaseLock()
        {
            mutex.ReleaseMutex();
        }


    }
}
