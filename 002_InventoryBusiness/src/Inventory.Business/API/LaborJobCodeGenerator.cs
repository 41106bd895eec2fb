using System;
using Inventory.DAL;
using System.Threading;
using CommonObjects;
namespace Inventory.Business.API
{
    /// <summary>
    /// Bussiness Layer class Uses to generate code for labor jobs
    /// </summary>
    public class LaborJobCodeGenerator
    {
        private bool isLocked = false;
        /// <summary>
        /// The mutex is static, so every generator instance shares one lock. isLocked is per
        /// instance, so each instance releases only what it acquired.
        /// </summary>
        private static Mutex contractLocker = new Mutex();
        /// <summary>
        /// Takes the lock and keeps it after returning. The caller must call Commit or Rollback.
        /// Only an exception here releases it at once.
        /// </summary>
        public string GetCode(string Code)
        {
            isLocked = contractLocker.WaitOne();
            try
            {


                // Convert.ToInt32 turns null into 0 (next code "1") and throws FormatException on
                // non-numeric text. For example, "7" gives "8".
                int intCode = Convert.ToInt32(Code) + 1;
                return intCode.ToString();


            }
            catch
            {
                ReleaseLock();
                throw;
            }
        }
        /// <summary>
        /// Releases a lock
        /// </summary>
        private void ReleaseLock()
        {
            if (isLocked)
                contractLocker.ReleaseMutex();
            isLocked = false;
        }
        /// <summary>
        /// Commit code
        /// </summary>
        /// <returns>if commit successful return true</returns>
        public bool Commit()
        {
            ReleaseLock();

            return true;
        }
        /// <summary>
        /// Rollback code
        /// </summary>
        public void Rollback()
        {
            ReleaseLock();
        }
    }
}
