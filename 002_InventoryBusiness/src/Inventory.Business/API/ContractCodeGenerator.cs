/*
 * Builds contract codes of the form project/YY-Cnnnn under a process-wide lock. GetCode takes the
 * static Mutex and keeps it after a successful return, so the caller must later call Commit or
 * Rollback, which both release it through ReleaseLock. On an exception GetCode releases the lock
 * itself and rethrows. GetNewSerial parses the previous contract's code and increments its serial.
 */
using System;
using Inventory.Business.Services;
using System.Threading;
using Inventory.DAL;
using CommonObjects;
using Inventory.Business.DomainObjects;
using CommonObjects.Exceptions;

namespace Inventory.Business.API
{
    public class ContractCodeGenerator
    {

        /// <summary>
        /// Static, so every instance shares one lock; isLocked is per instance and records whether
        /// this instance holds it.
        /// </summary>
        static Mutex contractLocker = new Mutex();
        bool isLocked = false;
        
        public string GetCode(DomainObjects.Contract previouseContract, string projectCode)
        {

            

            isLocked = contractLocker.WaitOne();
            try
            {
                if (string.IsNullOrEmpty(projectCode))
                    throw new NullReferenceException("Can not generate contract code, project code can't be empty");

                string previouseCode=null;
                string serial = "";
                if (previouseContract != null && previouseContract.ContractCode != null)
                {
                    previouseCode = previouseContract.ContractCode;
                    serial = this.GetNewSerial(previouseCode);
                }

                // With no previous code the serial starts at 0001 for the current two-digit year,
                // giving for example P1/YY-C0001.
                if (string.IsNullOrEmpty(serial))
                {
                    serial = serial + DateTime.Now.Year.ToString().Substring(2,2) + "-C0001";
                }

                return string.Format("{0}/{1}", projectCode, serial);

            }
            catch 
            {
                ReleaseLock();
                throw;
            }
        }

        private string GetNewSerial(string previouseCode)
        {
            int parsedYear,parsedSerial;
            bool isNewYear=false;

            if (string.IsNullOrEmpty(previouseCode))
                return null;

            // Takes the text after the first slash and splits it on the dash; for P1/YY-C0007 the
            // serial part C0007 becomes 7 after the leading C is dropped.
            string year =previouseCode.Split('/')[1];
            string[] serialParts = year.Split('-');

            if (!int.TryParse(serialParts[0], out parsedYear))
            {
                throw new Exception(string.Format("Invalid year part of code, {0} Parsing failed", previouseCode.Split('-')[0]));
            }

            string lastPartOfSerial = serialParts[1].Substring(1,serialParts[1].Length-1);

            if (!int.TryParse(lastPartOfSerial, out parsedSerial))
            {
                throw new Exception(string.Format("Invalid serial part of code, {0} Parsing failed", previouseCode.Split('-')[1]));
            }

            // If the current two-digit year differs from the parsed year, the serial restarts so
            // the next code is C0001; otherwise C0007 is followed by C0008.
            if (DateTime.Now.Year.ToString().Substring(2) != parsedYear.ToString())
            {
                parsedSerial = 0;
                parsedYear = DateTime.Now.Year;
                isNewYear = true;
            }
              

             string generatedNumber = "";
             if (isNewYear)
                 generatedNumber = string.Format("{0}-C{1}", parsedYear.ToString().Substring(2, 2), (++parsedSerial).ToString("0000"));
             else
                 generatedNumber = string.Format("{0}-C{1}", parsedYear.ToString(), (++parsedSerial).ToString("0000"));

             return generatedNumber;
        }

        void ReleaseLock()
        {
            // Guarding on isLocked keeps a second Commit or Rollback from releasing a mutex this
            // instance no longer holds.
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
