/*
 * Business manager for project users in which every operation (Save, Commit, GetById and
 * ProcessFlow) throws NotSupportedException. The type can be referenced through
 * BusinessManagerBase, but it offers no working behaviour, so no project user operation can be
 * sent through it.
 */
using System;
using Inventory.DAL;
using System.Transactions;
using CommonObjects;
using GlobalResource;
using Inventory.Business.Services;
using Inventory.Business.DomainObjects;

namespace Inventory.Business.API
{
    public class ProjectUser : BusinessManagerBase<DomainObjects.ProjectUsers>
    {
        public override void Save(Inventory.Business.DomainObjects.ProjectUsers entity)
        {
            throw new NotSupportedException();
        }

        public override void Commit(Inventory.Business.DomainObjects.ProjectUsers entity)
        {
            throw new NotSupportedException();
        }

        public override Inventory.Business.DomainObjects.ProjectUsers GetById(int id)
        {
            throw new NotSupportedException();
        }

        public override void ProcessFlow(Inventory.Business.DomainObjects.ProjectUsers entity)
        {
            throw new NotSupportedException();
        }
    }
}
