using System;
using System.Collections.Generic;
using System.Linq;
using Inventory.DAL;
using Inventory.Business.DomainObjects;
using CommonObjects;
using GlobalResource;
using System.Web;

namespace Inventory.Business.API
{
    /// <summary>
    /// One data context is created lazily per instance and shared by all its methods, so changes
    /// left pending by one call are saved by the next SaveChanges.
    /// </summary>
    public class WorkingItems
    {
        private InventoryEntities _entities;
        private InventoryEntities Entities
        {
            get
            {
                if (_entities == null)
                {
                    _entities = new InventoryEntities();
                }
                return _entities;
            }
        }

        /// <summary>
        /// Return working items objects.
        /// </summary>
        /// <param name="id">Unique Id</param>
        /// <param name="subCategoryId">Parent sub category id</param>
        /// <param name="categoryId">Parent category id</param>
        /// <param name="groupId">Parent group id</param>
        /// <param name="code">Code</param>
        /// <returns></returns>
        public List<WorkingItemsList> GetWorkingItemsList(int? id, int? subCategoryId, int? categoryId, int? groupId, string code)
        {
            //Create data context.
            CreateDataContext();

            //Retrive data
            var wiDAL = Entities.WorkingItem
                .Include("WorkingItemSubCategory")
                .Include("WorkingItemSubCategory.WorkingItemCategory")
                .Include("WorkingItemSubCategory.WorkingItemCategory.WorkingItemGroup");

            //Convert into business layer objects.
            List<WorkingItemsList> wiBL = new List<WorkingItemsList>();
            // Enumerating runs the query and loads every working item with its three parent
            // levels; all filters are applied in memory afterwards.
            foreach (var iter in wiDAL)
            {
                wiBL.Add(ConvertToWorkingItemsList(iter));
            }

            //Filter
            return wiBL.FindAll(x => Filter(x, id, subCategoryId, categoryId, groupId, code));
        }

        /// <summary>
        /// Convert DAL working item object to business layer working items object.
        /// </summary>
        /// <param name="workingItem">Working item object.</param>
        /// <returns></returns>
        private WorkingItemsList ConvertToWorkingItemsList(Inventory.DAL.WorkingItem workingItem)
        {
            if (workingItem == null)
                throw new ArgumentNullException("workingItem");

            var wi = new WorkingItemsList()
            {
                Id = workingItem.ID,
                Name = workingItem.Name,
                Code = workingItem.Code,
            };
            // A level is mapped only if its reference was loaded; the first unloaded level ends
            // mapping and leaves deeper Id, Name and Code fields unset.
            if (!workingItem.WorkingItemSubCategoryReference.IsLoaded)
                return wi;

            wi.SubCategoryId = workingItem.WorkingItemSubCategory.ID;
            wi.SubCategoryName = workingItem.WorkingItemSubCategory.Name;
            wi.SubCategoryCode = workingItem.WorkingItemSubCategory.FullCode;

            if (!workingItem.WorkingItemSubCategory.WorkingItemCategoryReference.IsLoaded)
                return wi;

            wi.CategoryId = workingItem.WorkingItemSubCategory.WorkingItemCategory.ID;
            wi.CategoryName = workingItem.WorkingItemSubCategory.WorkingItemCategory.Name;
            wi.CategoryCode = workingItem.WorkingItemSubCategory.WorkingItemCategory.FullCode;

            if (!workingItem.WorkingItemSubCategory.WorkingItemCategory.WorkingItemGroupReference.IsLoaded)
                return wi;

            wi.GroupId = workingItem.WorkingItemSubCategory.WorkingItemCategory.WorkingItemGroup.Id;
            wi.GroupName = workingItem.WorkingItemSubCategory.WorkingItemCategory.WorkingItemGroup.Name;
            wi.GroupCode = workingItem.WorkingItemSubCategory.WorkingItemCategory.WorkingItemGroup.Code;

            return wi;
        }

        /// <summary>
        /// Filter working items.
        /// </summary>
        /// <param name="workingItem">Unique working item object.</param>
        /// <param name="id">Unique Id.</param>
        /// <param name="subCategoryId">Parent sub category object.</param>
        /// <param name="categoryId">Parent category object.</param>
        /// <param name="groupId">Parent group object.</param>
        /// <param name="code">Code.</param>
        /// <returns></returns>
        private bool Filter(WorkingItemsList workingItem, int? id, int? subCategoryId, int? categoryId, int? groupId, string code)
        {
            if (workingItem == null)
                throw new ArgumentNullException("workingItem");

            // All conditions must match; a null id or an empty code skips that criterion.
            if (id != null)
            {
                if (workingItem.Id != id)
                    return false;
            }

            if (!string.IsNullOrEmpty(code))
            {
                // Case-sensitive substring match: code "01" matches both "A01" and "010".
                if (!workingItem.Code.Contains(code))
                    return false;
            }

            if (subCategoryId != null)
            {
                if (workingItem.SubCategoryId != subCategoryId)
                    return false;
            }

            if (categoryId != null)
            {
                if (workingItem.CategoryId != categoryId)
                    return false;
            }

            if (groupId != null)
            {
                if (workingItem.GroupId != groupId)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Get working items based on parent sub category object.
        /// </summary>
        /// <param name="subCategoryId">Sub category object id.</param>
        /// <returns>List of working items objects.</returns>
        public List<Inventory.DAL.WorkingItem> GetWorkingItems(int? subCategoryId = null)
        {
            CreateDataContext();

            // A null subCategoryId returns every working item.
            if (subCategoryId != null)
                return Entities.WorkingItem.Where(item => item.WorkingItemSubCategory.ID == subCategoryId).ToList();

            return Entities.WorkingItem.Select(item => item).ToList();
        }

        /// <summary>
        /// Get working items sub category based on parent category objects.
        /// </summary>
        /// <param name="categoryId">Category object.</param>
        /// <returns>List of working items sub category objects.</returns>
        public List<DAL.WorkingItemSubCategory> GetWorkingItemSubCategory(int? categoryId = null)
        {
            CreateDataContext();

            if (categoryId != null)
                return Entities.WorkingItemSubCategory.Where(item => item.WorkingItemCategory.ID == categoryId).ToList();

            return Entities.WorkingItemSubCategory.Select(item => item).ToList();
        }

        /// <summary>
        /// Get working items category based on parent group object.
        /// </summary>
        /// <param name="groupId">Group object.</param>
        /// <returns>List of working items catetgory objects.</returns>
        public List<DAL.WorkingItemCategory> GetWorkingItemCategory(int? groupId)
        {
            CreateDataContext();

            // groupId has no default here, unlike the sibling methods, but null still returns
            // every category.
            if (groupId != null)
                return Entities.WorkingItemCategory.Where(item => item.WorkingItemGroup.Id == groupId).ToList();

            return Entities.WorkingItemCategory.Select(item => item).ToList();
        }

        /// <summary>
        /// Return working items group objects.
        /// </summary>
        /// <returns>List of working items group objects.</returns>
        public List<DAL.WorkingItemGroup> GetWorkingItemGroup()
        {
            CreateDataContext();
            return Entities.WorkingItemGroup.Select(item => item).ToList();
        }

        /// <summary>
        /// Create data context.
        /// </summary>
        private void CreateDataContext()
        {
            // Only reads Entities so that the lazy getter creates the context.
            var context = Entities;
        }

        /// <summary>
        /// Returns a WorkingItem by its Id.
        /// </summary>
        /// <param name="Id">WorkingItem Id.</param>
        public Inventory.Business.DomainObjects.WorkingItem GetById(int Id)
        {
            // Ids below 1 are rejected without a query; an Id with no row raises the same
            // exception type.
            if (Id < 1)
                throw new ArgumentOutOfRangeException("Id");
            // Both references are included because their IDs are read below.
            var xworkItem = Entities.WorkingItem.Include("WorkingItemSubCategory").Include("UOM").Where(w => w.ID == Id).FirstOrDefault();

            if (xworkItem == null)
                throw new ArgumentOutOfRangeException("Id");
            var workItem = new Inventory.Business.DomainObjects.WorkingItem()
            {
                ID = xworkItem.ID,
                Name = xworkItem.Name,
                Code = xworkItem.Code,
                SubCategoryId = xworkItem.WorkingItemSubCategory.ID,
                UOMID = xworkItem.UOM.ID
            };

            return workItem;
        }

        /// <summary>
        /// Creates WorkingItem.
        /// </summary>
        /// <param name="workingItem">Working Item object.</param>
        /// <returns>True or False.</returns>
        public bool Create(Inventory.Business.DomainObjects.WorkingItem workingItem)
        {
            if (workingItem == null)
                throw new ArgumentNullException("workingItem");

            // Checks run in this order and throw; UOMID has no range check and fails only at its
            // lookup.
            if (workingItem.SubCategoryId < 1)
                throw new ArgumentOutOfRangeException("workingItem.SubCategoryId");

            if (string.IsNullOrEmpty(workingItem.Name))
                throw new ArgumentNullException("workingItem.Name");

            if (string.IsNullOrEmpty(workingItem.Code))
                throw new ArgumentNullException("workingItem.Code");

            // Validate sub category object.
            var subcategory = Entities.WorkingItemSubCategory.Where(s => s.ID == workingItem.SubCategoryId).FirstOrDefault();
            if (subcategory == null)
                throw new ArgumentOutOfRangeException("workingItem.SubCategoryId");

            //Validate Uint Of Measurement object.
            var uom = Entities.UOM.Where(s => s.ID == workingItem.UOMID).FirstOrDefault();
            if (uom == null)
                throw new ArgumentOutOfRangeException("workingItem.UOMID");

            // Create WorkingItem object.
            var xWorkItem = new Inventory.DAL.WorkingItem()
            {
                Name = workingItem.Name,
                Code = workingItem.Code
            };

            //Add to data context.
            Entities.AddToWorkingItem(xWorkItem);
            xWorkItem.WorkingItemSubCategory = subcategory;
            xWorkItem.UOM = uom;

            //Checking for duplicate values.
            var duplicateValues = xWorkItem.CheckUniqueness();
            if (duplicateValues != null && duplicateValues.Count > 0)
            {
                // Each duplicate message is quoted and the quoted messages are joined, e.g. A and
                // B give "A", the separator, then "B".
                string info = string.Join(InventoryResources.Separator,
                       (from str in duplicateValues select "\"" + str.Message + "\"").ToArray<string>());
                // Detached so the rejected item is not inserted by a later SaveChanges on the
                // shared context.
                Entities.Detach(xWorkItem);
                throw new ElnolorException(string.Format(InventoryResources.DuplicateErrorMessage, info));
            }
            //Save changes in database object 

            try 
            {
               // A failed save is logged and reported as false instead of thrown; workingItem.ID
               // is set only after success.
               Entities.SaveChanges(); 
            }
            catch(Exception ex) 
            {
                LoggingService.Log(ex); 
                return false; 
            }
            workingItem.ID = xWorkItem.ID;
            return true;
        }

        /// <summary>
        /// Update Working Item name.
        /// </summary>
        /// <param name="workingItem">Working item.</param>
        /// <returns>True or False.</returns>
        public bool ChangeName(Inventory.Business.DomainObjects.WorkingItem workingItem)
        {
            if (workingItem == null)
                throw new ArgumentNullException("workingItem");

            if (workingItem.ID < 1)
                throw new ArgumentOutOfRangeException("workingItem.Id");

            if (string.IsNullOrEmpty(workingItem.Name))
                throw new ArgumentNullException("workingItem.Name");

            try 
            {
                // This lookup is inside the try, so a missing item is logged and returns false
                // instead of throwing like the checks above.
                var xwork = Entities.WorkingItem.Where(w => w.ID == workingItem.ID).FirstOrDefault();
                if (xwork == null)
                    throw new ArgumentOutOfRangeException("workingItem.ID");

                // Only the name changes; all other fields keep their stored values.
                xwork.Name = workingItem.Name;
                
                Entities.SaveChanges();
            }
            catch(Exception ex) 
            { 
                LoggingService.Log(ex); 
                return false; 
            }
            return true;
        }
    }
}
