/*
 * Handles equipment classification records through the inherited Context. Save turns the domain
 * object into a data-layer object, gives it a generated code and adds it to the context when the
 * ID is zero or less and the code is empty, then checks that the name is unique before saving.
 * GetById and GetList read records back as domain objects. GetList narrows the query by optional
 * name and code text, then passes it to Sort.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Inventory.Business.DomainObjects;
using GlobalResource;
using CommonObjects;

namespace Inventory.Business.API
{
    public class EquipmentClassification : BusinessManagerBase<DomainObjects.EquipmentClassification>
    {
        #region Methods

        public override void Save(DomainObjects.EquipmentClassification entity)
        {
            Inventory.DAL.EquipmentClassification equipmentClassification = entity.ToDALObject(Context);

            EquipmentClassificationCodeGenerator equipmentClassificationCodeGenerator = new EquipmentClassificationCodeGenerator();

            try
            {
                // A new record is added to the context only here, so the generated code and the
                // add always happen together.
                if (entity.ID <= 0 && string.IsNullOrEmpty(entity.Code))
                {
                    equipmentClassification.Code = equipmentClassificationCodeGenerator.GetNewCode();

                    Context.AddToEquipmentClassification(equipmentClassification);
                }
                // The name check runs after the add but before SaveChanges, so a duplicate name
                // throws ExistNameException and SaveChanges is skipped.
                if (!CheckName(entity.Name, entity.ID)) throw new ExistNameException(GlobalResource.Equipment.EquipmentClassificationNameException);
                Context.SaveChanges();
            }
            finally
            {
                // Commit is called on every path, even when the name check or SaveChanges throws.
                equipmentClassificationCodeGenerator.Commit();
            }
            // The ID is copied back after saving, so the caller's entity holds the data-layer
            // object's ID.
            entity.ID = equipmentClassification.ID;


          
        }

        public override DomainObjects.EquipmentClassification GetById(int id)
        {
            var result = Context.EquipmentClassification.Where(e => e.ID == id).FirstOrDefault();
            return result.ToDomainObject();
        }

        /// <summary>
        /// Returns true when no other record uses the name. For an update, the record's own ID is
        /// excluded, so renaming record 5 to its current name still passes.
        /// </summary>
        public bool CheckName(string name, int id)
        {
            if (id <= 0)
            {
                //add 
                if (Context.EquipmentClassification.Where(s => s.Name == name).FirstOrDefault() != null)
                    return false;
            }
            else
            {
                //update 
                if (Context.EquipmentClassification.Where(s => s.Name == name && s.ID != id).FirstOrDefault() != null)
                    return false;
            }
            return true;
        }

        public List<DomainObjects.EquipmentClassification> GetList(EquipmentClassificationFilterationOptions options, string sortExperssion, bool isDescending)
        {
            var result = Context.EquipmentClassification.AsQueryable();

            // A null filter value skips that condition. A set value keeps only records whose field
            // contains it as a substring.
            if (options.Name != null)
                result = result.Where(s => s.Name.Contains(options.Name));
            if (options.Code != null)
                result = result.Where(s => s.Code.Contains(options.Code));

            return Sort(result, sortExperssion, isDescending).ToDomainObjects();
        }

        private IQueryable<Inventory.DAL.EquipmentClassification> Sort(IQueryable<Inventory.DAL.EquipmentClassification> list, string sortExpression, bool isDescending)
        {
            // A null or unknown expression falls to default, which sorts by ascending ID and
            // ignores isDescending.
            switch (sortExpression)
            {
                case "Name":
                    if (isDescending) return list.OrderByDescending(i => i.Name);
                    else return list.OrderBy(i => i.Name);
                case "Code":
                    if (isDescending) return list.OrderByDescending(i => i.Code);
                    else return list.OrderBy(i => i.Code);
                default:
                    return list.OrderBy(i => i.ID);
            }
        }


        #endregion
    }
}
