/*
 * Builds purchase request numbers shaped project-YY-NNNN. YY is the last two digits of the current
 * year, and NNNN is a four-digit zero-padded serial. The serial continues from the previous
 * request's number within the same two-digit year and restarts at 1 otherwise. A static Mutex is
 * taken in GetCode and stays held after a successful return until Commit or Rollback releases it.
 * If GetCode throws, it releases the mutex before rethrowing.
 */
using System;
using System.Threading;
using Inventory.Business.Services;
using CommonObjects;
using Inventory.DAL;

namespace Inventory.Business.API
{
    public class PurchaseRequestCodeGenerator : ICommitable
    {

        #region ICommitable Members
        private bool isLocked = false;
        /// <summary>
        /// Static, so every generator instance serialises on this one lock.
        /// </summary>
        private static Mutex purchaseRequestLocker = new Mutex();


        public string GetCode(DomainObjects.PurchaseRequest previousePurchaseRequest, string projectCode)
        {
            try
            {
                purchaseRequestLocker.WaitOne();
            }
            catch(System.Threading.AbandonedMutexException)
            {
                // When an earlier owner ended without releasing, the static field is replaced by a
                // fresh mutex and that one is waited on.
                purchaseRequestLocker = new Mutex();
                purchaseRequestLocker.WaitOne();
            }
            // ReleaseLock checks this flag, so repeated Commit or Rollback calls do not release
            // twice.
            isLocked = true;
            try
            {
                if (string.IsNullOrEmpty(projectCode))
                    throw new NullReferenceException("Can not generate purchase request code, project code can't be empty");
                string previouseCode = null;

                int newSerial = 1;


                // With no previous request, or one without a number, the serial stays at 1.
                if (previousePurchaseRequest != null && previousePurchaseRequest.PurchaseRequestNumber != null)
                {
                    previouseCode = previousePurchaseRequest.PurchaseRequestNumber;
                    newSerial = GetNewSerial(previouseCode);
                }
                // Project "P1" with serial 7 gives "P1-YY-0007".
                string newCode= string.Format("{0}-{1}-{2}", projectCode, DateTime.Now.Year.ToString().Substring(2), newSerial.ToString("0000"));


                return newCode;
            }
            catch
            {
                ReleaseLock();
                throw;
            }
    
        }

        /// <summary>
        /// Reads the year and serial from the last two dash-separated parts, so dashes inside the
        /// project code do not shift them. For "A-B-25-0041", when the current two-digit year is
        /// also 25, the result is 42. In any other year it is 1.
        /// </summary>
        private int GetNewSerial(string previouseCode)
        {
            if (string.IsNullOrEmpty(previouseCode))
                return 1;
            int year = 0;
            int currentSerial = 0;

            string[] previousCodeSplitted = previouseCode.Split(new char[] { '-' });
            if (!int.TryParse(previousCodeSplitted[previousCodeSplitted.Length-2], out year))
                throw new Exception(string.Format("Invalid year part of code, {0} Parsing failed", previouseCode.Split(new char[] { '-' })[0]));

            if (!int.TryParse(previousCodeSplitted[previousCodeSplitted.Length-1], out currentSerial))
                throw new Exception(string.Format("Invalid serial part of code, {0} Parsing failed", previouseCode.Split(new char[] { '-' })[1]));

            // The comparison is between the current two-digit year text and the parsed year as
            // text. Any mismatch resets the serial before the increment.
            if (DateTime.Now.Year.ToString().Substring(2) != year.ToString())
            {
                currentSerial = 0;
                year = DateTime.Now.Year;
            }
            return currentSerial = currentSerial + 1;
        }

        private void ReleaseLock()
        {
            if (isLocked)
                purchaseRequestLocker.ReleaseMutex();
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

        #endregion



    }
}
