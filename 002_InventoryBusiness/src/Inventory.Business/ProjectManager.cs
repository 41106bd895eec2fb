/*
 * Declares ProjectManager as a subclass of User that adds no members.
 */
using Inventory.Business.DomainObjects;

namespace Inventory.Business
{
    public class ProjectManager : Inventory.Business.User
    {
    }
}
