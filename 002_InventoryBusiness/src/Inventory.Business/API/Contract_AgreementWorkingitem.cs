using System;
using System.Linq;
using Inventory.DAL;
using CommonObjects;
using Inventory.Business.DomainObjects;

namespace Inventory.Business.API
{
    public class Contract_AgreementWorkingItem : BusinessManagerBase<Inventory.Business.DomainObjects.Contract_AgreementWorkingItem>
    {
        public override void Save(Inventory.Business.DomainObjects.Contract_AgreementWorkingItem entity)
        {
            //Create Auto code generator object.
            Contract_AgreementWorkingCodeGenerator codeGen = new Contract_AgreementWorkingCodeGenerator();

            try
            {
                //Generate serial.
                if (entity.ID <= 0 && string.IsNullOrEmpty(entity.Serial))
                {
                    // A serial is generated only for an unsaved item (ID zero or below) that has
                    // none yet; existing items and items that already have a serial keep their
                    // value.
                    entity.Serial = codeGen.GetNewCode();
                }

                //Convert from entity object to DAL object.
                var DALObject = entity.ToDALObject(this.Context);

                //Save changes.
                Context.Contract_AgreementWorkingItem.Context.SaveChanges();

                //Update entity object with database object ID.
                entity.ID = DALObject.ID;
            }
            finally
            {
                // Sits in the finally block so the code generator is committed even when mapping
                // or saving throws.
                codeGen.Commit();
            }
        }

        public override Inventory.Business.DomainObjects.Contract_AgreementWorkingItem GetById(int id)
        {
            Inventory.Business.DomainObjects.Contract_AgreementWorkingItem entityObjectToReturn = new Inventory.Business.DomainObjects.Contract_AgreementWorkingItem();
            Inventory.DAL.Contract_AgreementWorkingItem DALObject = Context.Contract_AgreementWorkingItem.Include("UOM").Where(cawi => cawi.ID == id).FirstOrDefault();
            entityObjectToReturn = DALObject.ToDomainObjects();
            if (entityObjectToReturn == null)
                throw new EntityNotFoundException("Contract_AgreementWorkingItem", id);
               
            return entityObjectToReturn;
        }

        public override void Commit(Inventory.Business.DomainObjects.Contract_AgreementWorkingItem entity)
        {
            throw new NotSupportedException();
        }

        public override void ProcessFlow(Inventory.Business.DomainObjects.Contract_AgreementWorkingItem entity)
        {
            throw new NotSupportedException();
        }
    }
}
