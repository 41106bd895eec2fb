/*
 * Moves entities that implement IWorkFlow along a chain of workflow states stored in the database,
 * where each state row points to its next and previous state IDs. ProcessFlow reads the current
 * state row, picks an action name, steps the entity's State forward or back, and passes it to
 * CreateHistory. CreateHistory returns an unsaved history entity linked by keys to the state, the
 * user and the history type. The remaining methods query the same state table for chain position,
 * role-based visibility, the latest recorded action and localized display names. Enum values are
 * used directly as database IDs throughout, so the WorkFlowState enum and the table must match.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Linq.Expressions;
using Inventory.DAL;
using Inventory.Business.DomainObjects;

using GlobalResource;
using System.Web.Security;
using Inventory.Business.Security;
using CommonObjects;
using WorkFlowState = Inventory.Business.DomainObjects.WorkFlowState;
using WorkFlowStateType = Inventory.Business.DomainObjects.WorkFlowStateType;
using WorkFlowHistoryType = Inventory.Business.DomainObjects.WorkFlowHistoryType;
using WorkFlowHistory = Inventory.DAL.WorkFlowHistory;

namespace Inventory.Business.API
{
    public static class ProcessWorkFlow
    {
        static InventoryEntities context;
        /// <summary>
        /// The getter creates a new InventoryEntities on every access, so each query below runs in
        /// its own context, and entities loaded in one call are not tracked by another.
        /// </summary>
        public static InventoryEntities Context { get { if (context == null) new InventoryEntities(); return new InventoryEntities(); } }

        /// <summary>
        /// Uses the enum's integer value as the row ID and converts that row's NextStateID back to
        /// the enum; GetPreviousState below does the same with PreviousStateID.
        /// </summary>
        public static WorkFlowState GetNextState(WorkFlowState state)
        {
            var stateID = (int)state;
            return (WorkFlowState)Context.WorkFlowState.Where(w => w.ID == stateID).FirstOrDefault().NextStateID;
        }

        public static WorkFlowState GetPreviousState(WorkFlowState state)
        {
            var stateID = (int)state;
            return (WorkFlowState)Context.WorkFlowState.Where(w => w.ID == stateID).FirstOrDefault().PreviousStateID;
        }


        /// <summary>
        /// Procesa el flujo de trabajo según el BusinessObject ingresado por parámetro.
        /// </summary>
        /// <param name="workFlow">Entidad a procesar.</param>
        /// <returns>Una entrada de historial correspondiente al cambio de estado de la entidad.</returns>
        public static WorkFlowHistory ProcessFlow(IWorkFlow workFlow)
        {
            return ProcessFlow(workFlow, false, null);
        }

        /// <summary>
        /// Procesa el flujo de trabajo según el BusinessObject ingresado por parámetro.
        /// </summary>
        /// <param name="workFlow">Entidad a procesar.</param>
        /// <param name="comment">Comentario a guardar.</param>
        /// <returns>Una entrada de historial correspondiente al cambio de estado de la entidad.</returns>
        public static WorkFlowHistory ProcessFlow(IWorkFlow workFlow, string comment)
        {
            return ProcessFlow(workFlow, false, comment);
        }

        /// <summary>
        /// Procesa el flujo de trabajo según el BusinessObject ingresado por parámetro.
        /// </summary>
        /// <param name="workFlow">Entidad a procesar.</param>
        /// <param name="isBackword">Si es verdadero, procesa el flujo hacia atrás.</param>
        /// <param name="comment">Comentario a guardar.</param>
        /// <returns>Una entrada de historial correspondiente al cambio de estado de la entidad.</returns>
        public static WorkFlowHistory ProcessFlow(IWorkFlow workFlow, bool isBackword, string comment)
        {
            // The action is decided from the entity's state before it changes: a backward move is
            // Rejected, a forward move out of a state that no row names as its next is Submitted,
            // and any other forward move is Approved.
            WorkFlowHistoryActionName actionName = isBackword ? WorkFlowHistoryActionName.Rejected :
                IsFirstState(workFlow) ? WorkFlowHistoryActionName.Submitted : WorkFlowHistoryActionName.Approved;
            var StateId = (int)workFlow.State;
            DAL.WorkFlowState state = Context.WorkFlowState.Include("WorkFlowStateType")
                .Where(i => i.ID == StateId).FirstOrDefault();
            if (state == null)
                throw new EntityNotFoundException("WorkFlow State", StateId);

            // Picks the link to follow; for example, moving forward from state 2 whose NextStateID
            // is 3 sets the entity to 3, while a null link raises EntityNotFoundException naming
            // "Next" or "Previous" and leaves the entity's State untouched.
            var stateHistory = isBackword ? state.PreviousStateID : state.NextStateID;
            if (stateHistory == null)
                throw new EntityNotFoundException(string.Format("WorkFlow {0} State", isBackword ? "Previous" : "Next"), StateId);

            workFlow.State = (WorkFlowState)stateHistory;


            // The history type comes from the state the entity left, but CreateHistory reads
            // workFlow.State after the reassignment above, so the entry records the state the
            // entity entered.
            return CreateHistory(workFlow, (WorkFlowHistoryType)state.WorkFlowStateType.ID, actionName, comment); ;
        }

        /// <summary>
        /// Crea un nuevo historial para un evento del flujo de trabajo.
        /// </summary>
        /// <param name="workFlow">Entidad de un flujo de trabajo.</param>
        /// <param name="workFlowHistoryType">Tipo de flujo.</param>
        /// <param name="workFlowHistoryActionName">Nombre de la acción a ejecutar.</param>
        /// <returns>Una entrada de historial correspondiente al cambio de estado de la entidad.</returns>
        private static WorkFlowHistory CreateHistory(
            IWorkFlow workFlow,
            WorkFlowHistoryType workFlowHistoryType,
            WorkFlowHistoryActionName workFlowHistoryActionName,
            string comment)
        {
            // Requires a logged-in Membership user whose provider key is a Guid, because that key
            // becomes the aspnet_Users reference.
            Guid userPrKey = (Guid)Membership.GetUser().ProviderUserKey;
            int Val = (int)workFlow.State;
            int Val2 = (int)workFlowHistoryType;
            var history = new DAL.WorkFlowHistory()
            {
                Comment = comment,
                EntityID = workFlow.ID,
                ModificationDate = System.DateTime.Now,
                ActionName = workFlowHistoryActionName.ToString(),
            };
            // References are set through EntityKey values rather than loaded entities, so no extra
            // queries run; the history is not added to any context here, so the caller must attach
            // and save it.
            history.WorkFlowStateReference.EntityKey = new EntityKey("InventoryEntities.WorkFlowState", "ID", Val);
            history.aspnet_UsersReference.EntityKey = new EntityKey("InventoryEntities.aspnet_Users", "UserId", userPrKey);
            history.WorkFlowHistoryTypeReference.EntityKey = new EntityKey("InventoryEntities.WorkFlowHistoryType", "ID", Val2);
            return history;
        }

        public static List<DomainObjects.WorkFlowHistory> GetHistory(int entityID, WorkFlowHistoryType type)
        {
            var data = new InventoryEntities();
            int typeID = (int)type;
            return data.WorkFlowHistory.Where(w => w.EntityID == entityID && w.WorkFlowHistoryType.ID == typeID)
                .ToDomainObjects();
        }

        public static bool IsUserAuthorizedToView(IWorkFlow workFlow)
        {            
            // Members of Administrators can view any state; for other users, GetHashCode on the
            // enum gives its underlying integer, which is used as the state ID.
            var isAdministrator = ElnolorRoleManager.IsUserInRole("Administrators");
            if (isAdministrator) return isAdministrator;

            var workFlowStateId = workFlow.State.GetHashCode();
            string userRoles = ElnolorRoleManager.GetRolesForUser();
            if (string.IsNullOrEmpty(userRoles)) return false;

            // A role grants view access when the user's roles string contains that role's lowered
            // name wrapped as "{{name}}"; for example, "{{clerks}}{{buyers}}" matches a role whose
            // lowered name is "clerks".
            bool isView = Context.WorkFlowStateRole.Where(wfr => wfr.WorkFlowState.ID == workFlowStateId)
                .Where(wfr => userRoles.Contains("{{" + wfr.aspnet_Roles.LoweredRoleName + "}}")).FirstOrDefault() != null;
            return isView;
        }

        public static bool IsUserAuthorizedToView(WorkFlowStateType workFlowStateType)
        {            
            var isAdministrator = ElnolorRoleManager.IsUserInRole("Administrators");
            if (isAdministrator) return isAdministrator;

            var typeId = (int)workFlowStateType;
            string userRoles = ElnolorRoleManager.GetRolesForUser();

            // Grants access if any state of this type is linked to one of the user's roles; unlike
            // the overload above, it matches RoleName as stored, so its letter case must agree
            // with the roles string.
            bool isView = Context.WorkFlowStateRole.Where(wfr => wfr.WorkFlowState.WorkFlowStateType.ID == typeId)
                .Where(wfr => userRoles.Contains("{{" + wfr.aspnet_Roles.RoleName + "}}")).FirstOrDefault() != null;
            return isView;
        }

        public static bool IsUserAuthorizedToView(WorkFlowStateType workFlowStateType, string state)
        {            
            var isAdministrator = ElnolorRoleManager.IsUserInRole("Administrators");
            if (isAdministrator) return isAdministrator;

            var typeId = (int)workFlowStateType;
            string userRoles = ElnolorRoleManager.GetRolesForUser();
            // Narrows the check to the single state of this type whose Name column equals the
            // given text.
            bool isView = Context.WorkFlowStateRole.Where(wfr => wfr.WorkFlowState.WorkFlowStateType.ID == typeId)
                .Where(wfr => wfr.WorkFlowState.Name == state).Where(wfr =>
                    userRoles.Contains("{{" + wfr.aspnet_Roles.RoleName + "}}")).FirstOrDefault() != null;
            return isView;
        }

        /// <summary>
        /// Determina si la entidad workFlow está en el último estado del flujo.
        /// </summary>
        public static bool IsLastState(IWorkFlow workFlow)
        {
            return IsLastState(workFlow.State);
        }

        public static bool IsLastState(WorkFlowState workFlowState)
        {
            // A state is last when its row has no NextStateID.
            var workFlowStateId = workFlowState.GetHashCode();
            DAL.WorkFlowState state = Context.WorkFlowState.Where(wf => wf.ID == workFlowStateId).FirstOrDefault();
            return state.NextStateID == null;
        }

        /// <summary>
        /// Determina si la entidad workFlow está en el primer estado del flujo.
        /// </summary>
        public static bool IsFirstState(IWorkFlow workFlow)
        {
            return IsFirstState(workFlow.State);
        }

        public static bool IsFirstState(WorkFlowState workFlowState)
        {
            // A state counts as first when no row names it as NextStateID; its own PreviousStateID
            // is not read here, although HasPreviousState relies on that value.
            var workFlowStateId = workFlowState.GetHashCode();
            DAL.WorkFlowState state = Context.WorkFlowState
                .Where(wf => wf.NextStateID == workFlowStateId)
                .FirstOrDefault();
            return state == null;
        }

        public static bool HasPreviousState(IWorkFlow workFlow)
        {
            return HasPreviousState(workFlow.State);
        }

        public static bool HasPreviousState(WorkFlowState workFlow)
        {
            // Reads the state's own PreviousStateID; ToStringName uses the result to decide
            // whether to add the pending prefix.
            var workFlowStateId = workFlow.GetHashCode();
            DAL.WorkFlowState state = Context.WorkFlowState.Where(wf => wf.ID == workFlowStateId).FirstOrDefault();
            return state.PreviousStateID != null;
        }

        public static string GetLastAction(IWorkFlow workFlow)
        {
            var state = ((int)workFlow.State);
            // Takes the newest history entry by ModificationDate for this entity at its current
            // state, loading the user in the same query.
            DAL.WorkFlowHistory lastHistory = Context.WorkFlowHistory.Include("aspnet_Users")
                .Where(h => h.WorkFlowState.ID == state)
                .Where(h => h.EntityID == workFlow.ID)
                .OrderByDescending(h => h.ModificationDate).FirstOrDefault();
            if (lastHistory == null)
                return "";
            // Builds "action by user\role": the upper-cased ActionName is the resource key, so
            // "Approved" looks up "APPROVED"; the escaped "\\" emits one backslash; and the role
            // is the first one Roles returns for that user.
            return string.Format("{0} {1} {2}\\{3}",
                            StatusResource.ResourceManager.GetString(lastHistory.ActionName.ToUpper()),
                            StatusResource.BY,
                            lastHistory.aspnet_Users.UserName,
                            Roles.GetRolesForUser(lastHistory.aspnet_Users.UserName).FirstOrDefault());
        }

        public static List<KeyValuePair<int, string>> GetStates(WorkFlowStateType workFlowStateType)
        {
            List<KeyValuePair<int, string>> states = new List<KeyValuePair<int, string>>();
            int typeId = (int)workFlowStateType;
            string userRoles = ElnolorRoleManager.GetRolesForUser();
            var sts = Context.WorkFlowState.Where(wfr => wfr.WorkFlowStateType.ID == typeId);
            var sstates = sts.ToList();
            // Index 0 holds a Select placeholder with key 0, so the real state IDs follow it.
            states.Add(new KeyValuePair<int, string>(0, InventoryResources.Select));

            for (var i = 0; i < sstates.Count ; i++)
            {
                DAL.WorkFlowState s = sstates[i];
                var pentiente = "";
                // Only the prefix assignment depends on this test; the Add below runs for every
                // state. With three states in the list, the one at index 1 gets the PENDINGAT text
                // before its localized name, while the first and last get an empty prefix and
                // therefore a leading space.
                if (i != 0 & i != sstates.Count - 1)
                    pentiente = StatusResource.PENDINGAT;
                    states.Add(new KeyValuePair<int, string>(s.ID,
                    string.Format("{0} {1}", pentiente,
                        StatusResource.ResourceManager.GetString(s.Name.ToUpper()))));
            }
            return states;
        }

        public static string ToStringName(IWorkFlow workFlow)
        {
            // The text after the last underscore in the enum name is the resource key, so a value
            // named A_B looks up "B"; states that have a previous state are shown with the
            // PENDINGAT prefix.
            var aux = workFlow.State.ToString().Split('_').Last();
            if (HasPreviousState(workFlow))
                return string.Format("{0} {1}", StatusResource.PENDINGAT, StatusResource.ResourceManager.GetString(aux.ToUpper()));
            return StatusResource.ResourceManager.GetString(aux.ToUpper());
        }

        public static string ToStringName(WorkFlowState? workFlowState)
        {
            // A null state yields an empty string and skips the database lookup.
            if (!workFlowState.HasValue)
                return "";
            return ToStringName(workFlowState.Value);
        }

        public static string ToStringName(WorkFlowState workFlowState)
        {
            // Works like the IWorkFlow overload, but from the enum value alone.
            var aux = workFlowState.ToString().Split('_').Last();
            if (HasPreviousState(workFlowState))
                return string.Format("{0} {1}", StatusResource.PENDINGAT, StatusResource.ResourceManager.GetString(aux.ToUpper()));
            return StatusResource.ResourceManager.GetString(aux.ToUpper());
        }
    }
}
