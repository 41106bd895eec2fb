/*
 * A business manager for equipment types, built on BusinessManagerBase, that maps between domain
 * objects and the data-layer entities in Context. Save converts the entity, and when it is new and
 * has no code, it gives it a generated code and adds it. It then enforces a unique name and saves.
 * The code generator is committed in a finally block whether saving succeeds or throws. GetById
 * and GetList load types with their classification included, and GetList narrows the query by each
 * non-null filter option before sorting by a named column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Inventory.Business.DomainObjects;
using Inventory.DAL;
using System.Linq.Expressions;
using System.Data.Objects;
using Inventory.Business.API;
using CommonObjects;
using GlobalResource;


namespace Inventory.Business
{
    public class EquipmentType:BusinessManagerBase<DomainObjects.EquipmentType>
    {
        public override void Save(DomainObjects.EquipmentType entity)
        {
            var v = ExtenstionMethods.ToDALObject(entity, Context);
            EquipmentTypeCodeGenerator generator = new EquipmentTypeCodeGenerator();

            try
            {
                // The generated code and the explicit add happen only when ID is zero or negative
                // and Code is null or empty.
                if (entity.ID <=0 && string.IsNullOrEmpty(entity.Code) )
                {
                    v.Code = generator.GetNewCode();
                    Context.AddToEquipmentType(v);
                }


                // The name check runs after the add but before SaveChanges. A duplicate name
                // throws ExistNameException before anything is written, and the finally block
                // still commits the generator.
                if (!CheckName(entity.Name, entity.ID))
                    throw new ExistNameException(GlobalResource.Equipment.EquipmentTypeNameException);
            

                Context.SaveChanges();
            }
            finally
            {
                generator.Commit();
            }

            // Copies back the key the data layer assigned; this line is reached only when saving
            // did not throw.
            entity.ID = v.ID;
        }

        public override DomainObjects.EquipmentType GetById(int id)
        {
            var dalEquipmentType = this.Context.EquipmentType.Include("EquipmentClassification").Where(e => e.ID == id).FirstOrDefault();
            return ExtenstionMethods.ToDomainObject(dalEquipmentType);
        }

        /// <summary>
        /// Returns true when the name is free. For a new entity (id &lt;= 0), any row with that
        /// name counts against it. For an existing entity, its own row is ignored, so keeping its
        /// name passes: id 4 keeping a name held only by id 4 returns true.
        /// </summary>
        public bool CheckName(string name,int id)
        {
            if (id <= 0)
            {
                if (this.Context.EquipmentType.Where(s => s.Name == name).FirstOrDefault() != null)
                    return false;
            }
            else {
                if(this.Context.EquipmentType.Where(s=>s.Name==name && s.ID!=id).FirstOrDefault()!=null)
                    return false;
            }
            return true;
        }

        public List<DomainObjects.EquipmentType> GetList(EquipmentTypeFilterationOptions options, string sortExperssion, bool isDescending)
        {
            IQueryable<Inventory.DAL.EquipmentType> es = this.Context.EquipmentType.Include("EquipmentClassification").AsQueryable<Inventory.DAL.EquipmentType>();

            // The Name and Code filters are substring matches, and each one added narrows the
            // query further.
            if (options.Name != null)
                es = es.Where(s => s.Name.Contains(options.Name));

            if (options.Code != null)
                es = es.Where(s => s.Code.Contains(options.Code));

            if (options.ClassificationID.HasValue)
                es = es.Where(s => s.EquipmentClassification.ID == options.ClassificationID);

            return Sort(es, sortExperssion, isDescending).ToDomainObjects();
        }
        private IQueryable<Inventory.DAL.EquipmentType> Sort(IQueryable<Inventory.DAL.EquipmentType> list, string sortExpression, bool isDescending)
        {
            // A null or unrecognized sort expression falls back to ascending by ID and ignores
            // isDescending.
            switch (sortExpression)
            {
                case "Name": return isDescending ? list.OrderByDescending(i => i.Name) : list.OrderBy(i => i.Name);
                case "Code": return isDescending ? list.OrderByDescending(i => i.Code) : list.OrderBy(i => i.Code);
                case "Classification": return isDescending ? list.OrderByDescending(i => i.EquipmentClassification.Name) : list.OrderBy(i => i.EquipmentClassification.Name);
                default: return list.OrderBy(i => i.ID);
            }
        }
    }
}
