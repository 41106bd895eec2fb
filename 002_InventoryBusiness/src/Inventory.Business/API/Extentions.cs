using System.Linq;
using CommonObjects;
using System.Data.Objects.DataClasses;
using Inventory.DAL;
using Inventory.Business.DomainObjects;

namespace Inventory.Business.API
{
    public static class Extentions
    {
        public static Inventory.Business.DomainObjects.Contract_AgreementWorkingItem ToDomainObjects(this Inventory.DAL.Contract_AgreementWorkingItem dalConAgre)
        {
            if (dalConAgre == null) return null;
            //load item automatique
            DalService.Load(dalConAgre.UOMReference);

            //fill item automatique
            Inventory.Business.DomainObjects.Contract_AgreementWorkingItem entityObjectToReturn = new Inventory.Business.DomainObjects.Contract_AgreementWorkingItem();
            int serialint=0;
            entityObjectToReturn.ID = dalConAgre.ID;
            entityObjectToReturn.Name = dalConAgre.Name;
            entityObjectToReturn.Serial = dalConAgre.Serial;
            entityObjectToReturn.UnitofMeasureID = dalConAgre.UOM.ID;
            entityObjectToReturn.UnitOfMeasureName = dalConAgre.UOM.Name;

            //fill serialint: convertit "string serial" en "int  serial" 
            int.TryParse(dalConAgre.Serial, out serialint);
            // A serial that is not a whole number, such as "A12", leaves serialint at 0.
            entityObjectToReturn.Serialint = serialint;

            return entityObjectToReturn;
        }


        public static Inventory.DAL.Contract_AgreementWorkingItem ToDALObject(this Inventory.Business.DomainObjects.Contract_AgreementWorkingItem domObject, InventoryEntities context)
        {
            if (domObject == null) return null;
            Inventory.DAL.Contract_AgreementWorkingItem DALObject;
            // A positive ID means an existing row to update; zero or below means a new row.
            if(domObject.ID > 0)
                DALObject = context.Contract_AgreementWorkingItem.Where(cawi => cawi.ID == domObject.ID).FirstOrDefault();
            else
                DALObject = new Inventory.DAL.Contract_AgreementWorkingItem();
            DALObject.Name = domObject.Name;
            DALObject.Serial = domObject.Serial;
            DALObject.UOM = context.UOM.Where(um => um.ID == domObject.UnitofMeasureID).FirstOrDefault();

            if (domObject.ID <= 0)
            {
                // Only new objects are registered with the context, since fetched ones are already
                // tracked.
                context.AddToContract_AgreementWorkingItem(DALObject);
            }

            return DALObject;
        }
    }
}
