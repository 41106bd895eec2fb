/*
 * Business manager for contracting types, built on the shared Context from BusinessManagerBase.
 * Save assigns a code to a new record, derived from the code of the highest-ID row, then maps it
 * to a row and saves. The remaining methods load, filter, sort, check names and delete rows
 * through the same context. Any filtering is done in the query, while the paged-list sort is done
 * in memory after conversion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Inventory.Business.DomainObjects;

using Inventory.DAL;
using System.Linq.Expressions;
using CommonObjects;

namespace Inventory.Business.API
{
    public class ContractingType : BusinessManagerBase<Inventory.Business.DomainObjects.ContractingType>
    {


        #region Public Methods
        public override void Save(Inventory.Business.DomainObjects.ContractingType entity)
        {
            DAL.ContractingTypes DALobject;
            // The generator must be committed after GetCode. The finally block below does this on
            // both success and failure.
            var CodeGenerator = new DivisionCodeGenerator(); ;
           
            if (entity ==  null)
            {
                throw new ArgumentNullException("entity");
            }
            if (entity.ID <= 0)
            {

                var lastDev = Context.ContractingTypes.OrderByDescending(c => c.ID).FirstOrDefault().ToDomainObject();
                if (lastDev != null)
                {
                    // If that row has no code, or there are no rows at all, the new record gets
                    // the code "0".
                    if (lastDev.Code != null)
                        entity.Code = CodeGenerator.GetCode(lastDev.Code);
                    else
                        entity.Code = "0";
                }
                else
                {
                    entity.Code = "0";
                }
            }
                try
                {
                    // Maps to a tracked or new row and saves it. The generated ID is then copied
                    // back so the caller sees the new key.
                    DALobject = entity.ToDalObject(Context);
                    Context.SaveChanges();
                    entity.ID = DALobject.ID;
                }
                catch (Exception exp)
                {
                    // The error is logged and rethrown unchanged, so the caller still gets the
                    // original exception.
                    LoggingService.Log(exp);         
                   
                    throw;
                }
                finally
                {
                    // Runs whether saving succeeded or failed. For an update, GetCode was never
                    // called before this.
                    CodeGenerator.Commit();
                }
           
        }

        /// <summary>
        /// Never returns null. A non-positive ID or a missing row throws EntityNotFoundException.
        /// </summary>
        public override Inventory.Business.DomainObjects.ContractingType GetById(int id)
        {
            if (id <= 0)
                throw new EntityNotFoundException(GlobalResource.ContractingTypes.Title, id );
            var DALOBJ = Context.ContractingTypes.Where(p => p.ID == id).FirstOrDefault();

            if (DALOBJ == null)
                throw new EntityNotFoundException(GlobalResource.ContractingTypes.Title, id);
            var DomainObject = DALOBJ.ToDomainObject();

            if (DomainObject == null)
                throw new EntityNotFoundException(GlobalResource.ContractingTypes.Title, id);
            return DomainObject;
        }


        /// <summary>
        /// Returns every contracting type, unfiltered and in whatever order the database gives.
        /// </summary>
        public List<Inventory.Business.DomainObjects.ContractingType> GetList()
        {
            var List = Context.ContractingTypes;

            return List.ToDomainObjects();
        }
        #endregion


        #region | IsNameExist |
        /// <summary>
        /// Returns true when the name is free and false when another row already uses it. A
        /// non-null, non-zero ID excludes that row, so a record being edited does not clash with
        /// itself. For example, if only row 5 is named "A", IsNameExist("A", 5) gives true.
        /// </summary>
        public bool IsNameExist(string Name, int? ID)
        {
            IQueryable<ContractingTypes> list;
            list = Context.ContractingTypes.Where(d => d.Name == Name);
            if (list != null)
            {
                if ((ID != 0 && ID != null) && (ID != null))
                    list = list.Where(d => d.ID != ID);
            }
            if (list.Count() > 0)
            {
                return false;
            }
            else
            { return true; }

        }
        #endregion

        #region Delete
        /// <summary>
        /// Loads the row by ID, marks it deleted and saves. Any exception from these steps is
        /// rethrown.
        /// </summary>
        public void Delete(Int32 ID)
        {
            ContractingTypes contractingType;
            try
            {
                contractingType = Context.ContractingTypes.Where(d => d.ID == ID).FirstOrDefault();
                Context.DeleteObject(contractingType);
                Context.SaveChanges();
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        #endregion

        #region GetList
         public List<Inventory.Business.DomainObjects.ContractingType> GetList
         (
                    Inventory.Business.DomainObjects.ContractingTypeFilterations options, string sortExperssion, bool isDescending
          )
        {
            // Null options mean no filtering. Each non-null code or name filter adds a substring
            // match inside the database query.
            if (options == null)
                options = new ContractingTypeFilterations();
            var queryableList = Context.ContractingTypes.AsQueryable();

            if (options.code != null)
                queryableList = queryableList.Where(p => p.Code.Contains(options.code));

            if (options.name != null)
                queryableList = queryableList.Where(p => p.Name.Contains(options.name));
            
            

           
            return Sort(queryableList.ToDomainObjects().ToList(), sortExperssion, isDescending).ToList();
        }

        /// <summary>
        /// Sorts by "Code" or "Name". A null or any other expression falls back to Code. Codes are
        /// strings, so "10" sorts before "9".
        /// </summary>
        private List<DomainObjects.ContractingType> Sort(List<DomainObjects.ContractingType> list, string sortExpression, bool isDescending)
        {
            if (sortExpression != null)
            {
                switch (sortExpression)
                {
                    case "Code":
                        return (isDescending) ? list.OrderByDescending(l => l.Code).ToList() : list.OrderBy(l => l.Code).ToList();

                    case "Name":
                        return (isDescending) ? list.OrderByDescending(l => l.Name).ToList() : list.OrderBy(l => l.Name).ToList();
                }

            }
            return (isDescending) ? list.OrderByDescending(l => l.Code).ToList() : list.OrderBy(l => l.Code).ToList();

        }
        #endregion

    }
}
