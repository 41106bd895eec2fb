/*
 * Issues the next equipment code for a type: classification code, type code and a two-digit number
 * joined by hyphens. GetNewCode takes a static mutex shared by all instances and still holds it
 * after returning, so the new code can be saved before another is issued. Commit or Rollback then
 * releases it, and a failure inside GetNewCode releases it before rethrowing.
 */
using System;
using Inventory.Business.Services;
using System.Linq;
using System.Threading;
using Inventory.DAL;
using CommonObjects;

namespace Inventory.Business.API
{
    public class EquipmentCodeGenerator: ICommitable
    {
        private bool isLocked = false;
        private static Mutex Equipment = new Mutex();
        public string GetNewCode(int typeID)
        {
            isLocked = Equipment.WaitOne();
            try{
            InventoryEntities tmpcontext = new InventoryEntities();
            DAL.EquipmentType tmpequiptype = tmpcontext.EquipmentType.Include("EquipmentClassification").Where(e => e.ID ==typeID ).FirstOrDefault();
           string typeclassificationCode =  tmpequiptype.EquipmentClassification.Code + "-"+tmpequiptype.Code +"-";

           // Takes the newest record by ID among codes with this prefix, not the one with the
           // highest number.
           DAL.Equipment latestCodeEquipment = tmpcontext.Equipment.Where(e => e.Code.Contains(typeclassificationCode)).OrderByDescending(i => i.ID).FirstOrDefault();
           if (latestCodeEquipment == null)
           {
               //is a new type
               return typeclassificationCode + "01";
           }

           string[] equipcode = latestCodeEquipment.Code.Split("-".ToCharArray());

           int number;
           bool parsed = int.TryParse(equipcode[2], out number);

           if (!parsed)
           {//not of the correct format..
               throw new InvalidCodeException("Equipment", latestCodeEquipment.Code);
           }

           // For example "AB-CD-07" splits to "07", parses to 7 and gives "AB-CD-08".
           int newnumber = number + 1;
           return typeclassificationCode + "" + (newnumber).ToString("00");
            }
            catch{
                ReleaseLock();
                throw ;
            }
        }

        private void ReleaseLock()
        {
            // Must run on the thread that called GetNewCode, because only the owning thread may
            // release a mutex.
            if (isLocked) Equipment.ReleaseMutex();//released whether successfully committed or not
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
