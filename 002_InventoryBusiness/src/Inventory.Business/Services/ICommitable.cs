
namespace Inventory.Business.Services
{
    /// <summary>
    /// This interface used to handle the requeriment for roll back any transaction.
    /// </summary>
    public interface ICommitable
    {
        /// <summary>
        /// Returns whether the transaction went through; Rollback is the way to undo it.
        /// </summary>
        bool Commit();
        void Rollback();
    }
    
}
