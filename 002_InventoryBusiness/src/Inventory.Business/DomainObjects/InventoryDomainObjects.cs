/*
 * Converts between the data-layer entity classes (attachments, warehouses, projects, purchase
 * requests, contracts and their lines) and the business domain objects, in both directions.
 * Reading an entity means loading its references through DalService.Load first, then copying
 * fields into a new domain object; several mappers call each other, for example a purchase request
 * maps its lines, and a contract maps its items and payment terms. Writing back goes through the
 * ToDalObject methods: they look up referenced rows in the given InventoryEntities context, throw
 * EntityNotFoundException when a required one is missing, then create or update the entity and its
 * child lines. Changes are only tracked in that context; nothing here calls SaveChanges.
 * CanDoProgressBilling opens its own context to count existing progress billings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Inventory.DAL;
using System.Data.Objects;
using CommonObjects;

namespace Inventory.Business.DomainObjects
{
    /// <summary>
    /// Holds the extended methods for domain objects
    /// </summary>
    public static class ExtentionsMethods
    {

        public static Attachments ToDalObject(this Attachment domainObject, InventoryEntities entities)
        {
            // Builds a new attachment entity from the domain object, copying the scalar fields and
            // linking the attachment type loaded from the given context.
            Attachments attachmnet = new Attachments();
            attachmnet.ID = domainObject.ID;
            attachmnet.Name = domainObject.Name;
            attachmnet.Path = domainObject.Path;
            attachmnet.Comment = domainObject.Comment;
            attachmnet.Date = domainObject.Date;

            // The attachment type must already exist; an unknown AttachmentTypesID stops the
            // conversion with EntityNotFoundException.
            AttachmentTypes attachmentTypes = entities.AttachmentTypes.Where(attachmentType => attachmentType.ID == domainObject.AttachmentTypesID).FirstOrDefault();
            if (attachmentTypes == null) throw new EntityNotFoundException("AttachmentTypes", domainObject.AttachmentTypesID);

            attachmnet.AttachmentTypes = attachmentTypes;
            attachmnet.EntityID = domainObject.EntityID;

            // Checks for a stored attachment with the same name, attachment type and entity ID;
            // when one exists the new object is detached from the context so that saving does not
            // insert a second row for it.
            var app = entities.Attachments.Include("AttachmentTypes").Where(att => att.Name == attachmnet.Name && att.AttachmentTypes.ID == attachmnet.AttachmentTypes.ID
                && att.EntityID == attachmnet.EntityID).FirstOrDefault();

            if (app != null)
                entities.Detach(attachmnet);

            return attachmnet;
        }

        /// <summary>
        /// Maps a sequence of attachment entities to domain objects. Each entity needs its
        /// AttachmentTypes reference available, and EntityID and Date must be set, because .Value
        /// throws InvalidOperationException on a null.
        /// </summary>
        public static List<Attachment> ToDomainObject(this IEnumerable<Attachments> attachemntsDalEntities)
        {
            List<Attachments> attachmentsEntityList = attachemntsDalEntities.ToList();
            List<Attachment> attachmentDomainObjectEntities = new List<Attachment>();

            attachmentsEntityList.ForEach(p => attachmentDomainObjectEntities.Add(new Attachment
                        {
                            ID = p.ID,
                            AttachmentTypesID = p.AttachmentTypes.ID,
                            Name = p.Name,
                            Path = p.Path,
                            EntityID = p.EntityID.Value,
                            Comment = p.Comment,
                            Date = p.Date.Value
                        }));

            return attachmentDomainObjectEntities;
        }

        /// <summary>
        /// Single-entity form of the list mapper above, with the same rules: AttachmentTypes must
        /// be available, and EntityID and Date must not be null.
        /// </summary>
        public static Attachment ToDomainObject(this Attachments attachemntsDalEntities)
        {
            Attachment attachmentDomainObject = new Attachment
            {
                ID = attachemntsDalEntities.ID,
                AttachmentTypesID = attachemntsDalEntities.AttachmentTypes.ID,
                Name = attachemntsDalEntities.Name,
                Path = attachemntsDalEntities.Path,
                EntityID = attachemntsDalEntities.EntityID.Value,
                Comment = attachemntsDalEntities.Comment,
                Date = attachemntsDalEntities.Date.Value
            };

            return attachmentDomainObject;
        }


        /// <summary>
        /// Returns a list of warehouse businesss entities from warehouse dal query
        /// </summary>
        /// <param name="warehouseQuery"></param>
        /// <returns></returns>
        public static List<Warehouse> ToDomainObjects(this IEnumerable<Inventory.DAL.Warehouse> warehouseQuery)
        {
            // Materialises the query once, so the database is read a single time before the
            // per-warehouse reference loads.
            var list = warehouseQuery.ToList();
            List<Warehouse> newList = new List<Warehouse>();
            list.ForEach((w) =>
            {
                // The warehouse status reference must be loaded before WarehouseStatus.ID is read
                // below; otherwise the reference is null.
                DalService.Load(w.WarehouseStatusReference);
                newList.Add(new Warehouse
                {
                    Name = w.Name,
                    Address = w.Address,
                    Code = w.Code,
                    CurrentInCode = w.CurrentInCode,
                    CurrentOutCode = w.CurrentOutCode,
                    FinancialAccount = w.FinancialAccount,
                    ID = w.ID,
                    Phone = w.Phone,
                    WarehouseStatusID = w.WarehouseStatus.ID
                });
            });
            return newList;
        }


        /// <summary>
        /// Returns a list of project businesss entities from project dal query
        /// </summary>
        /// <param name="projectQuery"></param>
        /// <returns></returns>
        public static List<Project> ToDomainObjects(this IEnumerable<Inventory.DAL.Project> projectQuery)
        {
            // A null query gives a null result rather than an empty list, so callers must check
            // for null.
            if (projectQuery == null)
                return null;
            var list = projectQuery.ToList();
            List<Project> newList = new List<Project>();
            list.ForEach((p) =>
            {
                // Loads the destination and the project users for each project so that
                // Destination.ID and the user mapping below can read them; this costs extra
                // queries for every project.
                DalService.Load(p.DestinationReference);
                DalService.Load(p.ProjectUsers);
                newList.Add(new Project
                {
                    Address = p.Address,
                    Area = p.Area,
                    Code = p.Code,
                    DestinationID = p.Destination.ID,
                    Fax = p.Fax,
                    ID = p.ID,
                    Name = p.Name,
                    Phone = p.Phone,
                    ProjectUsers = Business.API.ExtenstionMethods.ToDomainObjects(p.ProjectUsers)
                });
            });
            return newList;
        }


        /// <summary>
        /// converts the given destinations to ids list
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static List<int?> ToIdList(this IEnumerable<Inventory.DAL.Destination> list)
        {
            List<int?> newList = new List<int?>();
            foreach (var item in list)
            {
                // Entities with no key, or with a key that has no values, are skipped. Only the
                // first key member is read, so each entity is expected to have a single integer
                // key; a key value of 7 gives 7 in the list.
                if (item.EntityKey == null || item.EntityKey.EntityKeyValues.Length == 0)
                    continue;
                int id = Convert.ToInt32(item.EntityKey.EntityKeyValues[0].Value);
                newList.Add(id);
            }
            return newList;
        }

        /// <summary>
        /// Same extraction as the destination version: entities without key values are skipped, and
        /// the first key value is converted to int.
        /// </summary>
        public static List<int?> ToIdList(this IEnumerable<Inventory.DAL.Project> list)
        {
            List<int?> newList = new List<int?>();
            foreach (var item in list)
            {
                if (item.EntityKey == null || item.EntityKey.EntityKeyValues.Length == 0)
                    continue;
                int id = Convert.ToInt32(item.EntityKey.EntityKeyValues[0].Value);
                newList.Add(id);
            }
            return newList;
        }


        /// <summary>
        /// Same extraction as the other entity versions, applied to warehouses.
        /// </summary>
        public static List<int?> ToIdList(this IEnumerable<Inventory.DAL.Warehouse> list)
        {
            List<int?> newList = new List<int?>();
            foreach (Inventory.DAL.Warehouse item in list)
            {
                if (item.EntityKey == null || item.EntityKey.EntityKeyValues.Length == 0)
                    continue;
                int id = Convert.ToInt32(item.EntityKey.EntityKeyValues[0].Value);
                newList.Add(id);
            }
            return newList;
        }


        /// <summary>
        /// converts the given list items to ids list
        /// </summary>
        /// <param name="collection"></param>
        /// <returns></returns>
        public static List<int?> ToIdList(this System.Web.UI.WebControls.ListItemCollection collection)
        {

            // Each list item's Value is parsed with Convert.ToInt32, so a non-numeric value throws
            // FormatException. Every item is included, whether or not it is selected.
            List<int?> newList = new List<int?>();
            foreach (System.Web.UI.WebControls.ListItem item in collection)
            {
                int id = Convert.ToInt32(item.Value);
                newList.Add(id);
            }
            return newList;
        }



        /// <summary>
        /// Linear search that returns the first line whose MaterialID matches, or null when no line
        /// has that material.
        /// </summary>
        private static PurchaseRequestLine GetItemHasMaterial(List<PurchaseRequestLine> list, int materialID)
        {
            foreach (var item in list)
            {
                if (item.MaterialID == materialID)
                {
                    return item;
                }
            }

            return null;
        }



        /// <summary>
        /// converts the given transaction lines to corresponding business lines
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static List<PurchaseRequestLine> ToDomainObjects(this List<DAL.Interfaces.TransactionLine> list, PurchaseRequest purchaseRequest)
        {
            // A null list gives null. Otherwise the result starts as a copy of the request's
            // current lines, and a line is added for each new material in the transaction lines.
            if (list == null)
                return null;
            List<PurchaseRequestLine> newList = new List<PurchaseRequestLine>();
            newList.AddRange(purchaseRequest.PurchaseRequestLine);
            InventoryEntities objectContext = new InventoryEntities();

            foreach (DAL.Interfaces.TransactionLine item in list)
            {
                // A material that is already on the request is not added again. Example: with
                // request lines for materials 5 and 8, a transaction line for material 5 is
                // skipped.
                PurchaseRequestLine existingDetails = GetItemHasMaterial(purchaseRequest.PurchaseRequestLine, item.Material.ID);

                if (null != existingDetails)
                {
                    //If the material that will ben added is already exist on purchase request lines list skip the
                    //remining statements
                    continue;
                }

                //Check if the material is not added and found in marked for deleting list.

                var deletedLin = GetItemHasMaterial(purchaseRequest.PurchaseRequestLineMarkedAsDeleted, item.Material.ID);

                if (deletedLin != null)
                {
                    //change the details of deleted line
                    deletedLin.MarkedAsDeleted = false;
                    purchaseRequest.PurchaseRequestLineMarkedAsDeleted.Remove(deletedLin);
                    purchaseRequest.PurchaseRequestLine.Add(deletedLin);
                    newList.Add(deletedLin);
                }
                else
                {

                    // New lines take their ordered, previous and on-hand quantities from the
                    // statistics computed for this request and material. The new line has ID 0,
                    // which makes ToDalObject insert it.
                    PurchaseRequestLineStatistics details = Business.API.BusinessService.GetStatistics(purchaseRequest,
                                                                                       item.Material.ID);

                    // UOMReference must be loaded before UOM.Name is read in the initializer
                    // below.
                    DalService.Load(item.Material.UOMReference);

                    newList.Add(new PurchaseRequestLine
                                    {
                                        MaterialID = item.Material.ID,
                                        MaterialItemCode = item.Material.Code,
                                        MaterialItemDescription = item.Material.Name,
                                        UnitOfMeasure = item.Material.UOM.Name,
                                        OrderedQuantity = details.OrderedQuantity,
                                        PreviousPRsQuantity = details.PreviousPRsQuantity,
                                        OnHandQuantity = details.OnHandQuantity
                                    });
                }
            }
            return newList;
        }


        /// <summary>
        /// Converts every request with its children loaded. Each conversion runs several reference
        /// loads plus statistics queries for each line.
        /// </summary>
        public static List<PurchaseRequest> ToDomainObjects(this IEnumerable<Inventory.DAL.PurchaseRequest> qurable)
        {
            List<PurchaseRequest> lst = new List<PurchaseRequest>();
            foreach (var item in qurable)
            {
                lst.Add(item.ToDomainObject(true));
            }
            return lst;
        }


        /// <summary>
        /// Same as the overload above, but loadChild decides whether lines and history are mapped;
        /// skipping them saves the per-line statistics queries.
        /// </summary>
        public static List<PurchaseRequest> ToDomainObjects(this IEnumerable<Inventory.DAL.PurchaseRequest> qurable, bool loadChild)
        {
            List<PurchaseRequest> lst = new List<PurchaseRequest>();
            foreach (var item in qurable)
            {
                lst.Add(item.ToDomainObject(loadChild));
            }
            return lst;
        }

        /// <summary>
        /// A null entity gives null. The references are loaded in an order that matters:
        /// ProjectWarehouse must be loaded before its Project and Warehouse references can be
        /// reached through it.
        /// </summary>
        public static PurchaseRequest ToDomainObject(this Inventory.DAL.PurchaseRequest entity, bool loadChild)
        {
            if (entity == null)
                return null;

            DalService.Load(entity.ProjectWarehouseReference);
            DalService.Load(entity.PurchaseRequestStatusReference);
            DalService.Load(entity.ProjectWarehouse.ProjectReference);
            DalService.Load(entity.ProjectWarehouse.WarehouseReference);
            DalService.Load(entity.PurchaseRequestStateReference);
            // Lines are loaded even when loadChild is false, because the fully-ordered flag below
            // is computed from them.
            DalService.Load(entity.PurchaseRequestLine);

            if (loadChild) DalService.Load(entity.PurchaseRequestHistory);

            // Status and state IDs are cast directly to the domain enums, so the enum values must
            // match the IDs in those lookup tables. A missing commit date becomes
            // DateTime.MinValue, which ToDalObject treats as no date.
            var domainObject = new PurchaseRequest
            {
                PurchaseRequestLine = new List<PurchaseRequestLine>(),
                Comment = entity.Comment,
                DatePlaced = Convert.ToDateTime(entity.DatePlaced),
                Description = entity.Description,
                ProjectWarehouseId = entity.ProjectWarehouse.ID,
                PurchaseRequestNumber = entity.PurchaseRequestNumber,
                PurchaseRequestStatus = (PurchaseRequestStatus)entity.PurchaseRequestStatus.ID,
                TempProjectID = entity.ProjectWarehouse.Project.ID,
                TempWarehouseID = entity.ProjectWarehouse.Warehouse.ID,
                ProjectName = entity.ProjectWarehouse.Project.Name,
                WarehouseName = entity.ProjectWarehouse.Warehouse.Name,
                State = (PurchaseRequestState)entity.PurchaseRequestState.ID,
                CommitDate = entity.CommitDate.GetValueOrDefault(DateTime.MinValue),
                ID = entity.ID
            };

            // The domain object itself is passed to the line mapper, so its lines are built
            // against the request whose header fields were just filled in. History lines come back
            // newest first.
            if (loadChild) domainObject.PurchaseRequestLine = entity.PurchaseRequestLine.ToDomainObjects(domainObject);
            if (loadChild) domainObject.HistoryLines = entity.PurchaseRequestHistory.OrderByDescending(i => i.ModificationDate).ToList();

            // The flag is true only when the request has at least one line and every line has
            // ordered at least its needed quantity. Lines (ordered 10, needed 10) and (ordered 3,
            // needed 5) give false; a request with no lines also gives false.
            domainObject.IsAllQuantitiesHasBeenOrdered = entity.PurchaseRequestLine.Count > 0;

            foreach (var item in entity.PurchaseRequestLine)
            {
                domainObject.IsAllQuantitiesHasBeenOrdered = domainObject.IsAllQuantitiesHasBeenOrdered && (item.OrderedQuantity >= item.NeededQuantity);
            }
            return domainObject;
        }


        /// <summary>
        /// Maps stored request lines to domain lines. The material and its UOM are loaded first
        /// because code, name and unit are read from them.
        /// </summary>
        public static List<PurchaseRequestLine> ToDomainObjects(this IEnumerable<Inventory.DAL.PurchaseRequestLine> entityList, PurchaseRequest purchaseRequest)
        {
            List<PurchaseRequestLine> lst = new List<PurchaseRequestLine>();
            foreach (var item in entityList)
            {

                DalService.Load(item.MaterialReference);
                DalService.Load(item.Material.UOMReference);

                // On-hand and ordered quantities come from freshly computed statistics for the
                // request and material, not from the stored line columns. Needed, previous and
                // remaining quantities come from the stored line.
                PurchaseRequestLineStatistics details = Business.API.BusinessService.GetStatistics(purchaseRequest,
                                                                                   item.Material.ID);

                lst.Add(new PurchaseRequestLine
                {
                    ID = item.ID,
                    NeededQuantity = Convert.ToDecimal(item.NeededQuantity),
                    NeededDate = Convert.ToDateTime(item.NeededDate),
                    MaterialID = item.Material.ID,
                    OnHandQuantity = details.OnHandQuantity,
                    PreviousPRsQuantity = Convert.ToDecimal(item.PreviousPRsQuantity),
                    RemainingQuantity = Convert.ToDecimal(item.RemainingQuantity),
                    Specs = item.Specs,
                    OrderedQuantity = details.OrderedQuantity,
                    MaterialItemCode = item.Material.Code,
                    MaterialItemDescription = item.Material.Name,
                    PurchaseRequestID = item.PurchaseRequest.ID,
                    UnitOfMeasure = item.Material.UOM.Name
                });
            }
            return lst;
        }




        /// <summary>
        /// Maps a domain purchase request onto a tracked entity in the given context. A null
        /// request gives null. All three lookups below must succeed before any entity is changed,
        /// so a missing project warehouse, status or state throws with the context untouched.
        /// </summary>
        public static Inventory.DAL.PurchaseRequest ToDalObject(this PurchaseRequest purchaseRequest, InventoryEntities context)
        {
            if (purchaseRequest == null)
                return null;


            int statusID = (int)purchaseRequest.PurchaseRequestStatus;
            int purchaseRequestStateId = (int)purchaseRequest.State;

            var projectWarehouse = context.ProjectWarehouse.Where(pw => pw.ID == purchaseRequest.ProjectWarehouseId)
                .FirstOrDefault();
            var requestStatus = context.PurchaseRequestStatus.Where(i => i.ID == statusID).FirstOrDefault();
            var purchaseRequestState = context.PurchaseRequestState.Where(i => i.ID == purchaseRequestStateId)
                .FirstOrDefault();

            if (projectWarehouse == null)
                throw new EntityNotFoundException("Project Warehouse", purchaseRequest.ProjectWarehouseId);
            if (requestStatus == null)
                throw new EntityNotFoundException("Purchase Request Status", (int)purchaseRequest.PurchaseRequestStatus);

            if (purchaseRequestState == null)
                throw new EntityNotFoundException("Purchase Request State", (int)purchaseRequestStateId);

            // if the purchase request id is not equal to 0 then its edit
            //otherwise its add
            Inventory.DAL.PurchaseRequest entity = null;
            // A positive ID means an update: the stored request is loaded with its lines and their
            // materials, and an unknown ID throws. Zero or below inserts a new request, which is
            // added to the context immediately.
            if (purchaseRequest.ID > 0)
            {
                //getFrom database
                entity =
                    context.PurchaseRequest.Include("PurchaseRequestLine.Material")
                        .Where(pr => pr.ID == purchaseRequest.ID)
                        .FirstOrDefault();

                if (entity == null)
                {
                    throw new EntityNotFoundException("Purchase request", purchaseRequest.ID);
                }
            }
            else
            {
                entity = new Inventory.DAL.PurchaseRequest();

                context.AddToPurchaseRequest(entity);

            }

            entity.Comment = purchaseRequest.Comment;
            entity.DatePlaced = purchaseRequest.DatePlaced;
            entity.Description = purchaseRequest.Description;
            entity.ProjectWarehouse = projectWarehouse;
            entity.PurchaseRequestNumber = purchaseRequest.PurchaseRequestNumber;
            entity.PurchaseRequestStatus = requestStatus;
            entity.PurchaseRequestState = purchaseRequestState;
            // A commit date of DateTime.MinValue means no date, so the stored value is left as it
            // is when editing, and stays unset for a new request.
            if (Convert.ToDateTime(purchaseRequest.CommitDate) != DateTime.MinValue)
                entity.CommitDate = purchaseRequest.CommitDate;


            // handle the purchase request lines
            List<int> existingMaterialIDs = new List<int>();
            // A line with a positive ID must already belong to this request, otherwise the method
            // throws. New lines (ID 0 or below) are collapsed by material: only the first new line
            // for each MaterialID is inserted, and later ones are skipped. Only new lines are
            // checked against each other, so a new line with the same material as a saved line is
            // still added.
            foreach (PurchaseRequestLine line in purchaseRequest.PurchaseRequestLine)
            {
                Inventory.DAL.PurchaseRequestLine entityLine = null;
                if (line.ID > 0)
                {
                    entityLine = entity.PurchaseRequestLine.Where(prl => prl.ID == line.ID).FirstOrDefault();

                    if (entityLine == null)
                        throw new EntityNotFoundException("Purchase Request Line", line.ID);
                }
                else
                {
                    if (existingMaterialIDs.Contains(line.MaterialID))
                    {
                        continue;
                    }
                    existingMaterialIDs.Add(line.MaterialID);
                    entityLine = new Inventory.DAL.PurchaseRequestLine();
                    entity.PurchaseRequestLine.Add(entityLine);
                }

                entityLine.NeededQuantity = line.NeededQuantity;
                entityLine.NeededDate = line.NeededDate;
                // The material is looked up by ID in the context for every line, on both insert
                // and update.
                entityLine.Material = context.Material.Where(m => m.ID == line.MaterialID).FirstOrDefault();
                entityLine.OnHandQuantity = line.OnHandQuantity;
                entityLine.PreviousPRsQuantity = line.PreviousPRsQuantity;
                entityLine.RemainingQuantity = line.RemainingQuantity;
                entityLine.Specs = line.Specs;
                entityLine.OrderedQuantity = line.OrderedQuantity;
            }

            // Lines that the domain request marks as deleted are looked up by ID and flagged for
            // deletion in the context. IDs with no stored row, including unsaved lines, are
            // skipped.
            foreach (PurchaseRequestLine prl in purchaseRequest.PurchaseRequestLineMarkedAsDeleted)
            {
                var linesToRemove = context.PurchaseRequestLine.Where(i => i.ID == prl.ID).FirstOrDefault();
                if (linesToRemove == null)
                    continue;
                context.DeleteObject(linesToRemove);
            }

            return entity;
        }



        public static List<Contract> ToDomainObjects(this IEnumerable<Inventory.DAL.Contract> qurable)
        {
            List<Contract> lst = new List<Contract>();
            foreach (var item in qurable)
            {
                lst.Add(item.ToDomainObject());
            }
            return lst;
        }

        /// <summary>
        /// A null entity gives null. Every reference read below is loaded first, including the
        /// workflow state that the progress-billing check needs.
        /// </summary>
        public static Contract ToDomainObject(this Inventory.DAL.Contract entity)
        {
            if (entity == null)
                return null;

            DalService.Load(entity.ProjectReference);
            DalService.Load(entity.SubContractorReference);
            DalService.Load(entity.ContractItem);
            DalService.Load(entity.ContractPaymentTerms);
            DalService.Load(entity.PaymentMethodsReference);
            DalService.Load(entity.ContractStatusReference);

            DalService.Load(entity.WorkFlowStateReference);

            // Missing numeric values default to 0 and missing dates to DateTime.MinValue. The
            // payment method ID is cast directly to the PaymentMethod enum, so the enum values
            // must match the table IDs.
            Contract domainObject = new Contract
            {
                ContractItems = new List<ContractItem>(),
                ContractPaymentTerms = new List<ContractPaymentTerm>(),
                Comment = entity.Comment,
                ContractCode = entity.ContractCode,
                DownPayment = Convert.ToDecimal(entity.DownPayment.GetValueOrDefault(0)),
                EndDate = entity.EndDate.GetValueOrDefault(),
                FinalInsurance = entity.FinalInsurance.GetValueOrDefault(0),
                ID = entity.ID,
                PaymentMethods = (PaymentMethod)entity.PaymentMethods.ID,
                PrimaryInsurance = entity.PrimaryInsurance.GetValueOrDefault(0),
                ProgressBillingNumberPerMonth = entity.ProgressBillingNumberPerMonth.GetValueOrDefault(0),
                ProjectID = entity.Project.ID,
                StartDate = entity.StartDate.GetValueOrDefault(),
                SubContractorID = entity.SubContractor.ID,
                WarrantyOther = entity.WarrantyOther.GetValueOrDefault(0),
                WorkInsurance = entity.WorkInsurance.GetValueOrDefault(0),
                PaymentMethodClomment = entity.PaymentMethodComment
            };
            domainObject.ContractItems = entity.ContractItem.ToDomainObjects(domainObject);
            domainObject.ContractPaymentTerms = entity.ContractPaymentTerms.ToDomainObjects(domainObject);
            domainObject.SubContractorName = entity.SubContractor.Name;
            domainObject.Project = entity.Project.Name;
            domainObject.PaymentMethodExpirationDate = entity.PaymentMethodExpirationDate;
            domainObject.State = (WorkFlowState)entity.WorkFlowState.ID;
            domainObject.FlowFinished = entity.FlowFinished.GetValueOrDefault(false);

            // Decides whether a new progress billing may be created for this contract. It uses the
            // next and previous state IDs of the contract's workflow state, the contract state,
            // the monthly limit and the contract ID.
            domainObject.CanDoProgressBilling = CanDoProgressBilling(entity.WorkFlowState.NextStateID, entity.WorkFlowState.PreviousStateID, domainObject.State, domainObject.ProgressBillingNumberPerMonth, domainObject.ID);
            return domainObject;
        }


        /// <summary>
        /// Queries a separate new context and returns false on the first rule that fails. The rules
        /// are: no existing billing for the contract is in a workflow state that has a next or
        /// previous state; none of its billings is final; the contract's own state has a next or
        /// previous state; this month's billings are below the monthly limit; the contract is
        /// approved or in progress; and no billing has today's date.
        /// </summary>
        private static bool CanDoProgressBilling(int? nextState, int? preState, WorkFlowState state, int? progressBillingNumberPerMonth, int contractID)
        {

            var ctx = new InventoryEntities();
            // Counts the contract's billings whose creation date falls in the current calendar
            // month and year. A billing from the same month of the previous year is not counted.
            int progressBillingCount = (from p in ctx.ProgressBilling
                                        where p.Contract.ID == contractID &&
                                        p.CreationDate.Value.Month == DateTime.Now.Month &&
                                        p.CreationDate.Value.Year == DateTime.Now.Year
                                        select p).Count();



            // Any existing billing whose workflow state still has a next or previous state blocks
            // a new one.
            if ((from p in ctx.ProgressBilling
                 where p.Contract.ID == contractID
                 select p).Count() > 0)
            {
                if ((from p in ctx.ProgressBilling
                     where p.Contract.ID == contractID && p.WorkFlowState.NextStateID != null
                     select p).Count() > 0)
                    return false;


                if ((from p in ctx.ProgressBilling
                     where p.Contract.ID == contractID && p.WorkFlowState.PreviousStateID != null
                     select p).Count() > 0)
                    return false;
            }

            // Once a final billing exists, no more billings are allowed for the contract.
            if ((from p in ctx.ProgressBilling
                 where p.Contract.ID == contractID && p.IsFinal == true
                 select p).Count() > 0)
                return false;

            // A contract workflow state with neither a next nor a previous state (null or 0 for
            // both) does not allow billing.
            if (nextState.GetValueOrDefault(0) == 0 && preState.GetValueOrDefault(0) == 0)
                return false;

            // Example: with a limit of 2 and two billings already created this month, billing is
            // refused. When the limit is null, the lifted comparison is false, so this rule does
            // not block.
            if (progressBillingCount >= progressBillingNumberPerMonth)
                return false;

            if (state != WorkFlowState.Contract_Approved && state != WorkFlowState.Contract_InProgress)
                return false;

            // Compares CreationDate with DateTime.Today, which is today's date at midnight, so
            // only billings stored with that exact value count as created today.
            int progressBillingCountPerDay = (from pb in ctx.ProgressBilling
                                              where pb.Contract.ID == contractID && pb.CreationDate == DateTime.Today
                                              select pb).Count();

            if (progressBillingCountPerDay > 0)
                return false;



            return true;
        }


        /// <summary>
        /// Loads the UOM, cost center and customization of each item before the customization's own
        /// working-item references. Those second-level loads go through the customization, so it
        /// must be loaded first.
        /// </summary>
        public static List<ContractItem> ToDomainObjects(this IEnumerable<Inventory.DAL.ContractItem> entityList, Contract contract)
        {
            List<ContractItem> lst = new List<ContractItem>();
            foreach (var item in entityList)
            {
                DalService.Load(item.UOMReference);
                DalService.Load(item.CostCenterReference);
                DalService.Load(item.Contract_AgreementWorkingItemCustomizationReference);

                DalService.Load(item.Contract_AgreementWorkingItemCustomization.WorkingItemReference);
                DalService.Load(item.Contract_AgreementWorkingItemCustomization.Contract_AgreementWorkingItemReference);

                lst.Add(new ContractItem
                {
                    ID = item.ID,
                    CostCenterID = item.CostCenter.ID,
                    Contract_AgreementWorkingItemCustomizationID = item.Contract_AgreementWorkingItemCustomization.ID,
                    ContractWorkingItem = item.ContractWorkingItem,
                    EndDate = item.EndDate,
                    Quantity = item.Quantity,
                    StartDate = item.StartDate,
                    UnitofMeasureID = item.UOM.ID,
                    UnitPrice = item.UnitPrice,
                    WorkingItem = item.Contract_AgreementWorkingItemCustomization.WorkingItem.Name,
                    CostCenterName = item.CostCenter.Name,
                    WorkingItemID = item.Contract_AgreementWorkingItemCustomization.WorkingItem.ID,
                    ContractWorkingItemID = item.Contract_AgreementWorkingItemCustomization.Contract_AgreementWorkingItem.ID
                });
            }
            return lst;
        }


        /// <summary>
        /// Payment term Percentage must not be null, because .Value throws
        /// InvalidOperationException on a null.
        /// </summary>
        public static List<ContractPaymentTerm> ToDomainObjects(this IEnumerable<Inventory.DAL.ContractPaymentTerms> entityList, Contract contract)
        {
            List<ContractPaymentTerm> lst = new List<ContractPaymentTerm>();
            foreach (var item in entityList)
            {
                lst.Add(new ContractPaymentTerm
                {
                    ID = item.ID,
                    Description = item.Description,
                    Percentage = item.Percentage.Value
                });
            }
            return lst;
        }

        /// <summary>
        /// Maps a domain contract onto a tracked entity. A positive ID loads the stored contract
        /// with its project, subcontractor, items, payment terms and payment method; otherwise a
        /// new contract is created and added to the context straight away.
        /// </summary>
        public static Inventory.DAL.Contract ToDalObject(this Contract item, InventoryEntities context)
        {
            if (item == null)
                return null;
            Inventory.DAL.Contract entity = null;
            // if the contract id is not equal to 0 then its edit
            //otherwise its add
            if (item.ID > 0)
            {
                //getFrom database
                entity = context.Contract.Include("Project")
                    .Include("SubContractor")
                    .Include("ContractItem")
                    .Include("ContractPaymentTerms")
                    .Include("PaymentMethods")
                    .Where(s => s.ID == item.ID)
                    .FirstOrDefault();
            }
            else
            {
                entity = new Inventory.DAL.Contract();

                context.AddToContract(entity);

            }

            int PaymentMethodsID = (int)item.PaymentMethods;

            // The payment method, subcontractor and project must exist, or EntityNotFoundException
            // is thrown. The workflow state, cost center, customization and UOM lookups below are
            // assigned as found.
            var paymentMethods = context.PaymentMethods.Where(p => p.ID == PaymentMethodsID).FirstOrDefault();

            if (paymentMethods == null)
                throw new EntityNotFoundException("PaymentMethods", PaymentMethodsID);

            var subcontractor = context.SubContractor.Where(s => s.ID == item.SubContractorID).FirstOrDefault();

            if (subcontractor == null)
                throw new EntityNotFoundException("Subcontractor", item.SubContractorID);

            var project = context.Project.Where(s => s.ID == item.ProjectID).FirstOrDefault();

            if (project == null)
                throw new EntityNotFoundException("Project", item.ProjectID);

            int stateID = (int)item.State;

            entity.Comment = item.Comment;
            entity.ContractCode = item.ContractCode;
            entity.DownPayment = item.DownPayment;
            entity.EndDate = item.EndDate;
            entity.FinalInsurance = item.FinalInsurance;
            entity.PaymentMethods = paymentMethods;
            entity.PrimaryInsurance = item.PrimaryInsurance;
            entity.ProgressBillingNumberPerMonth = item.ProgressBillingNumberPerMonth;
            entity.Project = project;
            entity.StartDate = item.StartDate;
            entity.SubContractor = subcontractor;
            entity.WarrantyOther = item.WarrantyOther;
            entity.WorkInsurance = item.WorkInsurance;
            entity.PaymentMethodExpirationDate = item.PaymentMethodExpirationDate;
            entity.PaymentMethodComment = item.PaymentMethodClomment;
            entity.WorkFlowState = context.WorkFlowState.Where(w => w.ID == stateID).FirstOrDefault();
            entity.FlowFinished = item.FlowFinished;

            // Items with a positive ID must already belong to the loaded contract, otherwise the
            // method throws. Other items are created and added to the contract's collection.
            foreach (ContractItem contractItem in item.ContractItems)
            {
                DAL.ContractItem line = null;
                if (contractItem.ID > 0)
                {
                    line = entity.ContractItem.Where(prl => prl.ID == contractItem.ID).FirstOrDefault();

                    if (line == null)
                        throw new EntityNotFoundException("Contract Item", contractItem.ID);
                }
                else
                {
                    line = new DAL.ContractItem();
                    entity.ContractItem.Add(line);
                }

                line.CostCenter = context.CostCenter.Where(c => c.ID == contractItem.CostCenterID).FirstOrDefault();
                line.Contract_AgreementWorkingItemCustomization =
                    context.Contract_AgreementWorkingItemCustomization.Where(
                        c => c.ID == contractItem.Contract_AgreementWorkingItemCustomizationID)
                        .FirstOrDefault();
                line.ContractWorkingItem = contractItem.ContractWorkingItem;
                line.EndDate = contractItem.EndDate;
                line.Quantity = contractItem.Quantity;
                line.StartDate = contractItem.StartDate;
                line.UOM = context.UOM.Where(c => c.ID == contractItem.UnitofMeasureID).FirstOrDefault();
                line.UnitPrice = contractItem.UnitPrice;
            }

            // Deletion step for items. Saved items that the loop above did not update are still
            // Unchanged and are deleted, which removes items dropped from the domain contract. New
            // items are in the Added state and are kept. The loop runs from the end because
            // deleting an object removes it from the collection being indexed.
            for (int intIdx = entity.ContractItem.Count - 1; intIdx >= 0; intIdx--)
                if (entity.ContractItem.ElementAt(intIdx).EntityState == System.Data.EntityState.Unchanged)
                    context.DeleteObject(entity.ContractItem.ElementAt(intIdx));


            // Payment terms follow the same rule as items: a positive ID must match a loaded term,
            // and other terms are created.
            foreach (ContractPaymentTerm contractItem in item.ContractPaymentTerms)
            {
                DAL.ContractPaymentTerms line = null;
                if (contractItem.ID > 0)
                {
                    line = entity.ContractPaymentTerms.Where(prl => prl.ID == contractItem.ID).FirstOrDefault();

                    if (line == null)
                        throw new EntityNotFoundException("Contract Item", contractItem.ID);
                }
                else
                {
                    line = new DAL.ContractPaymentTerms();
                    entity.ContractPaymentTerms.Add(line);
                }
                line.Description = contractItem.Description;
                line.Percentage = contractItem.Percentage;
            }


            // Same deletion step as for items: saved payment terms that were not updated are
            // deleted, iterating backwards while the collection shrinks.
            for (int intIdx = entity.ContractPaymentTerms.Count - 1; intIdx >= 0; intIdx--)
                if (entity.ContractPaymentTerms.ElementAt(intIdx).EntityState == System.Data.EntityState.Unchanged)
                    context.DeleteObject(entity.ContractPaymentTerms.ElementAt(intIdx));


            return entity;

        }
    }
}
