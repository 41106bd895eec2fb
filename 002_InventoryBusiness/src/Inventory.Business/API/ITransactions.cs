/*
 * Defines create, edit, commit and get-by-id for WarehouoseTransaction or its subtypes; three
 * return bool.
 */
using Inventory.Business.DomainObjects;

namespace Inventory.Business.API
{
    public interface ITransactions<T>
        where T : WarehouoseTransaction
    {

        bool Commit(T transaction);
        bool Create(T transaction);
        bool Edit(T transaction);
        T GetById(int Id);
    }
}
