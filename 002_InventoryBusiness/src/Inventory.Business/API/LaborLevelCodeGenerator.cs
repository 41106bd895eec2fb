/*
 * Produces the next labor level code under a static Mutex shared by all instances, following the
 * ICommitable pattern. GetNewCode keeps the lock on success until Commit or Rollback releases it,
 * and releases it itself before rethrowing any exception.
 */
using System;
using Inventory.Business.Services;
using System.Threading;
using Inventory.DAL;
using System.Linq;
using CommonObjects;

namespace Inventory.Business.API
{
    public class LaborLevelCodeGenerator:ICommitable
    {

        static Mutex laborLevel = new Mutex();
        bool isLocked = false;
        public string GetNewCode()
        {
            isLocked = laborLevel.WaitOne();
            try
            {
                InventoryEntities context = new InventoryEntities();
                // The record with the highest ID supplies the last code, which must parse as an
                // integer. So 41 yields 42, a non-numeric code throws InvalidCodeException, and an
                // empty table yields 1.
                DAL.LaborLevel dalLaborLevel = context.LaborLevel.OrderByDescending(i => i.ID).FirstOrDefault();
                if (dalLaborLevel != null)
                {
                    int intCode;
                    if (!Int32.TryParse(dalLaborLevel.Code, out intCode))
                    {
                        throw new InvalidCodeException("laborLevel", dalLaborLevel.Code);
                    }
                    int returnedCode = intCode + 1;
                    return returnedCode.ToString();
                }
                else
                {
                    return "1";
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
                laborLevel.ReleaseMutex();
            isLocked = false;
        }


        #region ICommitable Members

        public bool Commit()
        {
            ReleaseLock();
            return true;
        }

        public void Rollback()
        {
            ReleaseLock();
        }

        #endregion
    }
}
