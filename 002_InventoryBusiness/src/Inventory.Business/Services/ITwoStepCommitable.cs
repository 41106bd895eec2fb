namespace Inventory.Business.Services
{
    /// <summary>
    /// This interface is used for handling any transaction(many steps) that requires to do a request and complete transaction.
    /// The first transaction is saved as a request(don't affect the balance quantity) then completed later.
    /// </summary>
    public interface ITwoStepCommitable : ICommitable
    {
        /// <summary>
        /// Saves only the request, without touching the balance; CompleteCommit applies it later
        /// and RollbackRequestedCommit drops it.
        /// </summary>
        bool CommitRequest();
        void CompleteCommit();
        void RollbackRequestedCommit();
    }

}
