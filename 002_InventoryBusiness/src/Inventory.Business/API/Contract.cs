/*
 * Manages contracts on top of the entity context: it saves them, assigning a generated code to new
 * ones, drives them through workflow steps and loads single contracts or filtered, sorted and
 * paged lists. Submit and Approve first record a workflow history entry through ProcessFlow and
 * then call Save. GetById and GetList apply the current user's access rules, and GetList also
 * narrows results by the user's roles and by a string of user names wrapped in "{{" and "}}".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Inventory.DAL;
using Inventory.Business.DomainObjects;
using CommonObjects;
using Inventory.Business.Security;
using System.Web;
using System.Data.Objects;
using System.Transactions;
using WorkFlowState = Inventory.Business.DomainObjects.WorkFlowState;
using WorkFlowHistory = Inventory.DAL.WorkFlowHistory;
namespace Inventory.Business.API
{
    public class Contract : BusinessManagerBase<DomainObjects.Contract>
    {
       
        public override void Save(DomainObjects.Contract entity)
        {
            // The generator is created before the try block so that the finally block can call
            // Commit on it whether the save succeeds or throws.
            ContractCodeGenerator contractCodeGenerator = new ContractCodeGenerator();

            try
            {
                // Only new contracts (ID zero or negative) get a code. It is built from the
                // contract with the highest ID and the code of the contract's project.
                if (entity.ID <= 0)// if new
                {
                    var domainContract = Context.Contract.OrderByDescending(c => c.ID).FirstOrDefault().ToDomainObject();
                    var project = Context.Project.Where(p => p.ID == entity.ProjectID).FirstOrDefault();
                    entity.ContractCode = contractCodeGenerator.GetCode(domainContract, project.Code);
                }

                // A State of zero means no state was set, so the contract starts as a draft.
                if (entity.State == 0)
                    entity.State = WorkFlowState.Contract_Draft;

                // The entity is mapped into the context and saved. The generated ID and the child
                // collections are then read back from the saved row, so the caller's object
                // reflects what was stored.
                Inventory.DAL.Contract dalContract = entity.ToDalObject(Context);
                Context.SaveChanges();
                entity.ID = dalContract.ID;
                entity.ContractItems = dalContract.ContractItem.ToDomainObjects(entity);
                entity.ContractPaymentTerms = dalContract.ContractPaymentTerms.ToDomainObjects(entity);

            }
            catch (Exception ex)
            {
                // Failures are logged and rethrown unchanged, so callers still see the original
                // exception.
                LoggingService.Log(ex);
                throw;
            }
            finally
            {
                contractCodeGenerator.Commit();
            }
        }

        public override void Commit(DomainObjects.Contract entity)
        {

        }

        public void Submit(DomainObjects.Contract entity)
        {
            // The workflow step is applied and its history entry is saved with its own SaveChanges
            // before Save persists the contract.
            ProcessFlow(entity);
            Inventory.DAL.Contract dalContract = entity.ToDalObject(Context);
            Save(entity);
        }

        public void Approve(DomainObjects.Contract entity, bool IsBackward, string comment)
        {
            // IsBackward and comment pass straight to the workflow engine. Submit is the same path
            // with false and no comment.
            ProcessFlow(entity, IsBackward, comment);
            Inventory.DAL.Contract dalContract = entity.ToDalObject(Context);
            Save(entity);
        }


        public override DomainObjects.Contract GetById(int id)
        {
            // Non-positive IDs are rejected as not found without querying the database.
            if (id <= 0)
                throw new EntityNotFoundException("Contract", id);

            var Contract = Context.Contract.Where(c => c.ID == id).FirstOrDefault();

            if (Contract == null)
                throw new EntityNotFoundException("Contract", id);

            var domainContract = Contract.ToDomainObject();

            // The authorization check runs on the mapped domain object, after the row is known to
            // exist, so a missing contract and a forbidden one raise different exceptions.
            if (!ProcessWorkFlow.IsUserAuthorizedToView(domainContract))
                throw new AccessIsDeniedException();
                    
            return domainContract;
        }

        public override void ProcessFlow(DomainObjects.Contract entity)
        {
            ProcessFlow(entity, false, null);
        }

        public void ProcessFlow(DomainObjects.Contract entity, bool IsBackward, string comment)
        {
            WorkFlowHistory workFlowHistory = ProcessWorkFlow.ProcessFlow(entity, IsBackward, comment);
            Context.AddToWorkFlowHistory(workFlowHistory);
            Context.SaveChanges();
        }
   

        public int? GetContract_AgreementWorkingItemCustomizationID(int? WorkingItemID, int? ContractWorkingItemID)
        {
            // Returns the ID of the first customization that matches both IDs. When nothing
            // matches, FirstOrDefault yields the default value of that ID's type.
            return Context.Contract_AgreementWorkingItemCustomization.Where(w => w.WorkingItem.ID == WorkingItemID
                && w.Contract_AgreementWorkingItem.ID == ContractWorkingItemID).Select(w => w.ID).FirstOrDefault();
        }

     
        #region Search
        public List<DomainObjects.Contract> GetList(ContractFilterationOptions options, string sortExperssion, bool isDescending, out int itemsCount)
        {
            string userString = ElnolorRoleManager.GetUsersDelegatedThierWorkFor();
            string userName = HttpContext.Current.User.Identity.Name;
            bool isAdmin = ElnolorRoleManager.IsUserInRole("Administrators");


            // Project users and the workflow state's role users are included because the access
            // filters below navigate through them.
            IQueryable<Inventory.DAL.Contract> iquery = Context.Contract.Include("Project.ProjectUsers").Include("WorkFlowState.WorkFlowStateRole.aspnet_Roles.aspnet_Users").AsQueryable();

            if (options == null)
                options = new ContractFilterationOptions();


            if (options.DatePlacedFrom != null)
            {

                // Both bounds are cut to midnight. As a result, an EndDate later in the day on the
                // "to" date falls outside the EndDate <= datePlacedTo test.
                DateTime datePlacedFrom = options.DatePlacedFrom.Value.Date;
                iquery = iquery.Where(c => c.StartDate >= datePlacedFrom);
            }

            if (options.DatePlacedTo != null)
            {
                DateTime datePlacedTo = options.DatePlacedTo.Value.Date;
                iquery = iquery.Where(c => c.EndDate <= datePlacedTo);
            }

            if (options.ContractNo != null)
            {
                // The three number filters search fixed slices of the code. For a 14-character
                // code, this one searches characters 0–5, ContractNo1 searches 6–7, ContractNo2
                // searches 9–13, and character 8 is in no slice.
                iquery = iquery.Where(c => c.ContractCode.Substring(0, c.ContractCode.Length - 8).Contains(options.ContractNo));


            }

            if (options.ContractNo1 != null)
            {

                iquery = iquery.Where(c => c.ContractCode.Substring(c.ContractCode.Length - 8, 2).Contains(options.ContractNo1));

            }

            if (options.ContractNo2 != null)
            {

                iquery = iquery.Where(c => c.ContractCode.Substring(c.ContractCode.Length - 5, 5).Contains(options.ContractNo2));

            }

            if (options.SubContractorID != null)
            {
                iquery = iquery.Where(c => c.SubContractor.ID == options.SubContractorID);
            }

            if (options.StatusID != null)
            {
                iquery = iquery.Where(c => c.WorkFlowState.ID == options.StatusID);
            }


            if (options.ProjectID != null)
            {
                iquery = iquery.Where(c => c.Project.ID == options.ProjectID);
            }
            else if (options.ProjectID == null && !isAdmin)
            {
                iquery = iquery.Where(c =>
                (c.Project.ProjectWarehouse.FirstOrDefault(pw => pw.Project.Destination.DestinationUsers.FirstOrDefault(du => userString.Contains("{{" + du.aspnet_Users.UserName + "}}")) != null)) != null
                || (c.Project.ProjectUsers.FirstOrDefault(wu => userString.Contains("{{" + wu.aspnet_Users.UserName + "}}")) != null));
            }

            // This check uses the current user name only, not the delegated names. A non-admin
            // user sees a contract only if one of that user's roles is attached to the contract's
            // current workflow state.
            if (!isAdmin)
            {
                iquery = iquery.Where(c =>
                    (c.WorkFlowState.WorkFlowStateRole.FirstOrDefault(wr => wr.aspnet_Roles.aspnet_Users.FirstOrDefault(u => u.UserName == userName) != null) != null));
            }

            // Paging needs both PageNumber and NumberOfRows, and Page sets itemsCount. Otherwise
            // every match is counted and returned.
            if (options.PageNumber != null && options.NumberOfRows != null)
            {
                var query = Sort(iquery, sortExperssion, isDescending).Page((int)options.PageNumber, (int)options.NumberOfRows, out itemsCount);

                return query.ToDomainObjects();

            }
            else
            {
                itemsCount = iquery.Count();
                return Sort(iquery, sortExperssion, isDescending).ToDomainObjects();
            }


        }


        private IQueryable<Inventory.DAL.Contract> Sort(IQueryable<Inventory.DAL.Contract> list, string sortExpression, bool isDescending)
        {
            // An unknown or null sort expression falls to the default case, which orders by ID
            // ascending and ignores isDescending. The "Amount" key orders by FinalInsurance.
            switch (sortExpression)
            {
                case "ContractNo":
                    return isDescending ? list.OrderByDescending(i => i.ContractCode)
                                          : list.OrderBy(i => i.ContractCode);                
                case "Project":
                    return isDescending ? list.OrderByDescending(i => i.Project.Name)
                                         : list.OrderBy(i => i.Project.Name);
                case "StartDate":
                    return isDescending ? list.OrderByDescending(i => i.StartDate)
                                         : list.OrderBy(i => i.StartDate);
                case "EndDate":
                    return isDescending ? list.OrderByDescending(i => i.EndDate)
                                         : list.OrderBy(i => i.EndDate);
                case "State":
                    return isDescending ? list.OrderByDescending(i => i.WorkFlowState.Name)
                                          : list.OrderBy(i => i.WorkFlowState.Name);
                case "Amount":
                    return isDescending ? list.OrderByDescending(i => i.FinalInsurance)
                                          : list.OrderBy(i => i.FinalInsurance);
                
                case "SubContractorName":
                    return isDescending ? list.OrderByDescending(i => i.SubContractor.Name)
                                          : list.OrderBy(i => i.SubContractor.Name);
                default:
                    return list.OrderBy(i => i.ID);
            }
        }

        #endregion

  

      
    }
}
