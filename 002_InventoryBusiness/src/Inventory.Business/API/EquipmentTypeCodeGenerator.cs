/*
 * Produces the next two-digit equipment type code by adding one to the code of the row with the
 * highest ID, while holding a process-wide mutex. On success the lock stays held after GetNewCode
 * returns, so the caller must call Commit or Rollback once the new record is stored. The lock is
 * released at once only when GetNewCode itself fails.
 */
using System.Linq;
using Inventory.DAL;
using CommonObjects;
using System.Threading;
using Inventory.Business.Services;

namespace Inventory.Business.API
{
    /// <summary>
    /// Generates new EquipmentType code.
    /// </summary>
    public class EquipmentTypeCodeGenerator : ICommitable
    {
        /// <summary>
        /// Static, so every instance waits on the same mutex.
        /// </summary>
        private static Mutex equipmentType = new Mutex();

        ///<summary>
        ///Generates the code for the next record to enter in db.
        ///</summary>
        ///<returns></returns>
        public string GetNewCode()
        {
            //Request lock.
            isLocked = equipmentType.WaitOne();

            //Lock acquired.            
            try
            {
                var _context = new InventoryEntities();
                var table = _context.EquipmentType.OrderByDescending(t => t.ID).FirstOrDefault();
                if (table == null)
                    return "01";
                int i;
                if (!int.TryParse(table.Code, out i))
                {
                    throw new InvalidCodeException("EquipmentType", table.Code);
                }

                var newVar = i + 1;

                // Example: a last code of "07" gives 8 and returns "08", while "99" gives "100",
                // because "00" only pads to at least two digits.
                return newVar.ToString("00");
            }
            catch
            {
                ReleaseLock();
                throw; //Releases the lock when there is an error.
            }
        }
        bool isLocked = false;

        private void ReleaseLock()
        {
            if (isLocked)
                equipmentType.ReleaseMutex();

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
