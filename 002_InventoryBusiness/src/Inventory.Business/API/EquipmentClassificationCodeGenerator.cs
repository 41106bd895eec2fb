/*
 * Hands out the next two-digit equipment classification code. GetNewCode takes a static mutex
 * shared by every instance and keeps holding it after it returns, so each successful call must be
 * followed by Commit or Rollback to release it.
 */
using System.Linq;
using Inventory.Business.Services;
using Inventory.DAL;
using CommonObjects;
using System.Threading;

namespace Inventory.Business.API
{
    public class EquipmentClassificationCodeGenerator : ICommitable
    {
        static System.Threading.Mutex equipmentClassification = new System.Threading.Mutex(); 
        public string GetNewCode()
        {
            // The flag records ownership, so ReleaseLock calls ReleaseMutex only when this
            // instance actually took the mutex.
            isLocked = equipmentClassification.WaitOne();
            try
            {
                var ctx = new InventoryEntities();
                DAL.EquipmentClassification latest = ctx.EquipmentClassification.OrderByDescending(i => i.ID).FirstOrDefault();

                if (latest == null)
                    return "01";

                int intCode;
                if (!int.TryParse(latest.Code, out intCode))
                {
                    throw new InvalidCodeException("EquipmentClassification", latest.Code);
                }
                int newCode = intCode + 1;

                // Format "00" pads to at least two digits: a latest code "07" parses to 7 and
                // gives "08", while "99" gives "100"; the latest row is chosen by highest ID, not
                // highest code.
                return newCode.ToString("00");
            }
            catch
            {

                ReleaseLock();
                throw;
            }

        }
        bool isLocked = false;
        private void ReleaseLock()
        {
            if(isLocked)
                equipmentClassification.ReleaseMutex();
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
