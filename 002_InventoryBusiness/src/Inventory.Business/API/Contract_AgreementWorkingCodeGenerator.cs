/*
 * Hands out the next serial for a Contract_AgreementWorkingItem. It finds the item with the
 * highest ID, parses its Serial and adds one, or returns "1" when the table is empty. A static
 * Mutex is shared by all instances. GetNewCode takes it and still holds it after a successful
 * return. Commit or Rollback then releases it, so one of them must follow on the same thread.
 * GetNewCode releases it itself only when it throws.
 */
using Inventory.Business.Services;
using CommonObjects;
using System.Threading;
using Inventory.DAL;
using System.Linq;
namespace Inventory.Business.API
{
    public class Contract_AgreementWorkingCodeGenerator : ICommitable
    {
        private static Mutex contractWorkingItemLock = new Mutex();
        private bool isLocked = false;

        public string GetNewCode()
        {
            contractWorkingItemLock.WaitOne();
            isLocked = true;
            try
            {
                InventoryEntities entities = new InventoryEntities();
                // The newest row is chosen by ID, not by Serial. A Serial of "41" on that row
                // yields "42".
                var lastContractWorkingItem = entities.Contract_AgreementWorkingItem.OrderByDescending(i => i.ID).FirstOrDefault();
                if (lastContractWorkingItem == null)
                    return "1";
                else
                {
                    int nextCode;
                    int lastCode;
                    // A non-numeric Serial throws InvalidCodeException, and the catch below frees
                    // the mutex.
                    if (!int.TryParse(lastContractWorkingItem.Serial, out lastCode))
                        throw new InvalidCodeException("Contract_AgreementWorkingItem", lastContractWorkingItem.Serial);
                    nextCode = lastCode + 1;
                    return nextCode.ToString();
                }
            }
            catch
            {
                ReleaseLock();
                throw;
            }
        }


        private void ReleaseLock()
        {
            if (isLocked)
                contractWorkingItemLock.ReleaseMutex();
            isLocked = false;
        }

        public bool Commit()
        {
            ReleaseLock();
            return true;
        }

        public void Rollback()
        {
            ReleaseLock();
        }
    }
}
