using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Inventory.Business.DomainObjects;
using Inventory.DAL;
using System.Data.Objects.DataClasses;
using CommonObjects;
namespace Inventory.Business.API
{
    public static class ProgressBillingExtensionMethods
    {
        /// <summary>
        /// Full conversion: fields and items are copied, and an existing billing's state is
        /// overwritten from domainObject.State because considerState is true.
        /// </summary>
        public static Inventory.DAL.ProgressBilling ToDalObject(this Inventory.Business.DomainObjects.ProgressBilling domainObject,
            InventoryEntities context)
        {
            return ToDalObject(domainObject, false, true, context);
        }

        /// <summary>
        /// With stateOnly true only the workflow state key is written and the field and item copy
        /// is skipped; considerState controls whether an existing billing takes domainObject.State
        /// during a full copy. A new billing always starts as draft whatever the flags say.
        /// </summary>
        public static Inventory.DAL.ProgressBilling ToDalObject(this Inventory.Business.DomainObjects.ProgressBilling domainObject, bool stateOnly, bool considerState,
            InventoryEntities context)
        {
            if (domainObject == null) return null;

            Inventory.DAL.ProgressBilling progressBilling;
            // An ID below 1 marks an unsaved billing, so a new entity is built and attached to the
            // contract found in this context; an unknown ContractID throws EntityNotFoundException
            // before any field is copied.
            if (domainObject.ID < 1)
            {

                progressBilling = new Inventory.DAL.ProgressBilling();
                var contract = context.Contract.Where(c => c.ID == domainObject.ContractID).FirstOrDefault();
                if (contract == null)
                    throw new EntityNotFoundException("Contract", domainObject.ContractID);
                progressBilling.Contract = contract;
                // Assigning the EntityKey links the WorkFlowState row by its ID without loading
                // it, so the enum's integer value must equal the row ID in the WorkFlowState set.
                progressBilling.WorkFlowStateReference.EntityKey = new EntityKey
                    ("InventoryEntities.WorkFlowState", "ID", (int)Inventory.Business.DomainObjects.WorkFlowState.ProgressBilling_Draft);
            }
            else
            {
                // Items, with their payment terms and contract items, and the contract are
                // eager-loaded, so the UpdateFromDomain pass below has the stored item entities to
                // match against.
                progressBilling = context.ProgressBilling.Include("ProgressBillingItem.ContractPaymentTerms").Include("ProgressBillingItem.ContractItem").Include("Contract").Where(p => p.ID == domainObject.ID).FirstOrDefault();
                if (progressBilling == null)
                    throw new EntityNotFoundException("ProgressBilling", domainObject.ID);
                if (stateOnly || considerState)
                    progressBilling.WorkFlowStateReference.EntityKey = new EntityKey
                        ("InventoryEntities.WorkFlowState", "ID", (int)domainObject.State);
            }

            if (!stateOnly)
            {
                progressBilling.BadWorkmanShip = domainObject.BadWorkmanShip;
                progressBilling.CashLoans = domainObject.CashLoans;
                progressBilling.CreationDate = domainObject.CreationDate;
                progressBilling.ExcessiveWaste = domainObject.ExcessiveWaste;
                progressBilling.IsFinal = domainObject.IsFinal;

                progressBilling.MaterialLoans = domainObject.MaterialLoans;
                progressBilling.Number = domainObject.Number;
                progressBilling.OtherDeductions = domainObject.OtherDeductions;
                progressBilling.Wages = domainObject.Wages;

                // The domain groups items per payment term while the entity keeps one flat item
                // collection, so the groups are flattened before copying.
                List<Inventory.Business.DomainObjects.ProgressBillingItem> progressItems = domainObject.ProgressBillingItemCollection.ToProgressBillingItemList();
                // For a new billing every domain item is converted, and ToDalObject creates a
                // fresh entity for each item whose ID is 0 or less. For a stored billing only
                // items already on it are updated by ID; domain items with no stored counterpart
                // are not added here, and stored items are not removed.
                if (domainObject.ID < 1)
                {
                    for (int i = 0; i < progressItems.Count; i++)
                    {
                        progressBilling.ProgressBillingItem.Add(progressItems[i].ToDalObject(context));
                    }
                }
                else
                {
                    progressBilling.ProgressBillingItem.UpdateFromDomain(progressItems);
                }
            }
            return progressBilling;
        }

        /// <summary>
        /// Converts entities in enumeration order; null input gives null and an empty sequence
        /// gives an empty list.
        /// </summary>
        public static List<Inventory.Business.DomainObjects.ProgressBilling> ToDomainObjects(this IEnumerable<Inventory.DAL.ProgressBilling> qurable)
        {
            if (qurable == null)
                return null;
            var list = new List<Inventory.Business.DomainObjects.ProgressBilling>();
            foreach (var billing in qurable)
                list.Add(billing.ToDomainObject());
            return list;
        }

        public static Inventory.Business.DomainObjects.ProgressBilling ToDomainObject(this Inventory.DAL.ProgressBilling entity)
        {
            if (entity == null)
                return null;
            // The references are loaded before the initializer reads Contract.SubContractor.Name,
            // Contract.Project.Name and WorkFlowState.ID. Contract must be loaded first because
            // the next two loads go through entity.Contract.
            DalService.Load(entity.ContractReference);
            DalService.Load(entity.ProgressBillingItem);
            DalService.Load(entity.WorkFlowStateReference);
            DalService.Load(entity.Contract.SubContractorReference);
            DalService.Load(entity.Contract.ProjectReference);
            DalService.Load(entity.ProgressBillingStatement);

            // Nullable columns collapse to type defaults through GetValueOrDefault, so a missing
            // Wages reads as 0 and a missing CreationDate as DateTime.MinValue. StatementId is the
            // ID of the first statement, or null when there is none.
            var progressBilling = new Inventory.Business.DomainObjects.ProgressBilling()
            {
                ID = entity.ID,
                Number = entity.Number,
                ContractID = entity.Contract.ID,
                Wages = entity.Wages.GetValueOrDefault(),
                IsFinal = entity.IsFinal.GetValueOrDefault(),
                State = (Inventory.Business.DomainObjects.WorkFlowState)entity.WorkFlowState.ID,
                CashLoans = entity.CashLoans.GetValueOrDefault(),
                CreationDate = entity.CreationDate.GetValueOrDefault(),
                MaterialLoans = entity.MaterialLoans.GetValueOrDefault(),
                ExcessiveWaste = entity.ExcessiveWaste.GetValueOrDefault(),
                BadWorkmanShip = entity.BadWorkmanShip.GetValueOrDefault(),
                OtherDeductions = entity.OtherDeductions.GetValueOrDefault(),
                SubContractor = entity.Contract.SubContractor.Name,
                Project = entity.Contract.Project.Name,
                ContractNumber = entity.Contract.ContractCode,
                StatementId = entity.ProgressBillingStatement.Select(s=>(int?)s.ID).FirstOrDefault()
            };

            // Only the first statement's state is copied; StatementState keeps its default when
            // there is no statement or the statement has no state.
            if (entity.ProgressBillingStatement != null && entity.ProgressBillingStatement.Count > 0)
            {
                var statement = entity.ProgressBillingStatement.FirstOrDefault();
                statement.WorkFlowStateReference.Load();

                if (statement.WorkFlowState != null)
                    progressBilling.StatementState = (Inventory.Business.DomainObjects.WorkFlowState)statement.WorkFlowState.ID;
            }

            progressBilling.ProgressBillingItemCollection = entity.ProgressBillingItem.ToProgressBillingItemCollection();
            return progressBilling;
        }

        /// <summary>
        /// Groups items by payment term ID and builds one collection per group, taking Percentage
        /// and Description from the first item's term. Example: items with term IDs 3, 3 and 5 give
        /// two collections, one of two items for term 3 and one of a single item for term 5, in
        /// order of each key's first appearance.
        /// </summary>
        public static List<Inventory.Business.DomainObjects.ProgressBillingItemCollection>
            ToProgressBillingItemCollection(this IEnumerable<Inventory.DAL.ProgressBillingItem> ItemsList)
        {
            if (ItemsList == null)
                return null;

            var list = new List<Inventory.Business.DomainObjects.ProgressBillingItemCollection>();

            var grouped = ItemsList.GroupBy(i =>
            {
                // The key selector loads each item's payment term reference before reading its ID,
                // since the term may not be loaded yet.
                DalService.Load(i.ContractPaymentTermsReference);
                return i.ContractPaymentTerms.ID;
            }, a => a);
            for (int i = 0; i < grouped.Count(); i++)
                list.Add(new Inventory.Business.DomainObjects.ProgressBillingItemCollection()
                {
                    Percentage = grouped.ElementAt(i).ElementAt(0).ContractPaymentTerms.Percentage.GetValueOrDefault(),
                    Description = grouped.ElementAt(i).ElementAt(0).ContractPaymentTerms.Description,
                    ProgressBillingItems = grouped.ElementAt(i).ToDomainObjects()
                });
            return list;
        }

        /// <summary>
        /// Concatenates the item lists in collection order, so collections of 2 and 1 items give a
        /// list of 3 with the first collection's items first. An empty outer list gives an empty
        /// list.
        /// </summary>
        public static List<Inventory.Business.DomainObjects.ProgressBillingItem>
            ToProgressBillingItemList(this List<Inventory.Business.DomainObjects.ProgressBillingItemCollection> ItemsList)
        {
            if (ItemsList == null)
                return null;

            List<Inventory.Business.DomainObjects.ProgressBillingItem> FlattenList = new List<Inventory.Business.DomainObjects.ProgressBillingItem>();
            for (int i = 0; i < ItemsList.Count; i++)
                FlattenList.AddRange(ItemsList[i].ProgressBillingItems);
            return FlattenList;

        }

        public static List<Inventory.Business.DomainObjects.ProgressBillingItem> ToDomainObjects(this IEnumerable<Inventory.DAL.ProgressBillingItem> list)
        {
            if (list == null)
                return null;

            List<Inventory.Business.DomainObjects.ProgressBillingItem> progressItems = new List<DomainObjects.ProgressBillingItem>();
            foreach (Inventory.DAL.ProgressBillingItem item in list)
                progressItems.Add(item.ToDomainObject());
            return progressItems;
        }

        /// <summary>
        /// Each stored item is paired with the domain item of the same ID, and only the comment,
        /// quantity due, quantity held, total amount, total quantity done and completion percentage
        /// are copied. Contract item, payment term and the previous-quantity fields keep their
        /// stored values.
        /// </summary>
        public static void UpdateFromDomain(this IEnumerable<Inventory.DAL.ProgressBillingItem> list, List<Inventory.Business.DomainObjects.ProgressBillingItem> domainList)
        {
            foreach (var i in list)
            {
                var item = domainList.FirstOrDefault(d => d.ID == i.ID);
                i.Comment = item.Comment;
                i.QuantityDue = item.QuantityDue;
                i.QuantityHeld = item.QuantityHeld;
                i.TotalAmount = item.TotalAmount;
                i.TotalQuantityDone = item.TotalQuantityDone;
                i.CompletionPercentage = item.CompletionPercentage;
            }
        }

        /// <summary>
        /// The contract item reference is loaded before its CostCenterReference is touched, and the
        /// payment term before its ID and percentage are read. QuantityDue, TotalAmount and
        /// CompletionPercentage are not copied into the domain item here.
        /// </summary>
        public static Inventory.Business.DomainObjects.ProgressBillingItem ToDomainObject
            (this Inventory.DAL.ProgressBillingItem domainObject)
        {
            if (domainObject == null)
                return null;

            DalService.Load(domainObject.ContractItemReference);
            DalService.Load(domainObject.ContractPaymentTermsReference);
            DalService.Load(domainObject.ContractItem.CostCenterReference);

            return new Inventory.Business.DomainObjects.ProgressBillingItem()
            {
                ID = domainObject.ID,
                Comment = domainObject.Comment,
                QuantityHeld = domainObject.QuantityHeld.GetValueOrDefault(),
                ContractQuantity = domainObject.ContractItem.Quantity.GetValueOrDefault(),
                TotalQuantityDone = domainObject.TotalQuantityDone.GetValueOrDefault(),
                PreviousQuantityHeld = domainObject.PreviousQuantityHeld.GetValueOrDefault(),
                PreviousTotalQuantityDone = domainObject.PreviousTotalQuantityDone.GetValueOrDefault(),
                UnitPrice = domainObject.ContractItem.UnitPrice.GetValueOrDefault(),
                ContractItemID = domainObject.ContractItem.ID,
                ContractWorkingItem = domainObject.ContractItem.ContractWorkingItem,
                PaymentTermID = domainObject.ContractPaymentTerms.ID,
                PaymentTermPercentage = domainObject.ContractPaymentTerms.Percentage.GetValueOrDefault(),
                CostCenter = domainObject.ContractItem.CostCenter.Name
            };
        }

        /// <summary>
        /// Converts each domain item with the shared context, so all lookups and new entities
        /// belong to that one context.
        /// </summary>
        public static List<Inventory.DAL.ProgressBillingItem> ToDalObjects
            (this IEnumerable<Inventory.Business.DomainObjects.ProgressBillingItem> list, InventoryEntities context)
        {
            if (list == null)
                return null;

            var entities = new List<Inventory.DAL.ProgressBillingItem>();
            foreach (var item in list)
                entities.Add(item.ToDalObject(context));
            return entities;
        }

        public static Inventory.DAL.ProgressBillingItem ToDalObject
            (this Inventory.Business.DomainObjects.ProgressBillingItem domainObject, InventoryEntities context)
        {
            if (domainObject == null)
                return null;

            // An ID of 0 or less creates a new item entity; otherwise the stored item is loaded,
            // and the not-found throw can fire only on that load path.
            Inventory.DAL.ProgressBillingItem progressItem =
                domainObject.ID <= 0 ? new Inventory.DAL.ProgressBillingItem()
                : context.ProgressBillingItem.Where(p => p.ID == domainObject.ID).FirstOrDefault();
            if (progressItem == null)
                throw new EntityNotFoundException("ProgressBillingItem", domainObject.ID);

            // Contract item and payment term are resolved by ID in the same context so the
            // relationships attach to tracked entities; either missing throws
            // EntityNotFoundException before any field is changed.
            Inventory.DAL.ContractItem contractItem = context.ContractItem.Where(c => c.ID == domainObject.ContractItemID).FirstOrDefault();
            if (contractItem == null)
                throw new EntityNotFoundException("ContractItem", domainObject.ContractItemID);

            Inventory.DAL.ContractPaymentTerms paymentTerm = context.ContractPaymentTerms.Where(p => p.ID == domainObject.PaymentTermID).FirstOrDefault();
            if (paymentTerm == null)
                throw new EntityNotFoundException("ContractPaymentTerms", domainObject.PaymentTermID);

            progressItem.Comment = domainObject.Comment;
            // The previous-quantity fields are written here but not by UpdateFromDomain, so on a
            // stored billing they change only if an item goes through this method.
            progressItem.PreviousQuantityHeld = domainObject.PreviousQuantityHeld;
            progressItem.PreviousTotalQuantityDone = domainObject.PreviousTotalQuantityDone;
            progressItem.QuantityDue = domainObject.QuantityDue;
            progressItem.QuantityHeld = domainObject.QuantityHeld;
            progressItem.TotalAmount = domainObject.TotalAmount;
            progressItem.TotalQuantityDone = domainObject.TotalQuantityDone;
            progressItem.ContractItem = contractItem;
            progressItem.ContractPaymentTerms = paymentTerm;
            progressItem.CompletionPercentage = domainObject.CompletionPercentage;
            return progressItem;
        }

        /// <summary>
        /// Builds an unsaved billing for the same contract, dated today and in draft state, with
        /// items regrouped by payment term and copied so that the last billing's quantities become
        /// the new one's previous quantities. The contract's Comment is carried into
        /// PaymentTermsDetails.
        /// </summary>
        public static Inventory.Business.DomainObjects.ProgressBilling ToNewDomainObject(this Inventory.DAL.ProgressBilling progressBilling)
        {
            DalService.Load(progressBilling.ContractReference);
            return new Inventory.Business.DomainObjects.ProgressBilling()
            {
                CreationDate = DateTime.Today,
                ContractNumber = progressBilling.Contract.ContractCode,
                ContractID = progressBilling.Contract.ID,
                State = Inventory.Business.DomainObjects.WorkFlowState.ProgressBilling_Draft,
                SubContractor = progressBilling.Contract.SubContractor.Name,
                PaymentTermsDetails = progressBilling.Contract.Comment,
                ProgressBillingItemCollection = progressBilling.ProgressBillingItem.ToProgressBillingItemCollection().CreateNewCopy()
            };
        }

        /// <summary>
        /// Copies each collection's description and percentage and copies its items through the
        /// item overload; null input gives null.
        /// </summary>
        public static List<ProgressBillingItemCollection> CreateNewCopy(this IEnumerable<ProgressBillingItemCollection> itemCollection)
        {
            if (itemCollection == null)
                return null;

            var list = new List<ProgressBillingItemCollection>();
            foreach (var item in itemCollection)
                list.Add(new ProgressBillingItemCollection()
                {
                    Description = item.Description,
                    Percentage = item.Percentage,
                    ProgressBillingItems = item.ProgressBillingItems.CreateNewCopy()
                });
            return list;
        }

        /// <summary>
        /// The copied items carry no ID, so saving them through ToDalObject creates new entities.
        /// Example: an item with QuantityHeld 4 and TotalQuantityDone 10 becomes one with
        /// PreviousQuantityHeld 4, PreviousTotalQuantityDone 10 and TotalQuantityDone 10, with
        /// QuantityHeld, QuantityDue, TotalAmount and Comment left at their defaults.
        /// </summary>
        public static List<Inventory.Business.DomainObjects.ProgressBillingItem> CreateNewCopy(this IEnumerable<Inventory.Business.DomainObjects.ProgressBillingItem> progressBillingItems)
        {
            if (progressBillingItems == null)
                return null;

            var list = new List<Inventory.Business.DomainObjects.ProgressBillingItem>();
            foreach (var item in progressBillingItems)
                list.Add(new Inventory.Business.DomainObjects.ProgressBillingItem()
                {
                    ContractItemID = item.ContractItemID,
                    PaymentTermID = item.PaymentTermID,
                    UnitPrice = item.UnitPrice,
                    ContractWorkingItem = item.ContractWorkingItem,
                    CostCenter = item.CostCenter,
                    ContractQuantity = item.ContractQuantity,
                    PaymentTermPercentage = item.PaymentTermPercentage,
                    PreviousQuantityHeld = item.QuantityHeld,
                    PreviousTotalQuantityDone = item.TotalQuantityDone,
                    TotalQuantityDone = item.TotalQuantityDone
                });
            return list;
        }

        /// <summary>
        /// Builds one collection for a single payment term, with one item per contract item in
        /// ascending ID order, each tagged with the term's ID and percentage. Quantities done and
        /// held stay at their defaults, and a missing unit price or quantity reads as 0.
        /// </summary>
        public static ProgressBillingItemCollection ToProgressBillingItemCollection
            (this IEnumerable<Inventory.Business.DomainObjects.ContractItem> contractItems, ContractPaymentTerm contractPaymentTerm)
        {
            if (contractItems == null)
                return null;

            ProgressBillingItemCollection itemCollection = new ProgressBillingItemCollection()
            {
                Description = contractPaymentTerm.Description,
                Percentage = contractPaymentTerm.Percentage
            };

            var sortedItems = contractItems.OrderBy(i => i.ID);
            foreach (var item in sortedItems)
                itemCollection.ProgressBillingItems.Add(new Inventory.Business.DomainObjects.ProgressBillingItem()
                {
                    ContractItemID = item.ID,
                    UnitPrice = item.UnitPrice.GetValueOrDefault(),
                    CostCenter = item.CostCenterName,
                    PaymentTermID = contractPaymentTerm.ID,
                    PaymentTermPercentage = contractPaymentTerm.Percentage,
                    ContractWorkingItem = item.ContractWorkingItem,
                    ContractQuantity = item.Quantity.GetValueOrDefault()
                });
            return itemCollection;
        }
    }
}
