/*
 * Links a workflow state ID to a role GUID under its own ID. The parameterless constructor leaves
 * all three at their defaults, and the three-argument one sets them. The virtual properties read
 * and write the fields directly.
 */
using System;

namespace Inventory.Business.DomainObjects
{
   public class WorkFlowStateRole
    {
       private int iD;

       private int stateID;

       private Guid roleID;

       #region Constructors

       public WorkFlowStateRole()
       { 
       }

       public WorkFlowStateRole(int iD, int stateID, Guid roleID)
       {
           this.iD = iD;
           this.stateID = stateID;
           this.roleID = roleID;
       }

       #endregion



       public virtual int ID
       {
           get { return iD; }
           set { iD = value; }
       }


       public virtual int StateID
       {
           get { return stateID; }
           set { stateID = value; }
       }


       public virtual Guid RoleID
       {
           get { return roleID; }
           set { roleID = value; }
       }


    }
}
