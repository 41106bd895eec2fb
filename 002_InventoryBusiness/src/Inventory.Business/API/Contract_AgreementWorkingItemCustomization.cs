using System;
using Inventory.Business.DomainObjects;
using System.Data.Objects;
using System.Linq;
using Inventory.DAL;
using CommonObjects;

namespace Inventory.Business.API
{
    /// <summary>
    /// A class used manages the contract agreement working item customization
    /// created for each contract version.
    /// </summary>
    public class Contract_AgreementWorkingItemCustomization : BusinessManagerBase<Inventory.Business.DomainObjects.Contract_AgreementWorkingItemCustomization>
    {
        /// <summary>
        /// Save the contract agreement working item customization object.
        /// </summary>
        /// <param name="entity">The contract agreement working item to be saved.</param>
        public override void Save(Business.DomainObjects.Contract_AgreementWorkingItemCustomization entity)
        {
            // ToDALObject returns the tracked row for an existing ID and a detached new object
            // otherwise. Only new objects are added here.
            Inventory.DAL.Contract_AgreementWorkingItemCustomization dalEntity = entity.ToDALObject(Context);

            if (entity.ID <= 0)
                Context.AddToContract_AgreementWorkingItemCustomization(dalEntity);

            Context.SaveChanges();
        }

        public override void Commit(Business.DomainObjects.Contract_AgreementWorkingItemCustomization entity)
        {
        }

        /// <summary>
        ///  Gets an agreement by id form database, load it partially using the ID.
        /// </summary>
        ///  <param name="id">The ID to get the contract agreement working item customization using it.</param>
        ///  <returns>The contract agreement working item customization object that has the passed id.</returns>
        public override Business.DomainObjects.Contract_AgreementWorkingItemCustomization GetById(int id)
        {
            // Returns null when no row has this id, because the conversion passes null through.
            var contractAgreementWorkingItemCustomization = Context.Contract_AgreementWorkingItemCustomization
                                            .Where(cawic => cawic.ID == id)
                                            .FirstOrDefault()
                                            .ToDomainObjects();


            return contractAgreementWorkingItemCustomization;
        }

        public override void ProcessFlow(Business.DomainObjects.Contract_AgreementWorkingItemCustomization entity)
        {
        }

    }
    public static class ExtentionsContractAgreementWorkingItemCustomization
    {
        /// <summary>
        /// Convert a data access layer contract_AgreementWorkingItemCustomization to a
        /// domain object contract_AgreementWorkingItemCustomization.
        /// </summary>
        /// <param name="dalConAgre">The contract_AgreementWorkingItemCustomization dal object to
        /// be coverted into domain object contract_AgreementWorkingItemCustomization.</param>
        /// <returns>A domain object contract_AgreementWorkingItemCustomization for
        /// the passed data access layer contract_AgreementWorkingItemCustomization.</returns>

        public static Inventory.Business.DomainObjects.Contract_AgreementWorkingItemCustomization ToDomainObjects(this Inventory.DAL.Contract_AgreementWorkingItemCustomization dalConAgre)
        {

            // A missing row converts to null instead of throwing.
            if (dalConAgre == null)
                return null;

            Inventory.Business.DomainObjects.Contract_AgreementWorkingItemCustomization domObject = new DomainObjects.Contract_AgreementWorkingItemCustomization();

            //make the connection to make sure no exceptions happens
            DalService.Load(dalConAgre.WorkingItemReference); // obejct.WorkingItem
            DalService.Load(dalConAgre.Contract_AgreementWorkingItemReference); // object.Contract_agreementWorkingItem

            // Both references were loaded above, so their IDs can be read here.
            domObject.ID = dalConAgre.ID;
            domObject.WorkingItemID = dalConAgre.WorkingItem.ID;
            domObject.Contract_AgreementWorkingItemID = dalConAgre.Contract_AgreementWorkingItem.ID;

            return domObject;

        }

        /// <summary>
        /// Loads the existing row when ID is above 0. Both links are looked up by ID, and an
        /// unknown ID sets that link to null.
        /// </summary>
        public static Inventory.DAL.Contract_AgreementWorkingItemCustomization ToDALObject(this Inventory.Business.DomainObjects.Contract_AgreementWorkingItemCustomization domObject, Inventory.DAL.InventoryEntities context)
        {

            if (domObject == null)
                return null;

            Inventory.DAL.Contract_AgreementWorkingItemCustomization dalObject = new Inventory.DAL.Contract_AgreementWorkingItemCustomization();
            if (domObject.ID > 0)
                dalObject = context.Contract_AgreementWorkingItemCustomization.Where(cawc => cawc.ID == domObject.ID).FirstOrDefault();
            dalObject.Contract_AgreementWorkingItem = context.Contract_AgreementWorkingItem.Where(cawc => cawc.ID == domObject.Contract_AgreementWorkingItemID).FirstOrDefault();
            dalObject.WorkingItem = context.WorkingItem.Where(cawc => cawc.ID == domObject.WorkingItemID).FirstOrDefault();

            return dalObject;
        }
    }
}
