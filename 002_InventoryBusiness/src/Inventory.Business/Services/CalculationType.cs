/*
 * Selects whether an amount is added or deducted, with values zero and one.
 */
namespace Inventory.Business.Services
{
    enum CalculationType
    {
        Add = 0,
        Deduct = 1
    }
}
