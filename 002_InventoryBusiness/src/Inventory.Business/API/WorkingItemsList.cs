/*
 * A serializable flat record that holds an id, name and code for an item, and the same three
 * values for its subcategory, category and group, all in one object.
 */
using System;



namespace Inventory.Business.API
{
    /// <summary>
    /// The attribute lets runtime serializers persist instances, and every member is a plain int or
    /// string.
    /// </summary>
    [Serializable()]
    public class WorkingItemsList
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }

        public int SubCategoryId { get; set; }
        public string SubCategoryName { get; set; }
        public string SubCategoryCode { get; set; }

        public int CategoryId { get; set; }
        public string CategoryName { get; set; }
        public string CategoryCode { get; set; }

        public int GroupId { get; set; }
        public string GroupName { get; set; }
        public string GroupCode { get; set; }

    }
}
