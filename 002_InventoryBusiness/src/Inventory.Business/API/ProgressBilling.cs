/*
 * Builds, saves, advances and lists contract progress bills. A new draft is built from a contract,
 * or from the latest bill on it, and Save stores it with a per-contract serial number. Commit then
 * takes a saved Draft into the workflow, and ProcessFlow moves it on from any later state. Save,
 * Commit and ProcessFlow all work on the inherited Context: they add workflow history and mapped
 * objects to it, then call SaveChanges once, so the bill, its history and any contract change are
 * written together. The list methods build one query, trim it for non-administrators, and convert
 * it to domain objects; the filtered list is then sorted in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonObjects;
using Inventory.Business.DomainObjects;
using Inventory.Business.Security;

namespace Inventory.Business.API
{
	/// <summary>
	/// Manager for progress bills; its public methods expect a bill to be saved before Commit or
	/// ProcessFlow.
	/// </summary>
	public class ProgressBilling : BusinessManagerBase<Inventory.Business.DomainObjects.ProgressBilling>
	{
		#region public

        /// <summary>
        /// Gives the starting point for a new bill on a contract: a fresh draft if the contract has
        /// no bills yet, otherwise one derived from its newest bill.
        /// </summary>
        public Inventory.Business.DomainObjects.ProgressBilling InitialProgressBilling(int contractId)
        {
            // The contract is loaded with its bills and their items, payment terms and contract
            // items, so the newest bill can be turned into a new domain object from this one load.
            Inventory.DAL.Contract dalContract = Context.Contract.Include("ProgressBilling.ProgressBillingItem.ContractPaymentTerms").Include("ProgressBilling.ProgressBillingItem.ContractItem").Where(c => c.ID == contractId).FirstOrDefault();
            Inventory.Business.DomainObjects.Contract contract = dalContract.ToDomainObject();
            
            // Contracts that cannot take progress billing are refused before any bill is built or
            // copied.
            if (!contract.CanDoProgressBilling)
                throw new ElnolorException("Unable to create a new progress billing for this contract");

            // "Newest" means highest ID, not highest Number or latest CreationDate; with bills of
            // ID 5 and 9, bill 9 is used.
            Inventory.DAL.ProgressBilling lastProgressBilling = dalContract.ProgressBilling.OrderByDescending(p => p.ID).FirstOrDefault();
            if (lastProgressBilling == null)
                return InitialProgressBilling(dalContract.ToDomainObject());
            else
                return lastProgressBilling.ToNewDomainObject();
        }
        /// <summary>
        /// Builds a draft from the contract header: today's date, contract code, comment as
        /// payment-terms text and subcontractor name. It then adds one item collection per payment
        /// term, each built from all contract items for that term; with 2 terms and 3 items, two
        /// collections are added.
        /// </summary>
        private Inventory.Business.DomainObjects.ProgressBilling InitialProgressBilling(Inventory.Business.DomainObjects.Contract contract)
        {
            if (!contract.CanDoProgressBilling)
                throw new ElnolorException("Unable to create a new progress billing for this contract");

            // State starts as Draft, the same state Save sets on every call.
            Inventory.Business.DomainObjects.ProgressBilling progressBilling = new Inventory.Business.DomainObjects.ProgressBilling
            {
                ContractID = contract.ID,
                CreationDate = System.DateTime.Today,
                ContractNumber = contract.ContractCode,
                PaymentTermsDetails = contract.Comment,
                SubContractor = contract.SubContractorName,
                State = WorkFlowState.ProgressBilling_Draft
            };

            foreach (ContractPaymentTerm term in contract.ContractPaymentTerms)
                progressBilling.ProgressBillingItemCollection.Add(contract.ContractItems.ToProgressBillingItemCollection( term));

            return progressBilling;
        }

        /// <summary>
        /// Saves a bill and resets it to Draft; an ID above zero means update, anything else means
        /// a new bill that gets a serial number.
        /// </summary>
        public override void Save(Inventory.Business.DomainObjects.ProgressBilling entity)
        {
			if (entity == null) throw new ArgumentNullException("entity");
            // Any bill passed to Save goes back to Draft, whatever state it had.
            entity.State = WorkFlowState.ProgressBilling_Draft;
            // Mapping onto the shared Context comes first so both branches below save the same DAL
            // object.
            Inventory.DAL.ProgressBilling dalEntity = entity.ToDalObject(Context);
			if (entity.ID > 0)
				Context.SaveChanges();
			else
			{
                // A new bill may change its contract, so the contract is fetched through the
                // contract manager.
                Contract contractManager = new Contract();
                Inventory.Business.DomainObjects.Contract domainContract = contractManager.GetById(entity.ContractID);
                // The lock spans serial generation and SaveChanges so two saves in this process
                // cannot both read the same highest number before either is written; being static,
                // it covers every instance but only this process.
                lock (locker)
                {
                    GenerateProgressBillingSerial(dalEntity);
                    // When the contract is in Approved state, saving a bill also steps the
                    // contract's workflow, records that history and maps the contract, all written
                    // by the same SaveChanges.
                    if (domainContract.State == WorkFlowState.Contract_Approved)
                    {
                        Inventory.DAL.WorkFlowHistory wf = ProcessWorkFlow.ProcessFlow(domainContract);
                        Context.AddToWorkFlowHistory(wf);
                        domainContract.ToDalObject(Context);
                    }
                    Context.SaveChanges();
                }
				
			}
            // Copies the key back so the caller can go on to Commit or ProcessFlow, which refuse
            // IDs of zero or below.
            entity.ID = dalEntity.ID;
		}
        
        /// <summary>
        /// Sets the next serial for the bill's contract from the highest stored Number for that
        /// contract, so numbering restarts at 0001 on each contract. Numbers are zero-padded to
        /// four digits, which keeps the string ordering in the query equal to numeric order up to
        /// 9999. Example: highest "0007" parses to 7 and gives "0008".
        /// </summary>
        private void GenerateProgressBillingSerial(Inventory.DAL.ProgressBilling dalEntity)
        {
            string highestNumber = Context.ProgressBilling.Where(p=>p.Contract.ID == dalEntity.Contract.ID).OrderByDescending(p=>p.Number).Select(p=>p.Number).FirstOrDefault();
            int lastNumber;
            // No earlier bill (null) or a non-numeric Number gives "0001".
            if (!int.TryParse(highestNumber, out lastNumber))
                dalEntity.Number = 1.ToString("0000");
            else
                dalEntity.Number = (lastNumber + 1).ToString("0000");

        }

        /// <summary>
        /// Sends a saved Draft bill into the workflow; any other state or an unsaved bill is
        /// refused.
        /// </summary>
        public override void Commit(Inventory.Business.DomainObjects.ProgressBilling entity)
        {
			if (entity == null) throw new ArgumentNullException("entity");
            if (entity.ID <= 0)
                throw new ElnolorException("ProgressBilling need to be saved first");

            if (entity.State != WorkFlowState.ProgressBilling_Draft)
                throw new ElnolorException("Only 'Draft' state are allowed to Commit");

            // History is added to the Context before the bill is mapped, and one SaveChanges
            // writes both.
            Inventory.DAL.WorkFlowHistory wf = ProcessWorkFlow.ProcessFlow(entity);
            Context.AddToWorkFlowHistory(wf);
            Inventory.DAL.ProgressBilling dalEntity = entity.ToDalObject(Context);
            Context.SaveChanges();
        }

        /// <summary>
        /// Default step is forward with no comment.
        /// </summary>
        public override void ProcessFlow(Inventory.Business.DomainObjects.ProgressBilling entity)
        {
			ProcessFlow(entity, false, null);
        }

        /// <summary>
        /// Moves a bill one workflow step, backward when isBackword is true, passing the comment to
        /// the workflow. Draft bills are refused here; they must go through Commit first.
        /// </summary>
        public void ProcessFlow(Inventory.Business.DomainObjects.ProgressBilling entity, bool isBackword, string comment)
        {
			if (entity == null) throw new ArgumentNullException("entity");
            if (entity.ID <= 0)
                throw new ElnolorException("ProgressBilling need to be saved first");
            if (entity.State == WorkFlowState.ProgressBilling_Draft)
                throw new InvalidStateException("ProcessFlow", "Draft");
			
            // The user must be allowed to view the bill before any history is created.
            if (!ProcessWorkFlow.IsUserAuthorizedToView(entity)) throw new AccessIsDeniedException();
            Inventory.DAL.WorkFlowHistory wf = ProcessWorkFlow.ProcessFlow(entity, isBackword, comment);
            Context.AddToWorkFlowHistory(wf);

            Inventory.DAL.ProgressBilling dalEntity = entity.ToDalObject(true, true, Context);

            // Once the bill reaches the workflow's last state and is marked final, the contract
            // also takes one workflow step. Its history and mapped changes are written by the same
            // SaveChanges as the bill.
            if (ProcessWorkFlow.IsLastState(entity))
            {
                if (entity.IsFinal)
                {
                    Contract contractManager = new Contract();
                    Inventory.Business.DomainObjects.Contract domainContract = contractManager.GetById(entity.ContractID);
                    Inventory.DAL.WorkFlowHistory wf2 = ProcessWorkFlow.ProcessFlow(domainContract);
                    Context.AddToWorkFlowHistory(wf2);
                    domainContract.ToDalObject(Context);
                }
                Context.SaveChanges();
            }
            else
                Context.SaveChanges();
        }

        /// <summary>
        /// Loads one bill with its state, contract, project, subcontractor, statements and items,
        /// then checks the user may view it.
        /// </summary>
        public override Inventory.Business.DomainObjects.ProgressBilling GetById(int id)
        {
            // Zero or negative IDs are reported as not found without querying.
            if (id <= 0) throw new EntityNotFoundException("ProgressBilling", id);
            Inventory.DAL.ProgressBilling dalEntity = Context.ProgressBilling.Include("WorkFlowState").Include("Contract.Project").Include("Contract.SubContractor").Include("ProgressBillingStatement")
                .Include("ProgressBillingItem.ContractItem").Include("ProgressBillingItem.ContractPaymentTerms")
                .Where(p => p.ID == id).FirstOrDefault();
            if (dalEntity == null) throw new EntityNotFoundException("ProgressBilling", id);
            Inventory.Business.DomainObjects.ProgressBilling result = dalEntity.ToDomainObject();
            // The check comes after loading, so a bill that exists but may not be viewed raises
            // AccessIsDenied rather than not-found.
            if (!ProcessWorkFlow.IsUserAuthorizedToView(result)) throw new AccessIsDeniedException();
            return result;
        }

        /// <summary>
        /// Lists all bills for administrators; for others only those that pass the visibility rule
        /// below.
        /// </summary>
        public List<Inventory.Business.DomainObjects.ProgressBilling> GetList()
        {
            // The string is matched as "{{name}}" per user, so a user "ann" is not matched inside
            // "{{joann}}"; a string "{{user1}}{{user2}}" stands for both users.
            string userString = ElnolorRoleManager.GetUsersDelegatedThierWorkFor();
            bool isAdministrator = ElnolorRoleManager.IsUserInRole("Administrators");
            string userName = System.Web.HttpContext.Current.User.Identity.Name;

            IQueryable<Inventory.DAL.ProgressBilling> list =
                Context.ProgressBilling.Include("WorkFlowState").Include("Contract.Project").Include("Contract.SubContractor").Include("ProgressBillingStatement")
                .Include("ProgressBillingItem.ContractItem").Include("ProgressBillingItem.ContractPaymentTerms")
                .Include("WorkFlowState.WorkFlowStateRole.aspnet_Roles.aspnet_Users")
                .AsQueryable();

            if (!isAdministrator)
            {
                // A bill is visible if a destination user of any warehouse project is in the
                // delegated set. It is also visible if a project user is in the delegated set and
                // the signed-in user, by own name only, holds a role on the current state. That
                // state is the first statement's state when the bill has a statement, otherwise
                // the bill's own state.
                list = list.Where(
                    c=> 
                        (
                            c.Contract.Project.ProjectWarehouse.Where(pw => pw.Project.Destination.DestinationUsers.Where(du => userString.Contains("{{" + du.aspnet_Users.UserName + "}}")).FirstOrDefault() != null).FirstOrDefault() != null
                        )
                        || (
                            c.Contract.Project.ProjectUsers.Where(du => userString.Contains("{{" + du.aspnet_Users.UserName + "}}")).FirstOrDefault() != null
                            && (
                                (
                                    c.ProgressBillingStatement.FirstOrDefault() == null
                                    && c.WorkFlowState.WorkFlowStateRole.Where(wr => wr.aspnet_Roles.aspnet_Users.Where(u => u.UserName == userName).FirstOrDefault() != null).FirstOrDefault() != null
                                )
                                || (
                                    c.ProgressBillingStatement.FirstOrDefault() != null
                                    && c.ProgressBillingStatement.FirstOrDefault().WorkFlowState.WorkFlowStateRole.Where(wr => wr.aspnet_Roles.aspnet_Users.Where(u => u.UserName == userName).FirstOrDefault() != null).FirstOrDefault() != null
                                )
                            )
                        )
                );
            }
            // The query runs here; everything above only composed it.
            return list.ToDomainObjects();
        }

        /// <summary>
        /// Same visibility rule as GetList, plus optional filters; a null filter value means that
        /// filter is skipped.
        /// </summary>
        public List<Inventory.Business.DomainObjects.ProgressBilling> GetList(ProgressBillingFilterationOptions options, string sortExperssion, bool isDescending)
        {

            string userString = ElnolorRoleManager.GetUsersDelegatedThierWorkFor();
            bool isAdministrator = ElnolorRoleManager.IsUserInRole("Administrators");
            string userName = System.Web.HttpContext.Current.User.Identity.Name;

            // A null options object means no filters at all.
            if (options == null) options = new ProgressBillingFilterationOptions();
            IQueryable<Inventory.DAL.ProgressBilling> list =
                Context.ProgressBilling.Include("WorkFlowState").Include("Contract.Project").Include("Contract.SubContractor").Include("ProgressBillingStatement")
                .Include("ProgressBillingItem.ContractItem").Include("ProgressBillingItem.ContractPaymentTerms")
                .Include("WorkFlowState.WorkFlowStateRole.aspnet_Roles.aspnet_Users")
                .AsQueryable();

            // Each filter is added to the same IQueryable, so all run as one query.
            if (options.ProjectID != null) list = list.Where(c => c.Contract.Project.ID == options.ProjectID);
            if (!isAdministrator)
            {
                list = list.Where(
                   c =>
                       (
                            c.Contract.Project.ProjectWarehouse.Where(pw => pw.Project.Destination.DestinationUsers.Where(du => userString.Contains("{{" + du.aspnet_Users.UserName + "}}")).FirstOrDefault() != null).FirstOrDefault() != null
                       )
                       || (
                           c.Contract.Project.ProjectUsers.Where(du => userString.Contains("{{" + du.aspnet_Users.UserName + "}}")).FirstOrDefault() != null
                           && (
                               (
                                   c.ProgressBillingStatement.FirstOrDefault() == null
                                   && c.WorkFlowState.WorkFlowStateRole.Where(wr => wr.aspnet_Roles.aspnet_Users.Where(u => u.UserName == userName).FirstOrDefault() != null).FirstOrDefault() != null
                               )
                               || (
                                   c.ProgressBillingStatement.FirstOrDefault() != null
                                   && c.ProgressBillingStatement.FirstOrDefault().WorkFlowState.WorkFlowStateRole.Where(wr => wr.aspnet_Roles.aspnet_Users.Where(u => u.UserName == userName).FirstOrDefault() != null).FirstOrDefault() != null
                               )
                           )
                       )
               );
            }
            // The start date is cut to midnight so the whole first day is included.
            if (options.DatePlacedFrom != null) { DateTime datePlacedFrom = options.DatePlacedFrom.Value.Date; list = list.Where(p => p.CreationDate >= datePlacedFrom); }
            // The end bound is the last minute of the given day: day D at 15:30 becomes D+1 at
            // 00:00, minus one minute, giving D at 23:59.
            if (options.DatePlacedTo != null) { DateTime datePlacedTo = options.DatePlacedTo.Value.Date.AddDays(1).Date.AddMinutes(-1); list = list.Where(p => p.CreationDate <= datePlacedTo); }
            if (options.SubContractorID != null) list = list.Where(p => p.Contract.SubContractor.ID == options.SubContractorID);
            // Partial match on the serial: "12" matches both "0012" and "0120".
            if (options.ProgressBillingNo != null) list = list.Where(p => p.Number.Contains(options.ProgressBillingNo));
            if (options.IsFinal != null) list = list.Where(p => p.IsFinal == options.IsFinal);
            if (options.StateID != null) list = list.Where(p => p.WorkFlowState.ID == options.StateID);

            // Sorting is done in memory on the converted domain objects.
            return Sort(list.ToDomainObjects(), sortExperssion, isDescending);
        }

        
        #endregion

        #region Private

        /// <summary>
        /// Static so every ProgressBilling manager in the process shares one lock for serial
        /// generation.
        /// </summary>
        private static object locker = new object();

        /// <summary>
        /// Orders bills by the named column; a null or unknown expression falls to the default
        /// branch and sorts by Number.
        /// </summary>
        private System.Collections.Generic.List<Inventory.Business.DomainObjects.ProgressBilling> Sort(List<Inventory.Business.DomainObjects.ProgressBilling> list, string sortExpression, bool isDescending)
        {
            switch (sortExpression)
            {
                case "PreviousTotalValueDone":
                    {
                        if (isDescending)
                            return list.OrderByDescending(l => l.PreviousTotalValueDone).ToList();
                        else
                            return list.OrderBy(l => l.PreviousTotalValueDone).ToList();
                    }
                case "PreviousValueHeld":
                    {
                        if (isDescending)
                            return list.OrderByDescending(l => l.PreviousValueHeld).ToList();
                        else
                            return list.OrderBy(l => l.PreviousValueHeld).ToList();
                    }
                case "TotalCompletion":
                    {
                        if (isDescending)
                            return list.OrderByDescending(l => l.TotalCompletion).ToList();
                        else
                            return list.OrderBy(l => l.TotalCompletion).ToList();
                    }
                case "TotalValueDone":
                    {
                        if (isDescending)
                            return list.OrderByDescending(l => l.TotalValueDone).ToList();
                        else
                            return list.OrderBy(l => l.TotalValueDone).ToList();
                    }
                case "SubContractor":
                    {
                        if (isDescending)
                            return list.OrderByDescending(l => l.SubContractor).ToList();
                        else
                            return list.OrderBy(l => l.SubContractor).ToList();
                    }
                case "CreationDate":
                    {
                        if (isDescending)
                            return list.OrderByDescending(l => l.CreationDate).ToList();
                        else
                            return list.OrderBy(l => l.CreationDate).ToList();
                    }
                case "ValueHeld":
                    {
                        if (isDescending)
                            return list.OrderByDescending(l => l.ValueHeld).ToList();
                        else
                            return list.OrderBy(l => l.ValueHeld).ToList();
                    }
                case "ValueDue":
                    {
                        if (isDescending)
                            return list.OrderByDescending(l => l.ValueDue).ToList();
                        else
                            return list.OrderBy(l => l.ValueDue).ToList();
                    }
                case "Project":
                    {
                        if (isDescending)
                            return list.OrderByDescending(l => l.Project).ToList();
                        else
                            return list.OrderBy(l => l.Project).ToList();
                    }
                case "IsFinal":
                    {
                        if (isDescending)
                            return list.OrderByDescending(l => l.IsFinal).ToList();
                        else
                            return list.OrderBy(l => l.IsFinal).ToList();
                    }
                // Number is a zero-padded string, so string order matches numeric order for
                // four-digit serials.
                case "Number":
                    {
                        if (isDescending)
                            return list.OrderByDescending(l => l.Number).ToList();
                        else
                            return list.OrderBy(l => l.Number).ToList();
                    }
                case "ContractNumber":
                    {
                        if (isDescending)
                            return list.OrderByDescending(l => l.ContractNumber).ToList();
                        else
                            return list.OrderBy(l => l.ContractNumber).ToList();
                    }
                // States are ordered by their names as text, not by their numeric values.
                case "State":
                    {
                        if (isDescending)
                            return list.OrderByDescending(l => l.State.ToString()).ToList();
                        else
                            return list.OrderBy(l => l.State.ToString()).ToList();
                    }
                // Bills with no statement state sort as an empty string, so they come first
                // ascending and last descending.
                case "ProgressBillingStatementState":
                    {
                        if (isDescending)
                            return list.OrderByDescending(l => l.StatementState.HasValue ? l.StatementState.ToString() : "").ToList();
                        else
                            return list.OrderBy(l => l.StatementState.HasValue ? l.StatementState.ToString() : "").ToList();
                    }
                // Same ordering as the "Number" case.
                default:
                    {
                        if (isDescending)
                            return list.OrderByDescending(l => l.Number).ToList();
                        else
                            return list.OrderBy(l => l.Number).ToList();
                    }
            }
        }

        #endregion
	}
}
