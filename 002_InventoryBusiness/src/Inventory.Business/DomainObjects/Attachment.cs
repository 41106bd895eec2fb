/*
 * Data holder for an attachment: its type id, the id of the entity it belongs to, name, path,
 * comment and date.
 */
using System;

namespace Inventory.Business.DomainObjects
{
    public class Attachment
    {
        public int ID { get; set; }
        public int AttachmentTypesID { get; set; }
        public int EntityID { get; set; }
        public string Name { get; set; }
        public string Path { get; set; }
        public string Comment { get; set; }
        public DateTime Date { get; set; }
    }
}
