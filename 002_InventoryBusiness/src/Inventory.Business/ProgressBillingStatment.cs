/*
 * Manages progress billing statements and converts them between domain objects and DAL rows. Save
 * stores a statement and sets an unset state to Draft. Commit accepts only a saved Draft
 * statement, and ProcessFlow accepts only saved statements that have left Draft; both add a
 * workflow history row from ProcessWorkFlow. GetById loads a statement and checks view rights.
 * Every write goes through the inherited Context and ends in one SaveChanges call, so the history
 * row and the statement changes are written together by that call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonObjects;
using Inventory.DAL;
using Inventory.Business.DomainObjects;
using System.Data;
using System.Data.Objects;
using Inventory.Business.API;
using WorkFlowState = Inventory.Business.DomainObjects.WorkFlowState;
using WorkFlowHistory = Inventory.DAL.WorkFlowHistory;

namespace Inventory.Business
{
    public class ProgressBillingStatment : BusinessManagerBase<DomainObjects.ProgressBillingStatment>
    {
        /// <summary>
        /// Maps the entity onto a tracked DAL row, which is new when ID &lt;= 0 and loaded
        /// otherwise, then saves. The generated key is copied back to entity.ID, which Commit and
        /// ProcessFlow need because they reject ID &lt;= 0.
        /// </summary>
        public override void Save(DomainObjects.ProgressBillingStatment entity)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");
            try
            {
                var state = entity.State;
                // A State of 0 means none was set. It becomes Draft so that the statement can
                // later pass Commit, which accepts only Draft.
                if (state == 0) //No state specified
                {
                    entity.State = WorkFlowState.ProgressBillingStatement_Draft;
                }
               
                // Uses the full mapping. For a new statement this also adds the row to the context
                // and links its progress billing.
                var spbs = entity.ToDalObject(Context);
                Context.SaveChanges();
                entity.ID = spbs.ID;
            }
            catch (Exception ex)
            {
                // The error is logged and then rethrown with a bare throw, which keeps the
                // original stack trace.
                LoggingService.Log(ex);
                throw;
            }
        }

        /// <summary>
        /// Requires a saved statement (ID &gt; 0) in Draft state. The history row is added before
        /// the mapping, and the SaveChanges call at the end stores both.
        /// </summary>
        public override void Commit(DomainObjects.ProgressBillingStatment entity)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");
            if (entity.ID <= 0)
                throw new ElnolorException("ProgressBillingStatment need to be saved first");
            if (entity.State != WorkFlowState.ProgressBillingStatement_Draft)
                throw new ElnolorException("Only 'Draft' state are allowed to Commit");
           

            // Work Flow functionality
            WorkFlowHistory newFlow = ProcessWorkFlow.ProcessFlow(entity);
            Context.AddToWorkFlowHistory(newFlow);
            // end

            var eTrn = entity.ToDalObject(Context);
            // The mapping used here is the full one, not the stateOnly one, so field edits made
            // since Save are stored as well.
            Context.SaveChanges();

            
        }

        /// <summary>
        /// An id &lt;= 0 is reported as not found without running a query. A missing row or a user
        /// without view rights raises an exception instead of returning null.
        /// </summary>
        public override DomainObjects.ProgressBillingStatment GetById(int id)
        {
            if (id <= 0)
                throw new EntityNotFoundException("ProgressBillingStatement", id);

            var trn = Context.ProgressBillingStatement.Where(p => p.ID == id).FirstOrDefault();

            if (trn == null)
                throw new EntityNotFoundException("ProgressBillingStatement", id);

            var result = trn.ToDomainObject();

            // for view case check only
            if (!ProcessWorkFlow.IsUserAuthorizedToView(result))
                throw new AccessIsDeniedException();

            return result;
        }

        public override void ProcessFlow(DomainObjects.ProgressBillingStatment entity)
        {
            // Moves the workflow forward (isBackword false) and passes no comment.
            ProcessFlow(entity, false, null);
        }

        /// <summary>
        /// isBackword and comment are passed to ProcessWorkFlow.ProcessFlow. Draft statements are
        /// refused here because they must go through Commit. The view check is the same one GetById
        /// uses. The stateOnly mapping then writes only the state reference and the two totals.
        /// </summary>
        public void ProcessFlow(DomainObjects.ProgressBillingStatment entity, bool isBackword, string comment)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");
            if (entity.ID <= 0)
                throw new ElnolorException("ProgressBillingStatment need to be saved first");
            if (entity.State == WorkFlowState.ProgressBillingStatement_Draft)
                throw new InvalidStateException("ProcessFlow", "Draft");
            if (!ProcessWorkFlow.IsUserAuthorizedToView(entity))
                throw new AccessIsDeniedException();
           
            // Work Flow functionality
            WorkFlowHistory newFlow = ProcessWorkFlow.ProcessFlow(entity, isBackword, comment);
            // The history row is only stored by the SaveChanges below, together with the statement
            // update.
            Context.AddToWorkFlowHistory(newFlow);
            // end

            var eTrn = entity.ToDalObject(true, Context);
            Context.SaveChanges();
        }

        /// <summary>
        /// Loads the progress billing with the given ID together with its Contract in one query. It
        /// sets DownPayment and ProgressBilling on the passed entity and returns that same
        /// instance.
        /// </summary>
        public DomainObjects.ProgressBillingStatment GetProgressBillingForThatStatment(DomainObjects.ProgressBillingStatment entity, int ProgressBillingID)
        {
            var pb = Context.ProgressBilling.Include("Contract").Where(p => p.ID == ProgressBillingID).FirstOrDefault();
            entity.DownPayment = pb.Contract.DownPayment;
            entity.ProgressBilling = pb.ToDomainObject();

            return entity;
        }
    }

    /// <summary>
    /// Conversions between DAL.ProgressBillingStatement rows and domain statements. The list forms
    /// build their result eagerly.
    /// </summary>
    public static class ProgressBillingStatmentExtensionMethods
    {
        public static IEnumerable<DomainObjects.ProgressBillingStatment> ToDomainObjects(this IEnumerable<DAL.ProgressBillingStatement> list, DAL.InventoryEntities context)
        {
            List<DomainObjects.ProgressBillingStatment> result = new List<DomainObjects.ProgressBillingStatment>();
            // Builds the result eagerly, so the source sequence is enumerated once, here.
            foreach (DAL.ProgressBillingStatement p in list)
                result.Add(p.ToDomainObject());
            return result;
        }
        /// <summary>
        /// Loads the progress billing, contract and workflow state references first, because the
        /// initializer reads through ProgressBilling.Contract and WorkFlowState. DownPayment and
        /// WorkInssurance come from the contract, not from the statement row. State is the workflow
        /// state row ID cast to the enum, so the enum values must match those IDs.
        /// </summary>
        public static DomainObjects.ProgressBillingStatment ToDomainObject(this DAL.ProgressBillingStatement entity)
        {
            if (entity == null)
                return null;

            DAL.DalService.Load(entity.ProgressBillingReference);
            DAL.DalService.Load(entity.ProgressBilling.ContractReference);
            DAL.DalService.Load(entity.WorkFlowStateReference);
            
            var result = new DomainObjects.ProgressBillingStatment()
            {
                ID = entity.ID,
                FinalWorkingInsurance = entity.FinalWorkingInsurance,
                Incentives = entity.Incentives,
                PrimaryWorkingInsurance = entity.PrimaryWorkingInsurance,
                ProgressBilling = entity.ProgressBilling.ToDomainObject(),
                ProgressBillingID = entity.ProgressBilling.ID,
                SalesTaxes = entity.SalesTaxes,
                SocialInsurance = entity.SocialInsurance,
                Taxes = entity.Taxes,
                TransactionDate = entity.TransactionDate,
                TransactionNumber = entity.TransactionNumber,
                FinalWorkingInsurancePercentage = entity.FinalWorkingInsurancePercentage,
                IncentivesPercentage = entity.IncentivesPercentage,
                PrimaryWorkingInsurancePercentage = entity.PrimaryWorkingInsurancePercentage,
                SocialInsurancePercentage = entity.SocialInsurancePercentage,
                TaxesPercentage = entity.TaxesPercentage,
                SalesTaxesPercentage = entity.SalesTaxesPercentage,
                DownPayment = entity.ProgressBilling.Contract.DownPayment,
                WorkInssurance = entity.ProgressBilling.Contract.WorkInsurance,
                TotalNet = entity.TotalNet,
                TotalWorkValue  = entity.TotalWorkValue,
                TotalDeductions = entity.TotalDeductions,
                DownPaymentAmount = entity.DownPaymentsAmount,
                DownPaymentsPercenetage = entity.DownPaymentsPercentage,
                PreviousTotalValueDone = entity.PreviousTotalValueDone,
                
                State = (WorkFlowState)entity.WorkFlowState.ID
            };
            return result;
        }

        public static IEnumerable<DAL.ProgressBillingStatement> ToDalObjects(this IEnumerable<DomainObjects.ProgressBillingStatment> list, DAL.InventoryEntities context)
        {
            List<DAL.ProgressBillingStatement> result = new List<DAL.ProgressBillingStatement>();
            // Each item goes through the full mapping, so items with ID <= 0 are added to the
            // context as new rows.
            foreach (DomainObjects.ProgressBillingStatment p in list)
                result.Add(p.ToDalObject(context));
            return result;
        }
        public static DAL.ProgressBillingStatement ToDalObject(this DomainObjects.ProgressBillingStatment item, DAL.InventoryEntities context)
        {
            return item.ToDalObject(false, context);
        }

        /// <summary>
        /// When item.ID &gt; 0, the existing row is loaded and a missing row throws. Otherwise a
        /// new row is created and attached to the context. With stateOnly true, only the workflow
        /// state and the two totals are written.
        /// </summary>
        public static DAL.ProgressBillingStatement ToDalObject(this DomainObjects.ProgressBillingStatment item, bool stateOnly, DAL.InventoryEntities context)
        {
            if (item == null)
                return null;
            DAL.ProgressBillingStatement entity = null;

            if (item.ID > 0)
            {
                entity = context.ProgressBillingStatement.Include("ProgressBilling").Where(s => s.ID == item.ID).FirstOrDefault();
                if (entity == null)
                    throw new EntityNotFoundException("Progress Billing Statement", item.ID);
            }
            else
            {
                entity = new DAL.ProgressBillingStatement();
                context.AddToProgressBillingStatement(entity);
                // For a new statement the billing is looked up by item.ProgressBilling.ID, so
                // item.ProgressBilling must be set.
                var pb = context.ProgressBilling.Where(p => p.ID == item.ProgressBilling.ID).FirstOrDefault();
                if (pb == null) throw new EntityNotFoundException("Progress Billing", item.ProgressBilling.ID);
                entity.ProgressBilling = pb;
                // A new row has no earlier values to keep, so the stateOnly request is overridden
                // and every field is copied.
                stateOnly = false;
            }

            if (!stateOnly)
            {
                entity.FinalWorkingInsurance = item.FinalWorkingInsurance;
                entity.Incentives = item.Incentives;
                entity.PrimaryWorkingInsurance = item.PrimaryWorkingInsurance;
                entity.SalesTaxes = item.SalesTaxes;
                entity.SocialInsurance = item.SocialInsurance;
                entity.Taxes = item.Taxes;
                entity.TransactionDate = item.TransactionDate;
                entity.TransactionNumber = item.TransactionNumber;
                entity.FinalWorkingInsurancePercentage = item.FinalWorkingInsurancePercentage;
                entity.IncentivesPercentage = item.IncentivesPercentage;
                entity.PrimaryWorkingInsurancePercentage = item.PrimaryWorkingInsurancePercentage;
                entity.SocialInsurancePercentage = item.SocialInsurancePercentage;
                entity.TaxesPercentage = item.TaxesPercentage;
                entity.SalesTaxesPercentage = item.SalesTaxesPercentage;
                entity.TotalDeductions = item.TotalDeductions;
                entity.DownPaymentsAmount = item.DownPaymentAmount;
                entity.DownPaymentsPercentage = item.DownPaymentsPercenetage;
                entity.PreviousTotalValueDone = item.PreviousTotalValueDone;
            }
            // Sets the foreign key from the enum value as an EntityKey on
            // InventoryEntities.WorkFlowState, without loading that row. For example, Draft is
            // stored as the ID equal to (int)WorkFlowState.ProgressBillingStatement_Draft.
            entity.WorkFlowStateReference.EntityKey = new EntityKey("InventoryEntities.WorkFlowState", "ID", (int)item.State);
            // These two assignments sit outside the stateOnly block, so ProcessFlow updates the
            // totals as well as the state.
            entity.TotalNet = item.TotalNet;
            entity.TotalWorkValue = item.TotalWorkValue;
            return entity;
        }
    }
}
