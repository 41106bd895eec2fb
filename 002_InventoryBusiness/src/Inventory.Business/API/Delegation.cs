/*
 * Business-layer operations for delegations between users, built on the shared Context. Reads
 * filter delegations by the user on either end and convert the results through the
 * DelegationExtentionsMethods extensions. Writes turn domain objects into tracked entities, call
 * SaveChanges once, and copy the store-generated IDs back onto the caller's objects. Conversion
 * must come before SaveChanges, because the conversion is what attaches new entities to Context.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Inventory.Business.API
{
    public class Delegation : BusinessManagerBase<DomainObjects.Delegation>
    {
        public override void Save(Inventory.Business.DomainObjects.Delegation entity)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");

            var dalEntity = entity.ToDalObject(Context);
            Context.SaveChanges();
            // A newly added entity only carries its generated ID after SaveChanges; for an
            // existing delegation this reassigns the same value.
            entity.ID = dalEntity.ID;
        }

        public override Inventory.Business.DomainObjects.Delegation GetById(int id)
        {
            return Context.Delegation.Where(d => d.ID == id).FirstOrDefault().ToDomainObject();
        }

        public List<DomainObjects.Delegation> GetByUserName(string userName)
        {
            return Context.Delegation.Where(d=> d.FromUser.UserName == userName).Where(d=>d.IsActive == true).ToDomainObjects();
        }

        public DomainObjects.Delegation GetByUserName(string userName, bool isActive)
        {
            return Context.Delegation.Where(d => d.FromUser.UserName == userName).Where(d => d.IsActive == isActive).FirstOrDefault().ToDomainObject();
        }

        public List<string> GetUsersDelegatedThierWorkFor(string userName)
        {
            List<string> usersName;
            // Collects the users who have an active delegation pointing to userName; Distinct
            // collapses several delegations from the same user into one name.
            usersName = (from d in Context.Delegation.Include("FromUser.aspnet_Roles")
                             where d.ToUser.UserName == userName
                             where d.IsActive == true
                             select d.FromUser.UserName).Distinct().ToList();
            return usersName;
        }

        public List<string> GetRolesDelelgatedTo(string userName)
        {
            List<string> roleNames;
            // Flattens the roles of every such delegating user, so roles A and B from one user
            // plus B from another come out as just A and B.
            roleNames = (from d in Context.Delegation.Include("FromUser.aspnet_Roles")
                         where d.ToUser.UserName == userName
                         where d.IsActive == true
                         from r in d.FromUser.aspnet_Roles
                         select r.RoleName).Distinct().ToList();
            return roleNames;
        }     

        public void Delete(List<Inventory.Business.DomainObjects.Delegation> list)
        {
            foreach (var item in list)
            {
                var entity = Context.Delegation.Where(d => d.ID == item.ID).FirstOrDefault();
                // IDs no longer in the store are skipped rather than failing, and all deletions
                // are committed by one SaveChanges.
                if (entity == null)
                    continue;

                Context.DeleteObject(entity);
            }

            Context.SaveChanges();

        }

        public void Save(List<DomainObjects.Delegation> list)
        {
            var dalList = list.ToDalObjects(Context);
            Context.SaveChanges();

            // Index i lines up because ToDalObjects produces one entity per input, in the same
            // order.
            for (int i = 0; i < dalList.Count; i++)
            {
                list[i].ID = dalList[i].ID;
            }

        }

        
    }
}
