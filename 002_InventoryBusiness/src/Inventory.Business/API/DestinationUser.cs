/*
 * Lets the generic business manager base work with the DestinationUsers domain type by overriding
 * its four entity operations: Save, Commit, GetById and ProcessFlow.
 */
using System;
using Inventory.Business.DomainObjects;

namespace Inventory.Business.API
{
    /// <summary>
    /// Each override keeps the base signature with DestinationUsers as the entity type, so callers
    /// reach it through the base class.
    /// </summary>
    public class DestinationUser : BusinessManagerBase<Inventory.Business.DomainObjects.DestinationUsers>
    {
        public override void Save(DomainObjects.DestinationUsers entity)
        {
            throw new NotImplementedException();
        }

        public override void Commit(DomainObjects.DestinationUsers entity)
        {
            throw new NotImplementedException();
        }

        public override DomainObjects.DestinationUsers GetById(int id)
        {
            throw new NotImplementedException();
        }

        public override void ProcessFlow(DomainObjects.DestinationUsers entity)
        {
            throw new NotImplementedException();
        }
    }
}
