using System.Linq;
using System.Threading;
using Inventory.Business.DomainObjects;
using CommonObjects;
using Inventory.DAL;
using Inventory.Business.Services;

namespace Inventory.Business.API
{
    /// <summary>
    /// Hands out the next CostCenterType code under a static mutex that stays held from GetNewCode
    /// until Commit or Rollback on this instance.
    /// </summary>
    public class CostCenterTypeCodeGenerator : ICommitable
    {
        /// <summary>
        /// if calling this method, you have to call the Commit method of this class as soon as possible to release the lock
        /// </summary>
        /// <returns></returns>
        public string GetNewCode()
        {
            // Blocks until no other holder has the mutex; isLocked lets ReleaseLock release it
            // only once.
            isLocked = costCenterType.WaitOne();
            try
            {
                InventoryEntities context = new InventoryEntities();
                DAL.CostCenterType lastCode = context.CostCenterType.OrderByDescending(i => i.ID).FirstOrDefault();
                if (lastCode == null)
                    return "1";
                int newCode;
                if (!int.TryParse(lastCode.Code, out newCode))
                    throw new InvalidCodeException("CostCenterType", lastCode.Code);
                // Example: the newest row by ID has Code "41", so "42" is returned and the lock
                // stays held.
                int result = newCode + 1;
                return result.ToString();
            }
            catch
            {
                // On failure no code reaches the caller, so the lock is freed here.
                ReleaseLock();
                throw;
            }
        }
        private bool isLocked = false;
        //Mutex ensures that this code will be processed by at most
        // one thread at time.
        private static Mutex costCenterType = new Mutex();

        #region ICommitable Members
        private void ReleaseLock()
        {
            if (isLocked)
                costCenterType.ReleaseMutex();
            isLocked = false;
        }
        public bool Commit()
        {
            //release the lock
            ReleaseLock();
            return true;
        }

        public void Rollback()
        {
            //release the lock
            ReleaseLock();
        }

        #endregion
    }
}
