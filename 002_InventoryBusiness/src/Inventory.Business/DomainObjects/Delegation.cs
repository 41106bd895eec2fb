/*
 * Data holder for one delegation between two users identified by Guid, with an active flag and
 * start and end dates.
 */
using System;

namespace Inventory.Business.DomainObjects
{
    public class Delegation
    {
        public int ID { get; set; }
        public Guid FromUserID { get; set; }
        public Guid ToUserID { get; set; }
        public string ToUserName { get; set; }
        public bool IsActive { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
