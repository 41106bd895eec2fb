using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Inventory.DAL;
using Inventory.Business.DomainObjects;
using System.Data.Objects.DataClasses;
namespace Inventory.Business.API
{
    public static partial class ExtenstionMethods
    {
        public static DomainObjects.Material ToDomainObject(this DAL.Material material)
        {
            // The sub-sub-category and UOM references go to DalService.Load before the initializer
            // reads MaterialsSubSubCategory.ID and UOM.ID from them.
            if (material.MaterialsSubSubCategoryReference != null)
            {
                DalService.Load(material.MaterialsSubSubCategoryReference);
            }
            if (material.UOMReference != null)
            {
                DalService.Load(material.UOMReference);
            }
            return new DomainObjects.Material
            {
                Code = material.Code == null ? string.Empty : material.Code,
                Name = material.Name,
                HasExpirationDate = material.HasExpirationDate,
                Height = material.Height == null?string.Empty:material.Height,
                ID = material.ID,
                Comment = material.Comment == null?string.Empty:material.Comment,
                Inspection = material.Inspection,
                IsOnsite = material.IsOnsite,
                Length = material.Length == null ? string.Empty : material.Length,
                OldCode = material.OldCode == null ? string.Empty : material.OldCode,
                SubCategoryID = material.MaterialsSubSubCategory.ID,
                UomID = material.UOM.ID,
                Width = material.Width == null ? string.Empty : material.Width,
                UOM = ToDomainObject(material.UOM)
            };
        }

        /// <summary>
        /// Plain copy of code, name and ID; the Material and CostCenterType conversions reuse it
        /// for their nested unit of measure.
        /// </summary>
        public static DomainObjects.UOM ToDomainObject(this DAL.UOM uom)
        {
            return new DomainObjects.UOM
            {
                Code = uom.Code,
                Name = uom.Name,
                ID = uom.ID
            };
        }
        /// <summary>
        /// Maps a stored purchase order to its domain form. The context is used only to fetch the
        /// order's ProjectWarehouse row, from which ProjectID and WarehouseID are taken. Each of
        /// the order's reference properties that is read below is passed to DalService.Load first,
        /// provided its reference object is not null.
        /// </summary>
        public static DomainObjects.PurchaseOrder ToDomainObject(this DAL.PurchaseOrder po, DAL.InventoryEntities context)
        {
            if (po.ProjectWarehouseReference != null)
            {
                DalService.Load(po.ProjectWarehouseReference);
            }
            if (po.CurrencyReference != null)
            {
                DalService.Load(po.CurrencyReference);
            }
            if (po.PurchaseOrderStatusReference != null)
            {
                DalService.Load(po.PurchaseOrderStatusReference);
            }
            if (po.PurchaseOrderTypeReference != null)
            {
                DalService.Load(po.PurchaseOrderTypeReference);
            }
            if (po.PurchaseRequestReference != null)
            {
                DalService.Load(po.PurchaseRequestReference);
            }
            if (po.SupplierReference != null)
            {
                DalService.Load(po.SupplierReference);
            }
            if (po.PaymentTermsReference != null)
            {
                DalService.Load(po.PaymentTermsReference);
            }
            // The project-warehouse row is fetched again by the ID of the order's own
            // ProjectWarehouse, and its Project and Warehouse references are loaded. This gives
            // the order both IDs without the order itself holding a project or warehouse.
            var projectWarehouse = context.ProjectWarehouse.Where(pw => pw.ID == po.ProjectWarehouse.ID).FirstOrDefault();

            if (projectWarehouse.ProjectReference != null)
            {
                DalService.Load(projectWarehouse.ProjectReference);
            }
            if (projectWarehouse.WarehouseReference != null)
            {
                DalService.Load(projectWarehouse.WarehouseReference);
            }
            // Nullable columns get defaults here: DownPayment and ExchangeRate become 0,
            // TransportationFees becomes false, Title and ManualCode become empty strings, and
            // ExpectedReceivingDate becomes the current time. A missing Supplier, PurchaseRequest,
            // Currency or DeliveryTerms yields ID 0, and a missing type or payment term is cast
            // from 0 to its enum. Status is cast straight from the status row's Id, so the enum
            // values must match the IDs in that table.
            return new DomainObjects.PurchaseOrder
            {
                Code = po.Code,
                FullCode=po.FullCode ,
                DownPayment = po.DownPayment == null ? 0 : po.DownPayment.Value,
                TransportationFees = po.TransportationFees != null && po.TransportationFees.Value,
                Visibility = po.Visibility,
                Title = po.Title == null ? string.Empty : po.Title,
                SupplierId = po.Supplier == null ? 0 : po.Supplier.ID,
                Status = (DomainObjects.PurchaseOrderStatus)po.PurchaseOrderStatus.Id,
                PurchaseRequestId = po.PurchaseRequest == null ? 0 : po.PurchaseRequest.ID,
                PurchaseOrderType = (DomainObjects.PurchaseOrderType)(po.PurchaseOrderType == null ? 0 : po.PurchaseOrderType.ID),
                ProjectWarehouseId = po.ProjectWarehouse.ID,
                PaymentTerms = (DomainObjects.PaymentTerm)(po.PaymentTerms == null ? 0 : po.PaymentTerms.ID),
                Notes = po.Notes,
                ManualCode = po.ManualCode == null ? string.Empty : po.ManualCode,
                ExpectedReceivingDate = po.ExpectedReceivingDate == null ? DateTime.Now : po.ExpectedReceivingDate.Value,
                DeliveryTermId = po.DeliveryTerms == null ? 0 : po.DeliveryTerms.Id,
                CurrencyId = po.Currency == null ? 0 : po.Currency.ID,
                CreatedDate = po.CreatedDate,
                Creator = po.Creator,
                ExchangeRate = po.ExchangeRate == null ? 0 : po.ExchangeRate.Value,
                WarehouseID = projectWarehouse.Warehouse.ID,
                ProjectID = projectWarehouse.Project.ID,
                Id=po.Id

            };
        }
        /// <summary>
        /// Maps a domain purchase order onto a context entity. A positive Id edits the stored
        /// order, and any other Id builds a new one. The foreign keys (currency, project-warehouse,
        /// status, type, supplier, payment terms and purchase request) are resolved by ID queries
        /// against the same context. The order lines are rebuilt each time through the line
        /// overload below.
        /// </summary>
        public static DAL.PurchaseOrder ToDALObject(this DomainObjects.PurchaseOrder purchaseOrder, DAL.InventoryEntities context)
        {

            DAL.PurchaseOrder p = new DAL.PurchaseOrder();
            // Editing path. The stored order's lines are loaded if needed, and every line still in
            // the Unchanged state is deleted. Lines the context already sees as added or modified
            // are kept.
            if (purchaseOrder.Id > 0)
            {
                p = context.PurchaseOrder.Where(po => po.Id == purchaseOrder.Id).FirstOrDefault();
                if (!p.PurchaseOrderLine.IsLoaded)
                    p.PurchaseOrderLine.Load();
                // The loop counts down from the last index, so the remaining indexes stay valid
                // while deleted lines drop out of the collection.
                for (int i = p.PurchaseOrderLine.Count - 1; i >= 0; i--)
                {
                    if (p.PurchaseOrderLine.ElementAt(i).EntityState == System.Data.EntityState.Unchanged)
                        context.DeleteObject(p.PurchaseOrderLine.ElementAt(i));
                }
                // This commits the line deletions at once, before any field of the order is
                // changed. The old lines are therefore gone from the database even if the caller
                // never saves the returned order.
                context.SaveChanges();
            }
            else { p = new DAL.PurchaseOrder(); }
            // The enums are turned into their integer values because the status and type rows are
            // looked up by numeric ID.
            int statusID = (int)purchaseOrder.Status;
            int typeID = (int)purchaseOrder.PurchaseOrderType;
            // PaymentTerms is nullable. When it is unset, the lookup below runs with ID 0, and
            // FirstOrDefault returns null if no payment-terms row has that ID.
            int paymentTermID = 0;
            if (purchaseOrder.PaymentTerms != null)
                paymentTermID = (int)purchaseOrder.PaymentTerms;
            p.CreatedDate = purchaseOrder.CreatedDate;
            p.Creator = purchaseOrder.Creator;
            p.Currency = context.Currency.Where(c => c.ID == purchaseOrder.CurrencyId).FirstOrDefault();
            p.DownPayment = purchaseOrder.DownPayment;
            p.ExchangeRate = purchaseOrder.ExchangeRate;
            // The expected receiving date is not taken from the domain object; it is derived as
            // the creation time plus one day. For example, an order created at 09:00 on one day is
            // expected at 09:00 on the next.
            p.ExpectedReceivingDate = purchaseOrder.CreatedDate.AddDays(1);
            // A null FullCode is stored as an empty string, while ManualCode, Notes and Title are
            // copied as they are, including null.
            p.FullCode = purchaseOrder.FullCode == null ? string.Empty : purchaseOrder.FullCode;
            p.ManualCode = purchaseOrder.ManualCode;
            p.Notes = purchaseOrder.Notes;
            p.ProjectWarehouse = context.ProjectWarehouse.Where(pw => pw.ID == purchaseOrder.ProjectWarehouseId).FirstOrDefault();
            p.PurchaseOrderStatus = context.PurchaseOrderStatus.Where(s => s.Id == statusID).FirstOrDefault();
            p.PurchaseOrderType = context.PurchaseOrderType.Where(t => t.ID == typeID).FirstOrDefault();
            p.Supplier = context.Supplier.Where(s => s.ID == purchaseOrder.SupplierId).FirstOrDefault();
            p.Title = purchaseOrder.Title;
            p.PaymentTerms = context.PaymentTerms.Where(pt => pt.ID == paymentTermID).FirstOrDefault();
            p.TransportationFees = purchaseOrder.TransportationFees;
            p.Visibility = purchaseOrder.Visibility;
            // The purchase request is looked up only for a nonzero ID. With 0, an edited order
            // keeps whatever request it already had.
            if (purchaseOrder.PurchaseRequestId != 0)
                p.PurchaseRequest = context.PurchaseRequest.Where(pr => pr.ID == purchaseOrder.PurchaseRequestId).FirstOrDefault();
            // Each domain line is converted and added to the order. For an edited order the line's
            // Id is first set to 0, which changes the caller's own line objects. Because the
            // stored lines were deleted above, Id 0 makes the line overload create a new entity
            // rather than search for a row that no longer exists.
            foreach (var item in purchaseOrder.PurchaseOrderLine)
            {
                if (purchaseOrder.Id > 0)
                    item.Id = 0;
                p.PurchaseOrderLine.Add(item.ToDALObject(context));
            }
            return p;
        }
        /// <summary>
        /// Maps one domain order line. A positive Id reuses the stored line, and any other Id
        /// starts a new one. Material and UOM are resolved by ID against the context, and the
        /// numeric fields are copied directly.
        /// </summary>
        public static DAL.PurchaseOrderLine ToDALObject(this DomainObjects.PurchaseOrderLine item, DAL.InventoryEntities context)
        {
            DAL.PurchaseOrderLine pol = new DAL.PurchaseOrderLine();
            if (item.Id > 0)
            {
                pol = context.PurchaseOrderLine.Where(po => po.Id == item.Id).FirstOrDefault();
            }
            else { pol = new DAL.PurchaseOrderLine(); }
            // Reads item.Material.ID, so the domain line must carry a Material object and not only
            // an ID.
            pol.Material = context.Material.Where(m => m.ID == item.Material.ID).FirstOrDefault();
            pol.ExchangeRate = item.ExchangeRate;
            pol.ConversionRatio = item.ConversionRatio;
            pol.ConversionQuantity = item.ConversionQuantity;
            pol.Quantity = item.Quantity;
            pol.UnitPriceInForeignCurrency = item.UnitPriceInForeignCurrency;
            // Formatting the date as a short date and parsing it back removes the time of day, so
            // a line expected at 15:30 is stored at midnight of the same day. The round trip uses
            // the current culture for both the format and the parse.
            pol.ExpectedDate = DateTime.Parse(item.ExpectedDate.ToShortDateString());
            // As with the order's purchase request, the request line is looked up only for a
            // nonzero ID, and 0 leaves the existing link in place.
            if (item.PurchaseRequestLineID != 0)
                pol.PurchaseRequestLine = context.PurchaseRequestLine.Where(pr => pr.ID == item.PurchaseRequestLineID).FirstOrDefault();
            pol.UOM = context.UOM.Where(u => u.ID == item.UomID).FirstOrDefault();

            return pol;

        }
        /// <summary>
        /// Converts a list of lines one by one into a new EntityCollection. The collection is built
        /// on its own, outside any order entity, and an empty list gives an empty collection.
        /// </summary>
        public static EntityCollection<DAL.PurchaseOrderLine> ToDALObject(this List<DomainObjects.PurchaseOrderLine> lines, DAL.InventoryEntities context)
        {
            EntityCollection<DAL.PurchaseOrderLine> entityCollection = new EntityCollection<DAL.PurchaseOrderLine>();
            foreach (DomainObjects.PurchaseOrderLine line in lines)
            {
                entityCollection.Add(line.ToDALObject(context));
            }
            return entityCollection;
        }
        /// <summary>
        /// Turns purchase request lines into purchase order lines one at a time, through the
        /// ToPurchaseOrderLineDomainObject extension. The output keeps the input order, and an
        /// empty input gives an empty list.
        /// </summary>
        public static List<DomainObjects.PurchaseOrderLine> ToPurchaseOrderLinesDomainObject(this List<DAL.PurchaseRequestLine> lines, DAL.InventoryEntities context)
        {
            List<DomainObjects.PurchaseOrderLine> entityCollection = new List<DomainObjects.PurchaseOrderLine>();
            foreach (DAL.PurchaseRequestLine line in lines)
            {
                entityCollection.Add(line.ToPurchaseOrderLineDomainObject(context));
            }
            return entityCollection;
        }
        /// <summary>
        /// Enumerates the source once and converts each subcontractor; a query passed in here runs
        /// at this point.
        /// </summary>
        public static List<DomainObjects.SubContractor> ToDomainObjects(this IEnumerable<DAL.SubContractor> qurable)
        {
            List<DomainObjects.SubContractor> lines = new List<DomainObjects.SubContractor>();
            foreach (DAL.SubContractor item in qurable)
                lines.Add(item.ToDomainObject());
            return lines;
        }

        /// <summary>
        /// Builds the domain subcontractor after loading its tax status, city with the city's
        /// country, workflow state and contracts. Null Apply, Supply, SupplyAndApply and
        /// FlowFinished become false, and a missing tax status gives a TaxStatus with no value.
        /// ContainContract is true when at least one contract is linked.
        /// </summary>
        public static DomainObjects.SubContractor ToDomainObject(this DAL.SubContractor subContractor)
        {
            if (subContractor.TaxStatusReference != null)
            {
                DalService.Load(subContractor.TaxStatusReference);
            }
            if (subContractor.CityReference != null)
            {
                DalService.Load(subContractor.CityReference);
                // The city's country reference is loaded only after the city itself, because it is
                // reached through subContractor.City; CountryID is read from it below.
                DalService.Load(subContractor.City.CountryReference);
            }
            if (subContractor.WorkFlowStateReference != null)
            {
                DalService.Load(subContractor.WorkFlowStateReference);
            }
            // The Contract collection is loaded only if it is not loaded already, so its Count is
            // real when ContainContract is computed.
            if (!subContractor.Contract.IsLoaded)
            {
                subContractor.Contract.Load();
            }

            // Types is a display string built from the three activity flags before the object is
            // created.
            string strSubContractorType = BuildSubContractorType(subContractor);

            return new DomainObjects.SubContractor
            {
                Name = subContractor.Name,
                Address = subContractor.Address,
                Apply = subContractor.Apply.GetValueOrDefault(false),
                CertificateofTax = subContractor.CertificateofTax,
                CityID = subContractor.City.ID,
                CommercialRegister = subContractor.CommercialRegister,
                Commment = subContractor.Commment,
                ContactPersonEMail = subContractor.ContactPersonEMail,
                ContactPersonMobile = subContractor.ContactPersonMobile,
                ContactPersonName = subContractor.ContactPersonName,
                RetentionAccountNumber = subContractor.RetentionAccountNumber,
                ID = subContractor.ID,
                SocialInsuranceAccountNumber = subContractor.SocialInsuranceAccountNumber,
                SubContractorAccountNumber = subContractor.Code,
                Supply = subContractor.Supply.GetValueOrDefault(false),
                SupplyAndApply = subContractor.SupplyAndApply.GetValueOrDefault(false),
                TaxAccountNumber = subContractor.TaxAccountNumber,
                TaxCard = subContractor.TaxCard,
                TaxDepartmentName = subContractor.TaxDepartmentName,
                TaxStatus = subContractor.TaxStatus != null ? (DomainObjects.TaxStatus)subContractor.TaxStatus.ID : new DomainObjects.TaxStatus?(),
                Telephone = subContractor.Telephone,
                CountryID = subContractor.City.Country.ID,
                Code = subContractor.Code,
                Types = strSubContractorType,
                FlowFiished = subContractor.FlowFinished.GetValueOrDefault(false),
                State = (DomainObjects.WorkFlowState)subContractor.WorkFlowState.ID,
                ContainContract = subContractor.Contract.Count > 0
            };
        }

        /// <summary>
        /// Joins the localized names of the set flags, in the order Apply, Supply, SupplyAndApply,
        /// with " - " between names. For example, with Apply and SupplyAndApply true and Supply
        /// false the result is the Apply text, " - ", then the SupplyandApply text. With no flag
        /// set the result is an empty string. Each flag is read through .Value.
        /// </summary>
        private static string BuildSubContractorType(DAL.SubContractor subContractor)
        {
            string strSubContractorType = "";
            if (subContractor.Apply.Value)
                strSubContractorType += GlobalResource.SubContractor.Apply;

            // A separator is added only when earlier text exists, so the string never begins with
            // " - ".
            if (subContractor.Supply.Value)
            {
                if (strSubContractorType != "")
                    strSubContractorType += " - ";
                strSubContractorType += GlobalResource.SubContractor.Supply;
            }

            if (subContractor.SupplyAndApply.Value)
            {
                if (strSubContractorType != "")
                    strSubContractorType += " - ";
                strSubContractorType += GlobalResource.SubContractor.SupplyandApply;
            }

            return strSubContractorType;
        }

        /// <summary>
        /// Maps categorization rows into flat domain objects. Each row carries its sub-category
        /// name, the name of the parent category as GroupName, and the IDs of the subcontractor and
        /// the sub-category.
        /// </summary>
        public static List<DomainObjects.SubContractorCategorization> ToDomainObjects(this IEnumerable<DAL.SubContractorCategorization> lines)
        {
            List<DomainObjects.SubContractorCategorization> entityCollection = new List<DomainObjects.SubContractorCategorization>();
            foreach (DAL.SubContractorCategorization line in lines)
            {
                if (line.SubContractorReference != null)
                {
                    DalService.Load(line.SubContractorReference);
                }
                if (line.WorkingItemSubCategoryReference != null)
                {
                    DalService.Load(line.WorkingItemSubCategoryReference);
                    // The parent category reference is reached through the sub-category, so it can
                    // be loaded only after the sub-category reference has been loaded.
                    DalService.Load(line.WorkingItemSubCategory.WorkingItemCategoryReference);
                }
                entityCollection.Add(new DomainObjects.SubContractorCategorization
                {
                    CategoryName = line.WorkingItemSubCategory.Name,
                    GroupName = line.WorkingItemSubCategory.WorkingItemCategory.Name,
                    ID = line.ID,
                    SubContractorID = line.SubContractor.ID,
                    WorkingItemSubCategoryID = line.WorkingItemSubCategory.ID
                });
            }
            return entityCollection;
        }

        /// <summary>
        /// Maps a domain subcontractor onto a context entity, editing the stored one when ID is
        /// positive. Scalar fields are copied, City and WorkFlowState are resolved by ID, and
        /// TaxStatus is set by entity key. The categorizations are replaced as a whole.
        /// </summary>
        public static DAL.SubContractor ToDALObject(this DomainObjects.SubContractor subContractor, InventoryEntities context)
        {
            DAL.SubContractor s = new DAL.SubContractor();

            if (subContractor.ID > 0)
            {
                s = context.SubContractor.Where(s2 => s2.ID == subContractor.ID).FirstOrDefault();
                // The tax status and city references of the stored subcontractor are loaded before
                // any field is changed.
                DalService.Load(s.TaxStatusReference);
                DalService.Load(s.CityReference);
                if (!s.SubContractorCategorization.IsLoaded)
                    s.SubContractorCategorization.Load();
                // Unlike the purchase order lines, every stored categorization is deleted here
                // whatever its state. The loop counts down so that the indexes stay valid as
                // entries are removed.
                for (int i = s.SubContractorCategorization.Count - 1; i >= 0; i--)
                {
                    context.DeleteObject(s.SubContractorCategorization.ElementAt(i));
                }
                // This commits the deletions right away, before the mapped fields are assigned.
                context.SaveChanges();
            }
            // The workflow state enum is converted to its integer, and WorkFlowState is looked up
            // by that ID.
            int stateID = (int)subContractor.State;
            s.Address = subContractor.Address;
            s.Apply = subContractor.Apply;
            s.CertificateofTax = subContractor.CertificateofTax;
            s.City = context.City.Where(c => c.ID == subContractor.CityID).FirstOrDefault();
            s.CommercialRegister = subContractor.CommercialRegister;
            s.Commment = subContractor.Commment;
            s.ContactPersonEMail = subContractor.ContactPersonEMail;
            s.ContactPersonMobile = subContractor.ContactPersonMobile;
            s.ContactPersonName = subContractor.ContactPersonName;
            s.Name = subContractor.Name;
            s.RetentionAccountNumber = subContractor.RetentionAccountNumber;
            s.SocialInsuranceAccountNumber = subContractor.SocialInsuranceAccountNumber;
            s.Code = subContractor.Code;
            s.Supply = subContractor.Supply;
            s.SupplyAndApply = subContractor.SupplyAndApply;
            s.TaxAccountNumber = subContractor.TaxAccountNumber;
            s.TaxCard = subContractor.TaxCard;
            s.TaxDepartmentName = subContractor.TaxDepartmentName;
            s.Telephone = subContractor.Telephone;
            s.WorkFlowState = context.WorkFlowState.Where(w => w.ID == stateID).FirstOrDefault();
            s.FlowFinished = subContractor.FlowFiished;

            // Sets the foreign key through an EntityKey on TaxStatusReference instead of querying
            // the TaxStatus row. The key value is the enum's hash code, which for an int-based
            // enum is its integer value. When TaxStatus has no value, the reference is left as it
            // was.
            if (subContractor.TaxStatus.HasValue)
                s.TaxStatusReference.EntityKey = new System.Data.EntityKey("InventoryEntities.TaxStatus", "ID", ((DomainObjects.TaxStatus)subContractor.TaxStatus).GetHashCode());

            // A null collection leaves the subcontractor without categorizations, since the stored
            // ones were already deleted above for an edit.
            if (subContractor.SubContractorCategorization != null)
            {
                foreach (DomainObjects.SubContractorCategorization subContarctorCategorization in subContractor.SubContractorCategorization)
                {
                    // The incoming ID is reset to 0 for an edit, so the categorization overload
                    // creates a new row in place of the deleted one; this changes the caller's
                    // objects.
                    if (subContractor.ID > 0)
                        subContarctorCategorization.ID = 0;
                    s.SubContractorCategorization.Add(subContarctorCategorization.ToDALObject(context));
                }
            }
            return s;
        }

        /// <summary>
        /// Only the working item sub-category is set here. The link to the subcontractor comes from
        /// the caller adding the returned entity to the subcontractor's SubContractorCategorization
        /// collection.
        /// </summary>
        public static DAL.SubContractorCategorization ToDALObject(this DomainObjects.SubContractorCategorization entity, InventoryEntities context)
        {
            DAL.SubContractorCategorization subContractor = new DAL.SubContractorCategorization();
            if (entity.ID > 0)
            {
                subContractor = context.SubContractorCategorization.Where(s => s.ID == entity.ID).FirstOrDefault();
            }
            subContractor.WorkingItemSubCategory = context.WorkingItemSubCategory.Where(w => w.ID == entity.WorkingItemSubCategoryID).FirstOrDefault();

            return subContractor;
        }

        /// <summary>
        /// This method and the five list conversions after it copy only ID and name, with Code as
        /// well for working items. They load no references and produce one domain object per
        /// entity, in input order.
        /// </summary>
        public static List<DomainObjects.Country> ToDomainObject(this List<DAL.Country> countries)
        {
            List<DomainObjects.Country> domainCountries = new List<DomainObjects.Country>();

            foreach (DAL.Country country in countries)
            {
                domainCountries.Add(new DomainObjects.Country
                {
                    ID = country.ID,
                    Name = country.Name
                });
            }

            return domainCountries;
        }

        public static List<DomainObjects.City> ToDomainObject(this List<DAL.City> cities)
        {
            List<DomainObjects.City> domainCities = new List<DomainObjects.City>();

            foreach (DAL.City city in cities)
            {
                domainCities.Add(new DomainObjects.City
                {
                    ID = city.ID,
                    Name = city.Name
                });
            }

            return domainCities;
        }

        public static List<DomainObjects.WorkingItem> ToDomainObject(this List<DAL.WorkingItem> workingItems)
        {
            List<DomainObjects.WorkingItem> domainWorkingItems = new List<DomainObjects.WorkingItem>();

            foreach (DAL.WorkingItem workingItem in workingItems)
            {
                domainWorkingItems.Add(new DomainObjects.WorkingItem
                {
                    ID = workingItem.ID,
                    Code = workingItem.Code,
                    Name = workingItem.Name
                });
            }

            return domainWorkingItems;
        }

        public static List<DomainObjects.WorkingItemGroup> ToDomainObject(this List<DAL.WorkingItemGroup> workingItemGroups)
        {
            List<DomainObjects.WorkingItemGroup> domainWorkingItemGroups = new List<DomainObjects.WorkingItemGroup>();

            foreach (DAL.WorkingItemGroup workingItemGroup in workingItemGroups)
            {
                domainWorkingItemGroups.Add(new DomainObjects.WorkingItemGroup
                {
                    Id = workingItemGroup.Id,
                    Name = workingItemGroup.Name
                });
            }

            return domainWorkingItemGroups;
        }

        public static List<DomainObjects.WorkingItemCategory> ToDomainObject(this List<DAL.WorkingItemCategory> workingItemCategories)
        {
            List<DomainObjects.WorkingItemCategory> domainWorkingItemCategories = new List<DomainObjects.WorkingItemCategory>();

            foreach (DAL.WorkingItemCategory workingItemCategory in workingItemCategories)
            {
                domainWorkingItemCategories.Add(new DomainObjects.WorkingItemCategory
                {
                    ID = workingItemCategory.ID,
                    Name = workingItemCategory.Name
                });
            }

            return domainWorkingItemCategories;
        }

        public static List<DomainObjects.WorkingItemSubCategory> ToDomainObject(this List<DAL.WorkingItemSubCategory> workingItemSubCategories)
        {
            List<DomainObjects.WorkingItemSubCategory> domainWorkingItemSubCategories = new List<DomainObjects.WorkingItemSubCategory>();

            foreach (DAL.WorkingItemSubCategory workingItemSubCategory in workingItemSubCategories)
            {
                domainWorkingItemSubCategories.Add(new DomainObjects.WorkingItemSubCategory
                {
                    ID = workingItemSubCategory.ID,
                    Name = workingItemSubCategory.Name
                });
            }

            return domainWorkingItemSubCategories;
        }

        /// <summary>
        /// For each customization the working item, its sub-category and that sub-category's
        /// category are loaded in chain order, because each reference is reached through the one
        /// before it. The working item chain is loaded only when its reference is not null.
        /// </summary>
        public static List<DomainObjects.Contract_AgreementWorkingItemCustomization> ToDomainObject
            (this List<DAL.Contract_AgreementWorkingItemCustomization> contractWorkingItemCustomization)
        {
            InventoryEntities dbEntities = new InventoryEntities();
            List<DomainObjects.Contract_AgreementWorkingItemCustomization> domainContractWorkingItemCustomization = new List<DomainObjects.Contract_AgreementWorkingItemCustomization>();
            foreach (DAL.Contract_AgreementWorkingItemCustomization workingItemCustomization in contractWorkingItemCustomization)
            {
                if (workingItemCustomization.WorkingItemReference != null)
                {
                    DalService.Load(workingItemCustomization.WorkingItemReference);
                    DalService.Load(workingItemCustomization.WorkingItem.WorkingItemSubCategoryReference);
                    DalService.Load(workingItemCustomization.WorkingItem.WorkingItemSubCategory.WorkingItemCategoryReference);
                }
                // The contract-agreement working item reference is loaded without a null check,
                // and its ID and Name are read into the result.
                DalService.Load(workingItemCustomization.Contract_AgreementWorkingItemReference);
                domainContractWorkingItemCustomization.Add(
                    new DomainObjects.Contract_AgreementWorkingItemCustomization
                    {
                        ID = workingItemCustomization.ID,
                        WorkingItemID = workingItemCustomization.WorkingItem.ID,
                        Contract_AgreementWorkingItemID = workingItemCustomization.Contract_AgreementWorkingItem.ID,
                        WorkingItemName = workingItemCustomization.WorkingItem.Name,
                        WorkingItemSubCategory = workingItemCustomization.WorkingItem.WorkingItemSubCategory.Name,
                        WorkingItemCategory = workingItemCustomization.WorkingItem.WorkingItemSubCategory.WorkingItemCategory.Name,
                        Contract_AgreementWorkingItemName = workingItemCustomization.Contract_AgreementWorkingItem.Name
                    }
                    );

            }
            return domainContractWorkingItemCustomization;

        }
        /// <summary>
        /// Loads each working item's unit of measure reference if it is present, and copies ID,
        /// Name, Serial and the unit's name.
        /// </summary>
        public static List<DomainObjects.Contract_AgreementWorkingItem> ToDomainObject(
            this List<DAL.Contract_AgreementWorkingItem> contractWorkingItem)
        {
            List<DomainObjects.Contract_AgreementWorkingItem> domainWorkingItem = new List<DomainObjects.Contract_AgreementWorkingItem>();
            foreach (DAL.Contract_AgreementWorkingItem workingItem in contractWorkingItem)
            {
                if (workingItem.UOMReference != null)
                    DalService.Load(workingItem.UOMReference);
                domainWorkingItem.Add(
                    new DomainObjects.Contract_AgreementWorkingItem
                    {
                        ID = workingItem.ID,
                        Name = workingItem.Name,
                        Serial = workingItem.Serial,
                        UnitOfMeasureName=workingItem.UOM.Name
                    }
                    );

            }

            return domainWorkingItem;

        }
        /// <summary>
        /// Applies paging to a query. rowsCount is the total row count of the unpaged query and
        /// comes from a separate Count call, so the query runs twice. pageNum is zero-based: with
        /// pageNum 2 and pageSize 10, rows 21 to 30 are returned.
        /// </summary>
        public static IQueryable<T> Page<T>(this IQueryable<T> query, int pageNum, int pageSize,
                                          out int rowsCount)
        {

            // A page size of zero or less falls back to 10. The fallback does not apply to
            // negative page numbers.
            if (pageSize <= 0) pageSize = 10;
            // The count is taken before Skip and Take, so callers receive the full total they need
            // to work out the number of pages.
            rowsCount = query.Count();

            // Page
            var excludedRows = (pageNum) * pageSize;
            return query.Skip(excludedRows).Take(pageSize);
        }
        /// <summary>
        /// Maps a project after loading its destination reference; DestinationID is read from that
        /// reference.
        /// </summary>
        public static DomainObjects.Project ToDomainObject(this DAL.Project entity)
        {
            if (entity.DestinationReference != null)
            {
                DalService.Load(entity.DestinationReference);
            }
            return new DomainObjects.Project
            {
                Name = entity.Name,
                Address = entity.Address,
                Area = entity.Area,
                ID = entity.ID,
                Code = entity.Code,
                DestinationID = entity.Destination.ID,
                Fax = entity.Fax,
                Phone=entity.Phone
            };
        }

        /// <summary>
        /// Maps project-user rows after loading their membership user and project references. Both
        /// UserId and UserName are taken from the loaded user.
        /// </summary>
        public static List<DomainObjects.ProjectUsers> ToDomainObjects(this IEnumerable<DAL.ProjectUsers> lines)
        {
            List<DomainObjects.ProjectUsers> entityCollection = new List<DomainObjects.ProjectUsers>();
            foreach (DAL.ProjectUsers line in lines)
            {
                if (line.aspnet_UsersReference != null)
                {
                    DalService.Load(line.aspnet_UsersReference);
                }
                if (line.ProjectReference != null)
                {
                    DalService.Load(line.ProjectReference);
                }
                entityCollection.Add(new DomainObjects.ProjectUsers
                {
                    ID = line.ID,
                    ProjectID = line.Project.ID,
                    userID = line.aspnet_Users.UserId,
                    UserName = line.aspnet_Users.UserName

                });
            }
            return entityCollection;
        }
        /// <summary>
        /// Maps a domain project onto a context entity, editing the stored one when ID is positive.
        /// Destination is resolved by ID, and the project's user links are replaced.
        /// </summary>
        public static DAL.Project ToDALObject(this DomainObjects.Project project, InventoryEntities context)
        {
            DAL.Project p = new DAL.Project();
            if (project.ID > 0)
            {
                p = context.Project.Where(s => s.ID == project.ID).FirstOrDefault();
                if (p.DestinationReference != null)
                {
                    DalService.Load(p.DestinationReference);
                }
                if (!p.ProjectUsers.IsLoaded)
                    p.ProjectUsers.Load();
                // Only stored user links in the Unchanged state are deleted, counting down so that
                // the indexes stay valid. The deletions are committed by the SaveChanges that
                // follows.
                for (int i = p.ProjectUsers.Count - 1; i >= 0; i--)
                {
                    if (p.ProjectUsers.ElementAt(i).EntityState == System.Data.EntityState.Unchanged)
                        context.DeleteObject(p.ProjectUsers.ElementAt(i));
                }
                context.SaveChanges();
            }

            p.Name = project.Name;
            p.Phone = project.Phone;
            p.Code = project.Code;
            p.Area = project.Area;
            p.Address = project.Address;
            // The destination lookup runs for both new and edited projects; an ID with no matching
            // row makes the destination null.
            p.Destination = context.Destination.Where(d => d.ID == project.DestinationID).FirstOrDefault();
            p.Fax = project.Fax;
            // For an edited project each incoming link's ID is set to 0, so the user-link overload
            // creates a fresh row rather than reuse a deleted one. A null list adds no links.
            if (project.ProjectUsers != null)
            {
                foreach (DomainObjects.ProjectUsers entity in project.ProjectUsers)
                {
                    if (project.ID > 0)
                        entity.ID = 0;
                    p.ProjectUsers.Add(entity.ToDALObject(context));
                }
            }
            return p;
        }

        /// <summary>
        /// The membership user is matched by UserName, not by the userID field, so two names that
        /// differ only in a way the database treats as equal would match the same user.
        /// </summary>
        public static DAL.ProjectUsers ToDALObject(this DomainObjects.ProjectUsers entity, InventoryEntities context)
        {
            DAL.ProjectUsers projectuser = new DAL.ProjectUsers();
            if (entity.ID > 0)
            {
                projectuser = context.ProjectUsers.Where(s2 => s2.ID == entity.ID).FirstOrDefault();

            }

            projectuser.aspnet_Users = context.aspnet_Users.Where(w => w.UserName == entity.UserName).FirstOrDefault();

            return projectuser;
        }

        /// <summary>
        /// Maps workflow history rows. The localized action text is looked up in StatusResource
        /// using the upper-cased ActionName as the key; ResourceManager.GetString returns null when
        /// no entry has that key.
        /// </summary>
        public static List<DomainObjects.WorkFlowHistory> ToDomainObjects(this IEnumerable<DAL.WorkFlowHistory> lines)
        {
            List<DomainObjects.WorkFlowHistory> entityCollection = new List<DomainObjects.WorkFlowHistory>();
            foreach (DAL.WorkFlowHistory line in lines)
            {
                if (line.aspnet_UsersReference != null)
                {
                    DalService.Load(line.aspnet_UsersReference);
                }
                if (line.WorkFlowHistoryTypeReference != null)
                {
                    DalService.Load(line.WorkFlowHistoryTypeReference);
                    // The workflow state reference is loaded only inside the history-type branch,
                    // but StateID is read from it for every row.
                    DalService.Load(line.WorkFlowStateReference);
                }
                // ModificationDate is read with .Value, so each row is expected to have a
                // modification date.
                entityCollection.Add(new DomainObjects.WorkFlowHistory
                {
                    ID = line.ID,
                    StateID = line.WorkFlowState.ID,
                    UserID = line.aspnet_Users.UserId,
                    UserName=line.aspnet_Users.UserName,
                    TypeID = line.WorkFlowHistoryType.ID,
                    Comment = line.Comment,
                    ModificationDate = line.ModificationDate.Value,
                    Action = GlobalResource.StatusResource.ResourceManager.GetString(line.ActionName.ToUpper())


                });
            }
            return entityCollection;
        }
        public static DomainObjects.EquipmentClassification ToDomainObject(this DAL.EquipmentClassification equipmentClassification)
        {
            return new DomainObjects.EquipmentClassification
            {
                Name = equipmentClassification.Name,
                ID = equipmentClassification.ID,
                Code = equipmentClassification.Code
            };
        }

        /// <summary>
        /// Edits the stored classification when ID is positive, or fills a new one otherwise. Only
        /// Name and Code are mapped, and nothing is saved here.
        /// </summary>
        public static DAL.EquipmentClassification ToDALObject(this DomainObjects.EquipmentClassification equipmentClassification, DAL.InventoryEntities context)
        {
            DAL.EquipmentClassification e = new DAL.EquipmentClassification();


            if (equipmentClassification.ID > 0) e = context.EquipmentClassification.Where(e2 => e2.ID == equipmentClassification.ID).FirstOrDefault();

            e.Name = equipmentClassification.Name;
            e.Code = equipmentClassification.Code;

            return e;
        }

        public static List<DomainObjects.EquipmentClassification> ToDomainObjects(this IEnumerable<DAL.EquipmentClassification> qurable)
        {
            List<DomainObjects.EquipmentClassification> lines = new List<DomainObjects.EquipmentClassification>();
            foreach (DAL.EquipmentClassification item in qurable)
                lines.Add(item.ToDomainObject());
            return lines;
        }
        /// <summary>
        /// Reads the classification through the EquipmentClassification navigation property without
        /// loading it first, and nests its domain form next to its ID.
        /// </summary>
        public static DomainObjects.EquipmentType ToDomainObject(this DAL.EquipmentType equipmentType)
        {
            return new DomainObjects.EquipmentType
            {
                Name = equipmentType.Name,
                ID = equipmentType.ID,
                Code = equipmentType.Code,
                ClassificationID = equipmentType.EquipmentClassification.ID,
                Classification=equipmentType.EquipmentClassification.ToDomainObject()
            };
        }

        /// <summary>
        /// Copies Name and Code, then resolves the classification by ClassificationID. An ID with
        /// no matching row leaves the classification null.
        /// </summary>
        public static DAL.EquipmentType ToDALObject(this DomainObjects.EquipmentType equipmentType, DAL.InventoryEntities context)
        {
            DAL.EquipmentType e = new DAL.EquipmentType();


            if (equipmentType.ID > 0) e = context.EquipmentType.Where(e2 => e2.ID == equipmentType.ID).FirstOrDefault();
            
            e.Name  = equipmentType.Name;
            e.Code = equipmentType.Code;
            e.EquipmentClassification = context.EquipmentClassification.Where(e2 => e2.ID == equipmentType.ClassificationID).FirstOrDefault();
            

            return e;
        }

        public static List<DomainObjects.EquipmentType> ToDomainObjects(this IEnumerable<DAL.EquipmentType> qurable)
        {
            List<DomainObjects.EquipmentType> lines = new List<DomainObjects.EquipmentType>();
            foreach (DAL.EquipmentType item in qurable)
                lines.Add(item.ToDomainObject());
            return lines;
        }
        
        
        
        /// <summary>
        /// CostTypeName is the direct-cost text only when IsDirect has a value and that value is
        /// true. A null IsDirect is handled the same as false, both here and in the IsDirect
        /// property.
        /// </summary>
        public static DomainObjects.LaborLevel ToDomainObject(this DAL.LaborLevel laborLevel)
        {
            return new DomainObjects.LaborLevel
            {
                Name = laborLevel.Name,
                ID = laborLevel.ID,
                Code = laborLevel.Code,
                LaborJobID = laborLevel.LaborJob.ID,
                IsDirect = laborLevel.IsDirect.GetValueOrDefault(false),
                LaborJob = laborLevel.LaborJob.ToDomainObject(),
                CostTypeName = laborLevel.IsDirect.GetValueOrDefault() && laborLevel.IsDirect.HasValue ? GlobalResource.LaborLevel.DirectCost : GlobalResource.LaborLevel.IndirectCost
            };
        }

        /// <summary>
        /// Copies the name, code and IsDirect flag, and resolves the labor job by LaborJobID
        /// against the context.
        /// </summary>
        public static DAL.LaborLevel ToDALObject(this DomainObjects.LaborLevel laborLevel, DAL.InventoryEntities context)
        {
            DAL.LaborLevel l = new DAL.LaborLevel();


            if (laborLevel.ID > 0) l = context.LaborLevel.Where(l2 => l2.ID == laborLevel.ID).FirstOrDefault();

            l.Name = laborLevel.Name;
            l.Code = laborLevel.Code;
            l.LaborJob = context.LaborJob.Where(l2 => l2.ID == laborLevel.LaborJobID).FirstOrDefault();
            l.IsDirect = laborLevel.IsDirect;
            return l;
        }

        public static List<DomainObjects.LaborLevel> ToDomainObjects(this IEnumerable<DAL.LaborLevel> qurable)
        {
            List<DomainObjects.LaborLevel> lines = new List<DomainObjects.LaborLevel>();
            foreach (DAL.LaborLevel item in qurable)
                lines.Add(item.ToDomainObject());
            return lines;
        }
        

        /// <summary>
        /// Copies the type and code, and builds both UOMID and a nested domain UOM from the same
        /// UOM navigation property.
        /// </summary>
        public static DomainObjects.CostCenterType ToDomainObject(this DAL.CostCenterType costCenterType)
        {
            return new DomainObjects.CostCenterType
            {
                Type = costCenterType.Type,
                ID = costCenterType.ID,
                Code = costCenterType.Code,
                UOMID = costCenterType.UOM.ID,
                UOM=costCenterType.UOM.ToDomainObject()
            };
        }

        /// <summary>
        /// The unit of measure is resolved by UOMID; a missing row leaves UOM null.
        /// </summary>
        public static DAL.CostCenterType ToDALObject(this DomainObjects.CostCenterType costCenterType, DAL.InventoryEntities context)
        {
            DAL.CostCenterType c = new DAL.CostCenterType();


            if (costCenterType.ID > 0) c = context.CostCenterType.Where(c2 => c2.ID == costCenterType.ID).FirstOrDefault();

            c.Type = costCenterType.Type;
            c.Code = costCenterType.Code;
            c.UOM = context.UOM.Where(c2 => c2.ID == costCenterType.UOMID).FirstOrDefault();

            return c;
        }

        public static List<DomainObjects.CostCenterType> ToDomainObjects(this IEnumerable<DAL.CostCenterType> qurable)
        {
            List<DomainObjects.CostCenterType> lines = new List<DomainObjects.CostCenterType>();
            foreach (DAL.CostCenterType item in qurable)
                lines.Add(item.ToDomainObject());
            return lines;
        }


        /// <summary>
        /// Plain copy of type, ID, SunCode and comments; IndirectCostType takes no references.
        /// </summary>
        public static DomainObjects.IndirectCostType ToDomainObject(this DAL.IndirectCostType IndirectCostType)
        {
            return new DomainObjects.IndirectCostType
            {
                Type = IndirectCostType.Type,
                ID = IndirectCostType.ID,
                SunCode = IndirectCostType.SunCode,
                Comments=IndirectCostType.Comments
            };
        }

        /// <summary>
        /// Edits the stored type when ID is positive; Type, SunCode and Comments are overwritten
        /// from the domain object.
        /// </summary>
        public static DAL.IndirectCostType ToDALObject(this DomainObjects.IndirectCostType IndirectCostType, DAL.InventoryEntities context)
        {
            DAL.IndirectCostType i = new DAL.IndirectCostType();


            if (IndirectCostType.ID > 0) i = context.IndirectCostType.Where(i2 => i2.ID == IndirectCostType.ID).FirstOrDefault();

            i.Type = IndirectCostType.Type;
            i.SunCode = IndirectCostType.SunCode;
            i.Comments = IndirectCostType.Comments;
            return i;
        }

        public static List<DomainObjects.IndirectCostType> ToDomainObjects(this IEnumerable<DAL.IndirectCostType> qurable)
        {
            List<DomainObjects.IndirectCostType> lines = new List<DomainObjects.IndirectCostType>();
            foreach (DAL.IndirectCostType item in qurable)
                lines.Add(item.ToDomainObject());
            return lines;
        }

        public static List<DomainObjects.IndirectCost> ToDomainObjects(this IEnumerable<DAL.IndirectCost> qurable)
        {
            List<DomainObjects.IndirectCost> lines = new List<DomainObjects.IndirectCost>();
            foreach (DAL.IndirectCost item in qurable)
                lines.Add(item.ToDomainObject());
            return lines;
        }


        /// <summary>
        /// Value is the sum of the line values, with null values counted as 0: lines of 100, null
        /// and 50 give 150. A null Date becomes the current time. The lines are also converted one
        /// by one through the overload below.
        /// </summary>
        public static DomainObjects.IndirectCost ToDomainObject(this DAL.IndirectCost IndirectCost)
        {
            return new DomainObjects.IndirectCost
            {
                Date = IndirectCost.Date.GetValueOrDefault(DateTime.Now),
                ID = IndirectCost.ID,
                UserID = IndirectCost.aspnet_Users.UserId,
                Value = IndirectCost.IndirectCostLines.Sum(i => i.Value.GetValueOrDefault(0)),
                IndirectCostLines = IndirectCost.IndirectCostLines.ToDomainObjects()
            };
        }

        /// <summary>
        /// Each line's parent reference is loaded before IndirectCostID is read. The line's cost
        /// type is read directly and converted to its domain form, and a null Value becomes 0.
        /// </summary>
        public static List<DomainObjects.IndirectCostLine> ToDomainObjects(this IEnumerable<DAL.IndirectCostLines> lines)
        {
            List<DomainObjects.IndirectCostLine> entityCollection = new List<DomainObjects.IndirectCostLine>();
            foreach (DAL.IndirectCostLines line in lines)
            {
                if (line.IndirectCostReference != null)
                {
                    DalService.Load(line.IndirectCostReference);
                }
                entityCollection.Add(new DomainObjects.IndirectCostLine
                {
                    IndirectCostID = line.IndirectCost.ID,
                    IndirectCostType = line.IndirectCostType.ToDomainObject(),
                    ID = line.ID,
                    IndirectCostTypeID = line.IndirectCostType.ID,
                    Value = line.Value.GetValueOrDefault(0)
                }
                    );
            }
            return entityCollection;
        }

        /// <summary>
        /// Maps a domain indirect cost onto a context entity, editing the stored one when ID is
        /// positive. The user is resolved by Guid and the date is copied. The lines are rebuilt the
        /// same way as purchase order lines.
        /// </summary>
        public static DAL.IndirectCost ToDALObject(this DomainObjects.IndirectCost IndirectCost, InventoryEntities context)
        {
            DAL.IndirectCost i = new DAL.IndirectCost();

            if (IndirectCost.ID > 0)
            {
                i = context.IndirectCost.Where(i2 => i2.ID == IndirectCost.ID).FirstOrDefault();
                DalService.Load(i.aspnet_UsersReference);
                if (!i.IndirectCostLines.IsLoaded)
                    i.IndirectCostLines.Load();
                // Only lines in the Unchanged state are deleted, counting down from the end, and
                // the following SaveChanges commits that deletion before the cost is changed.
                for (int x = i.IndirectCostLines.Count - 1; x >= 0; x--)
                {
                    if (i.IndirectCostLines.ElementAt(x).EntityState == System.Data.EntityState.Unchanged)
                        context.DeleteObject(i.IndirectCostLines.ElementAt(x));
                }
                context.SaveChanges();
            }
            // The user is matched on the membership UserId Guid.
            Guid userID = IndirectCost.UserID;
            i.aspnet_Users=context.aspnet_Users.Where(u=>u.UserId==userID).FirstOrDefault();
            i.Date = IndirectCost.Date;

            // On an edit each incoming line's ID is reset to 0, which changes the caller's
            // objects, so the line overload creates new rows to replace the deleted ones.
            if (IndirectCost.IndirectCostLines != null)
            {
                foreach (DomainObjects.IndirectCostLine indirectCostLine in IndirectCost.IndirectCostLines)
                {
                    if (IndirectCost.ID > 0)
                        indirectCostLine.ID = 0;
                    i.IndirectCostLines.Add(indirectCostLine.ToDALObject(context));
                }
            }
            return i;
        }

        /// <summary>
        /// Resolves the cost type by IndirectCostTypeID and copies Value. The parent link comes
        /// from the caller adding the returned entity to IndirectCostLines.
        /// </summary>
        public static DAL.IndirectCostLines ToDALObject(this DomainObjects.IndirectCostLine entity, InventoryEntities context)
        {
            DAL.IndirectCostLines indirectCostLine = new DAL.IndirectCostLines();
            if (entity.ID > 0)
            {
                indirectCostLine = context.IndirectCostLines.Where(s => s.ID == entity.ID).FirstOrDefault();
            }
            indirectCostLine.IndirectCostType = context.IndirectCostType.Where(w => w.ID == entity.IndirectCostTypeID).FirstOrDefault();
            indirectCostLine.Value = entity.Value;
            return indirectCostLine;
        }









        /// <summary>
        /// Reads Destination with its Company, EquipmentType, Supplier and Warehouse directly; the
        /// Include paths used when editing in ToDALObject fetch these same relations. OwnerName is
        /// the warehouse name when a warehouse is set, and the supplier name otherwise. SupplierID
        /// and WarehouseID are 0 when that owner is absent.
        /// </summary>
        public static DomainObjects.Equipment ToDomainObject(this DAL.Equipment Equipment)
        {
            // The destination and its company are kept in locals because both their names and
            // their IDs are copied below.
            DAL.Destination d=Equipment.Destination;
            DAL.Company c=Equipment.Destination.Company;
            return new DomainObjects.Equipment
            {
                Name = Equipment.Name,
                ID = Equipment.ID,
                Code=Equipment.Code,
                ChassisNumber=Equipment.ChassisNumber,
                Comments=Equipment.Comments,
                EquipmentTypeID=Equipment.EquipmentType.ID,
                MotorNumber=Equipment.MotorNumber,
                SupplierID = Equipment.Supplier == null? 0 : Equipment.Supplier.ID,
                WarehouseID=Equipment.Warehouse == null ? 0 :Equipment.Warehouse.ID,
                CompanyName = c.Name,
                DestinationName = d.Name,
                OwnerName = Equipment.Warehouse==null?Equipment.Supplier.Name:Equipment.Warehouse.Name,
                EquipmentType = Equipment.EquipmentType.ToDomainObject(),
                CompanyID = c.ID,
                TableauNumber=Equipment.TableauNumber,
                DestinationID=d.ID
            };
        }

        /// <summary>
        /// Edits the stored equipment when ID is positive and builds new equipment otherwise. Type,
        /// destination and owner are resolved by ID against the context.
        /// </summary>
        public static DAL.Equipment ToDALObject(this DomainObjects.Equipment Equipment, DAL.InventoryEntities context)
        {
            DAL.Equipment e = new DAL.Equipment();


            // The Include paths eager-load the type with its classification, the supplier, the
            // warehouse and the destination with its company in the same query as the equipment.
            if (Equipment.ID > 0) e = context.Equipment.Include("EquipmentType.EquipmentClassification").Include("Supplier").Include("Warehouse").Include("Destination.Company").Where(e2 => e2.ID == Equipment.ID).FirstOrDefault();

            e.Name = Equipment.Name;
            e.Code = Equipment.Code;
            e.Comments = Equipment.Comments;
            e.ChassisNumber = Equipment.ChassisNumber;
            e.EquipmentType = context.EquipmentType.Where(e2 => e2.ID == Equipment.EquipmentTypeID).FirstOrDefault();
            e.MotorNumber = Equipment.MotorNumber;
            e.TableauNumber = Equipment.TableauNumber;
            e.Destination = context.Destination.Where(d => d.ID == Equipment.DestinationID).FirstOrDefault();
            // A nonzero SupplierID sets a supplier as the owner. Otherwise the equipment is given
            // the warehouse found by WarehouseID.
            if (Equipment.SupplierID != 0)
            {
                e.Supplier = context.Supplier.Where(s => s.ID == Equipment.SupplierID).FirstOrDefault();
            }
            else
            {
                e.Warehouse = context.Warehouse.Where(s => s.ID == Equipment.WarehouseID).FirstOrDefault();
            }

            return e;
        }

        /// <summary>
        /// Enumerates the source once and converts each item with the single-equipment overload
        /// above, so every item needs its destination, company and type available.
        /// </summary>
        public static List<DomainObjects.Equipment> ToDomainObjects(this IEnumerable<DAL.Equipment> qurable)
        {
            List<DomainObjects.Equipment> lines = new List<DomainObjects.Equipment>();
            foreach (DAL.Equipment item in qurable)
                lines.Add(item.ToDomainObject());
            return lines;
        }

    }
}
