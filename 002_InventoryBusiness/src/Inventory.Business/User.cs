/*
 * The business layer's user class; it declares no members.
 */
namespace Inventory.Business
{
    public class User
    {
    }
}
