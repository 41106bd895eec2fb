/*
 * Carries an optional date and a user Guid as public fields.
 */
using System;

namespace Inventory.Business.DomainObjects
{
    public class IndirectCostFilterationOptions
    {
        public DateTime? Date; 
        public System.Guid UserID;
    }
}
