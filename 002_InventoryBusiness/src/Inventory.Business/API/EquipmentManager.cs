/*
 * Equipment reads and writes equipment records through the shared Context from
 * BusinessManagerBase. Save turns the domain object into a data object and, for a new record with
 * no code, gets a code from EquipmentCodeGenerator and adds the record. It then checks that the
 * chassis, motor and tableau numbers are unique and saves. GetById and GetList eager-load
 * supplier, warehouse, type with classification, and destination with company, then map rows to
 * domain objects. GetList filters in the query and sorts in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects;
using Inventory.Business.DomainObjects;
using Inventory.Business.API;
using Inventory.DAL;
using System.Transactions;
using CommonObjects;
using GlobalResource;

namespace Inventory.Business.API
{
    class MaterialGroup
    {
        public void GetMaterialGroupList()
        {


        }
    }

    public class Equipment : BusinessManagerBase<Inventory.Business.DomainObjects.Equipment>
    {
        public override void Save(Inventory.Business.DomainObjects.Equipment entity)
        {
            // e is the tracked data object; after SaveChanges its ID is copied back to the
            // caller's entity.
            var e = entity.ToDALObject(this.Context);
            EquipmentCodeGenerator codegen = new EquipmentCodeGenerator();
            #region Validate conflict

            try
            {
                // A record counts as new only when ID is zero or negative and Code is empty; only
                // then is a code generated from EquipmentTypeID and the object added to the
                // context.
                if (entity.ID <= 0 && string.IsNullOrEmpty(entity.Code))
                {
                    e.Code = codegen.GetNewCode(entity.EquipmentTypeID);
                    this.Context.AddToEquipment(e);
                }
                // These checks run before SaveChanges, so an ExistNameException leaves nothing
                // written by this call; the message names the conflicting field through the
                // resource format string.
                if (!CheckChassis(entity.ChassisNumber, entity.ID))
                    throw new ExistNameException(string.Format(GlobalResource.Equipment.EquipmentException, GlobalResource.Equipment.ChassisNumber));
                if (!CheckMotor(entity.MotorNumber, entity.ID))
                    throw new ExistNameException(string.Format(GlobalResource.Equipment.EquipmentException, GlobalResource.Equipment.MotorNumber));
                if (!CheckTableau(entity.TableauNumber, entity.ID))
                    throw new ExistNameException(string.Format(GlobalResource.Equipment.EquipmentException, GlobalResource.Equipment.TableauNumber));
                Context.SaveChanges();
            }
            finally
            {
                // Runs whether the validation passes or throws, once the try block is entered.
                codegen.Commit();
            }
            // SaveChanges fills in the store key on e, so a newly inserted record's ID reaches the
            // caller.
            entity.ID = e.ID;
            #endregion
        }

        public override void Commit(Inventory.Business.DomainObjects.Equipment entity)
        {
            throw new NotImplementedException();
        }

        public override Inventory.Business.DomainObjects.Equipment GetById(int id)
        {
            var equipment = Context.Equipment.Include("Destination.Company").Include("EquipmentType.EquipmentClassification")
                .Include("Supplier").Include("Warehouse")
                .Where(e => e.ID == id).FirstOrDefault();
            return equipment.ToDomainObject();
        }

        public override void ProcessFlow(Inventory.Business.DomainObjects.Equipment entity)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns false when another row already uses this chassis number. For id &lt;= 0 any
        /// match conflicts; otherwise the row with this id is excluded, so editing record 5 with
        /// its own number returns true, but false if record 8 has it.
        /// </summary>
        public bool CheckChassis(string number, int id)
        {
            if (id <= 0)
            {
                if (Context.Equipment.Where(s => s.ChassisNumber == number).FirstOrDefault() != null)
                    return false;
            }
            else
            {
                if (Context.Equipment.Where(s => s.ChassisNumber == number && s.ID != id).FirstOrDefault() != null)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Same uniqueness rule as CheckChassis, applied to MotorNumber.
        /// </summary>
        public bool CheckMotor(string number, int id)
        {
            if (id <= 0)
            {
                if (Context.Equipment.Where(s => s.MotorNumber == number).FirstOrDefault() != null)
                    return false;
            }
            else
            {
                if (Context.Equipment.Where(s => s.MotorNumber == number && s.ID != id).FirstOrDefault() != null)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Same uniqueness rule as CheckChassis, applied to TableauNumber.
        /// </summary>
        public bool CheckTableau(string number, int id)
        {
            if (id <= 0)
            {
                if (Context.Equipment.Where(s => s.TableauNumber == number).FirstOrDefault() != null)
                    return false;
            }
            else
            {
                if (Context.Equipment.Where(s => s.TableauNumber == number && s.ID != id).FirstOrDefault() != null)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Each option that is set adds a condition, and all conditions must hold. Name and Code
        /// match by substring, the IDs by equality, and options left unset are skipped, so empty
        /// options return every equipment row.
        /// </summary>
        public List<Inventory.Business.DomainObjects.Equipment> GetList(EquipmentFilterationOptions options, string sortExperssion, bool isDescending)
        {
            IQueryable<DAL.Equipment> list;

            list = Context.Equipment.Include("Supplier").Include("Warehouse")
                .Include("EquipmentType.EquipmentClassification").Include("Destination.Company").AsQueryable();
            if (options.Name != null)
                list = list.Where(s => s.Name.Contains(options.Name));
            if (options.Code != null)
                list = list.Where(s => s.Code.Contains(options.Code));
            if (options.WarehouseID.HasValue)
                list = list.Where(s => s.Warehouse.ID == options.WarehouseID);
            if (options.SupplierID.HasValue)
                list = list.Where(s => s.Supplier.ID == options.SupplierID);
            if (options.EquipmentTypeID.HasValue)
                list = list.Where(s => s.EquipmentType.ID == options.EquipmentTypeID);
            if (options.EquipmentClassificationID.HasValue)
                list = list.Where(s => s.EquipmentType.EquipmentClassification.ID == options.EquipmentClassificationID);
            if(options.CompanyID.HasValue)
                list = list.Where(s => s.Destination.Company.ID == options.CompanyID);
            if (options.DestinationID.HasValue)
                list = list.Where(s => s.Destination.ID == options.DestinationID);
            // The query runs here; all matching rows are loaded before sorting, which happens in
            // memory.
            var result = list.ToDomainObjects();
            return Sort(result, sortExperssion, isDescending).ToList();
        }

        private List<Inventory.Business.DomainObjects.Equipment> Sort(List<Inventory.Business.DomainObjects.Equipment> list, string sortExpression, bool isDescending)
        {
            // Any other sortExpression, including null, falls to the default: ascending by ID,
            // ignoring isDescending.
            switch (sortExpression)
            {
                case "Name":
                    if (isDescending)
                        return list.OrderByDescending(i => i.Name).ToList();
                    return list.OrderBy(i => i.Name).ToList();

                case "Code":
                    if (isDescending)
                        return list.OrderByDescending(i => i.Code).ToList();
                    return list.OrderBy(i => i.Code).ToList();

                case "Owner":
                    if (isDescending)
                        return list.OrderByDescending(i => i.OwnerName).ToList();
                    return list.OrderBy(i => i.OwnerName).ToList();

                case "Company":
                    if (isDescending)
                        return list.OrderByDescending(i => i.CompanyName).ToList();
                    return list.OrderBy(i => i.CompanyName).ToList();

                case "Destination":
                    if (isDescending)
                        return list.OrderByDescending(i => i.DestinationName).ToList();
                    return list.OrderBy(i => i.DestinationName).ToList();

                default:
                    return list.OrderBy(i => i.ID).ToList();
            }
        }

        public void DeleteEquipment(int sId)
        {
            // An unknown sId is not an error: nothing is deleted, but SaveChanges still persists
            // any other pending changes in the shared context.
            Inventory.DAL.Equipment equipment = Context.Equipment.Where(e => e.ID == sId).FirstOrDefault();
            if (equipment != null)
                Context.DeleteObject(equipment);
            Context.SaveChanges();
        }
    }
}
