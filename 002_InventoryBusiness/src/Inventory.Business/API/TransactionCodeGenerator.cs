/*
 * Hands out the next serial transaction code for a warehouse and direction. It advances the
 * warehouse's CurrentInCode or CurrentOutCode, stored as "YY-NNNNN", in its own context while
 * holding a per-warehouse Mutex. The static GetCode fills the caller's TransactionCode and returns
 * the instance, which still holds the lock. The caller must then call Commit, or CommitRequest
 * followed by CompleteCommit or RollbackRequestedCommit; each of these ends in Rollback, which
 * releases the mutex.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CommonObjects;
using Inventory.Business.DomainObjects;
using Inventory.Business.Services;
using Inventory.DAL;

namespace Inventory.Business.API
{
    public class TransactionCodeGenerator : ITwoStepCommitable
    {
        /// <summary>
        /// One Mutex per warehouse id is shared by all instances and created on first use in
        /// LockWarehouse.
        /// </summary>
        private static Dictionary<int, Mutex> warehouseLockers = new Dictionary<int, Mutex>();

        int warehouseId;
        string oldCode;
        TransactionDirection direction;
        DAL.Warehouse warehose;
        /// <summary>
        /// Because the context is separate, saving the advanced code does not save the caller's
        /// other pending changes.
        /// </summary>
        InventoryEntities context = new InventoryEntities();
        /// <summary>
        /// Set only while this instance owns the mutex, so a second Rollback call does not release
        /// it again.
        /// </summary>
        bool isLocked = false;

        /// <summary>
        /// Instances are created only through the static GetCode, so the lock is always taken as
        /// part of construction.
        /// </summary>
        TransactionCodeGenerator()
        { }

        public static ICommitable GetCode(TransactionCode returnedTransactionCode, TransactionDirection direction, int warehouseId)
        {
            if (warehouseId < 1)
                throw new ArgumentOutOfRangeException("warehouseId");

            TransactionCodeGenerator generate = new TransactionCodeGenerator()
            {
                warehouseId = warehouseId,
                direction = direction
            };
            generate.GetCode(returnedTransactionCode);
            return generate;
        }

        #region ICommitable Members

        /// <summary>
        /// Logs a save failure and returns false instead of throwing, and releases the lock in both
        /// cases.
        /// </summary>
        public bool Commit()
        {
            try
            {
                context.SaveChanges();
                return true;
            }
            catch (Exception ex)
            {
                LoggingService.Log(ex);
                return false;
            }
            finally
            {
                Rollback();
            }
        }

        /// <summary>
        /// Only releases the mutex and does not touch the saved code. Mutex ownership is per
        /// thread, so this must run on the thread that called GetCode.
        /// </summary>
        public void Rollback()
        {
            if (isLocked)
                warehouseLockers[warehouseId].ReleaseMutex();

            isLocked = false;
        }
        #endregion

        #region ITwoStepCommitable Members

        /// <summary>
        /// Saves but keeps the lock held, so the follow-up CompleteCommit or
        /// RollbackRequestedCommit still runs under it.
        /// </summary>
        public bool CommitRequest()
        {
            try
            {
                context.SaveChanges();
                return true;
            }
            catch (Exception ex)
            {
                LoggingService.Log(ex);
                return false;
            }
        }

        public void CompleteCommit()
        {
            Rollback();
        }

        /// <summary>
        /// Writes oldCode into the field for this direction and saves; the lock is released even if
        /// the save throws.
        /// </summary>
        public void RollbackRequestedCommit()
        {
            try
            {
                if (direction == TransactionDirection.In)
                    warehose.CurrentInCode = oldCode;
                else
                    warehose.CurrentOutCode = oldCode;

                context.SaveChanges();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Rollback();
            }
        }
        #endregion

        private void GetCode(TransactionCode returnedTransactionCode)
        {
            if (!Enum.IsDefined(typeof(TransactionDirection), direction))
                throw new ArgumentOutOfRangeException("direction");

            warehose = context.Warehouse.Where(w => w.ID == warehouseId).FirstOrDefault();
            if (warehose == null)
                throw new ArgumentOutOfRangeException("warehouseId");
            // The lock is taken before Refresh, so the code is read from the store only after any
            // earlier holder has committed.
            LockWarehouse();
            try
            {
                context.Refresh(System.Data.Objects.RefreshMode.StoreWins, warehose);
                returnedTransactionCode.WarehouseCode = warehose.Code;
                returnedTransactionCode.Year = DateTime.Now.Year;

                if (direction == TransactionDirection.In)
                {
                    oldCode = warehose.CurrentInCode;
                    returnedTransactionCode.Serial = GetAndUpdateCode(ref oldCode);
                    warehose.CurrentInCode = oldCode;
                }
                else
                {
                    oldCode = warehose.CurrentOutCode;
                    returnedTransactionCode.Serial = GetAndUpdateCode(ref oldCode);
                    warehose.CurrentOutCode = oldCode;
                }
            }
            catch (Exception ex)
            {
                // On failure the lock is released before rethrowing; on success it stays held
                // until the caller commits or rolls back.
                Rollback();
                throw ex;
            }
        }

        /// <summary>
        /// Splits the code at '-' and bumps the serial. If the year part matches the current year's
        /// last two digits, as with "24-00041" when the year ends in 24, the result is "24-00042"
        /// and the method returns 42. If the year ends in 25, the serial restarts: "25-00001",
        /// returning 1.
        /// </summary>
        int GetAndUpdateCode(ref string currentCode)
        {
            int intCode, intReturn;
            if (!int.TryParse(currentCode.Split('-')[0], out intCode))
                throw new Exception(string.Format("Invalid year part of code, {0} Parsing failed", currentCode.Split('-')[0]));
            if (!int.TryParse(currentCode.Split('-')[1], out intReturn))
                throw new Exception(string.Format("Invalid serial part of code, {0} Parsing failed", currentCode.Split('-')[1]));

            if (DateTime.Now.Year.ToString().Substring(2) != intCode.ToString())
            {
                intReturn = 0;
                intCode = DateTime.Now.Year % 100;
            }

            currentCode = string.Format("{0}-{1}", intCode.ToString("00"), (++intReturn).ToString("00000"));

            return intReturn;
        }

        void LockWarehouse()
        {
            Mutex locker;
            // The dictionary is touched only inside this lock, while WaitOne runs outside it, so
            // waiting on one warehouse does not block lookups for others.
            lock (warehouseLockers)
            {
                // For a missing key, FirstOrDefault yields a default pair whose Value is null,
                // which triggers creation.
                if (warehouseLockers.FirstOrDefault(m => m.Key == warehouseId).Value == null)
                    warehouseLockers.Add(warehouseId, new Mutex());

                locker = warehouseLockers[warehouseId];
            }

            locker.WaitOne();
            isLocked = true;
        }

    }
}
