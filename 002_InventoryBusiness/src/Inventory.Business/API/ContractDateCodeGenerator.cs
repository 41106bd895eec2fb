/*
 * Turns a numeric code string into the next number while holding a mutex shared by all instances.
 * A caller calls GetCode first and then Commit or Rollback, which release the mutex only if this
 * instance acquired it.
 */
using System;
using System.Threading;

namespace Inventory.Business.API
{
    public class ContractingTypeCodeGenerator
    {
        //getting lock
        private bool isLocked = false;
        private static Mutex contractLocker = new Mutex();

        public string GetCode(string Code)
        {
            //prevent the lock indifinitely
            isLocked = contractLocker.WaitOne(100);
            try
            {
                // For example, "41" becomes "42". A non-numeric or null code throws here, and the
                // lock is released before the exception is rethrown.
                int Cd = Convert.ToInt32(Code) + 1;
                return Cd.ToString();
                 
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
                contractLocker.ReleaseMutex();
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
