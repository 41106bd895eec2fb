/*
 * Turns a numeric code string into the next number and holds a mutex shared by all instances until
 * Commit or Rollback releases it.
 */
using System;
using System.Threading;

namespace Inventory.Business.API
    {
    public class DivisionCodeGenerator
        {
        private static Mutex contractLocker = new Mutex();
        private bool isLocked = false;
        public string GetCode(string Code)
        {
            // Blocks until the mutex is free, and isLocked records that this instance holds it.
            isLocked = contractLocker.WaitOne();
            try
            {
                // For example, "41" gives "42", while a non-numeric string throws after the lock
                // is released.
                int tempCode = Convert.ToInt32(Code);
                tempCode++;
                return tempCode.ToString();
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
