/*
 * Manages subcontractor records through the data context. It saves them with a unique-name check,
 * loads one record with its related data, lists them with filters, role-based visibility and
 * sorting, deletes one together with its categorizations, and moves records through workflow
 * states. Commit with a comment first records workflow history through ProcessFlow and then
 * persists the entity through Save. Save, both ProcessFlow overloads and DeleteSubContractor each
 * end with Context.SaveChanges, so pending context changes are written at those points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Inventory.Business.DomainObjects;
using System.Data;
using Inventory.DAL;
using CommonObjects;
using System.Web;
using System.Web.Security;
using SubContractor = Inventory.Business.DomainObjects.SubContractor;
using WorkFlowState = Inventory.Business.DomainObjects.WorkFlowState;
namespace Inventory.Business.API
{
    public class SubContractors : BusinessManagerBase<SubContractor>
    {
        public override void Save(SubContractor entity)
        {
            // A State of 0 is treated as unset, so a new subcontractor starts in the
            // SubContractor_Draft state.
            if (entity.State == 0)
                entity.State = WorkFlowState.SubContractor_Draft;
           var sub= entity.ToDALObject(Context);
           // The name check runs before SaveChanges, so a duplicate name throws ExistNameException
           // and this call saves nothing.
           if (!CheckName(entity.Name, entity.ID))
               throw new ExistNameException(GlobalResource.SubContractor.SubContractorNameException);
          
            Context.SaveChanges();
            // The key is read back from the DAL object after SaveChanges, so a newly created
            // entity leaves with its generated ID.
            entity.ID = sub.ID;
          
        }
        public override void Commit(SubContractor entity)
        {
           
        }
        public void Commit(SubContractor entity,string comment)
        {
            // The history entry is saved here, before Save persists the entity itself.
            ProcessFlow(entity, comment);
           var sub= entity.ToDALObject(Context);
           Save(entity);

        }
        public override SubContractor GetById(int id)
        { var sub = Context.SubContractor.Include("TaxStatus").Include("City").Include("SubContractorCategorization").Include("WorkFlowState").Where(p => p.ID == id).FirstOrDefault();
        // Returns null rather than throwing when no subcontractor has this id.
        if (sub == null)
            return null;
        var obj = sub.ToDomainObject();
        obj.SubContractorCategorization = new List<DomainObjects.SubContractorCategorization>();
        // Categorizations are converted from the collection loaded by the Include above.
        obj.SubContractorCategorization = sub.SubContractorCategorization.ToDomainObjects();
        return obj;
        }
        /// <summary>
        /// Returns true when no other subcontractor holds the name. For id 5, the record with ID 5
        /// is excluded, so keeping its own name passes. For id 0 or below, any match fails.
        /// </summary>
        public bool CheckName(string name,int id)
        {
            // in case of update
            if (id > 0)
            {
                if (Context.SubContractor.Where(s => s.Name == name && s.ID != id).FirstOrDefault() != null)
                    return false;
            }// in case of create
            else
            {
                if (Context.SubContractor.Where(s => s.Name == name).FirstOrDefault() != null)
                    return false;
            }
            return true;
        }
        public override void ProcessFlow(SubContractor entity)
        {


            // The current state's row supplies NextStateID, which is the state the entity moves
            // to.
            var wsRecord =Context.WorkFlowState.Where(i => i.ID == (int)entity.State).FirstOrDefault();

            if (wsRecord == null)
                throw new EntityNotFoundException("SubContractor State", (int)entity.State);
            // A null NextStateID becomes state 0 through GetValueOrDefault.
            entity.State = (WorkFlowState)wsRecord.NextStateID.GetValueOrDefault();
            var subContractor= entity.ToDALObject(Context);
            Context.SaveChanges();
        }
        public void ProcessFlow(SubContractor entity,string comment)
        {
          




            // The history record is built from the entity and the comment, then added to the
            // context and saved.
            var obj= ProcessWorkFlow.ProcessFlow(entity, comment);
            Context.AddToWorkFlowHistory(obj);
            Context.SaveChanges();
        }
        public List<SubContractor> GetList(SubContractorFilterationOptions options, string sortExperssion, bool isDescending)
        {

            // Relies on HttpContext.Current, so it needs an active web request. Non-administrators
            // are limited by the filter further down.
            bool isAdmin = Roles.IsUserInRole("Administrators");
            var username = System.Web.HttpContext.Current.User.Identity.Name;


            var list = Context.SubContractor.Include("TaxStatus").Include("Contract").Include("SubContractorCategorization.WorkingItemSubCategory.WorkingItemCategory").Include("WorkFlowState.WorkFlowStateRole.aspnet_Roles.aspnet_Users").AsQueryable();
            

            #region Apply Mapping

            // Each flag filters only when it is true. Null or false leaves that column unfiltered.
            if (options.Apply ?? false)
                list = list.Where(s => s.Apply == options.Apply);
            if (options.Supply ?? false)
                list = list.Where(s => s.Supply == options.Supply);
            if(options.ApplyAndSupply??false)
                list = list.Where(s => s.SupplyAndApply == options.ApplyAndSupply);
            #endregion


            #region filteration
            if (options.Name != null)
                list = list.Where(s => s.Name.Contains(options.Name));
            if (options.Code != null)
                list = list.Where(s => s.Code.Contains(options.Code));
            // A subcontractor matches when any of its categorizations has the requested
            // subcategory.
            if (options.SubCategoryID.HasValue)
                list = list.Where(s => (s.SubContractorCategorization.Where(c => c.WorkingItemSubCategory.ID == options.SubCategoryID).FirstOrDefault() != null));
            if (options.CategoryID.HasValue)
                list = list.Where(s => (s.SubContractorCategorization.Where(c => c.WorkingItemSubCategory.WorkingItemCategory.ID == options.CategoryID).FirstOrDefault() != null));
            if (options.StateID.HasValue)
                list = list.Where(e => e.WorkFlowState.ID == options.StateID);
            // Keeps only records whose workflow state has a role that contains the current user
            // name.
            if (!isAdmin)
                list = list.Where(c => c.WorkFlowState.WorkFlowStateRole.Where(wr => wr.aspnet_Roles.aspnet_Users.Where(u => u.UserName == username).FirstOrDefault() != null).FirstOrDefault() != null);
            #endregion filteration
            // All filters compose into one query, which runs when the sorted results are
            // converted.
            return Sort(list, sortExperssion, isDescending).ToDomainObjects();
        }
        IQueryable<DAL.SubContractor> Sort(IQueryable<DAL.SubContractor> list, string sortExpression, bool isDescending)
        {
            // Null or unknown sort expressions fall back to ascending ID and ignore isDescending.
            switch (sortExpression)
            {
                case "Name":
                    if (isDescending)
                        return list.OrderByDescending(i => i.Name);
                    else
                        return list.OrderBy(i => i.Name);

                case "Code":
                    if (isDescending)
                        return list.OrderByDescending(i => i.Code);
                    else
                        return list.OrderBy(i => i.Code);

                default:
                    return list.OrderBy(i => i.ID);

            }
        }
        public void DeleteSubContractor(int id)
        {
           var sub = Context.SubContractor.Where(s => s.ID == id).FirstOrDefault();
            // An id with no matching record is silently ignored.
            if (sub == null)
                return;
            // Categorizations are loaded explicitly so that they can be deleted along with the
            // parent.
            if(!sub.SubContractorCategorization.IsLoaded)
                sub.SubContractorCategorization.Load();
            // Walking backward keeps removals during the loop from shifting items not yet visited.
            // Only categorizations in the Unchanged state are deleted.
            for (int i = sub.SubContractorCategorization.Count - 1; i >= 0; i--)
                if (sub.SubContractorCategorization.ElementAt(i).EntityState == EntityState.Unchanged)
                    Context.DeleteObject(sub.SubContractorCategorization.ElementAt(i));
            Context.DeleteObject(sub);
            Context.SaveChanges();

        }
    }
}
