/*
 * Empty subclass of FilterMessage that adds no members of its own.
 */
using System.Resources;
using Inventory.DAL;

namespace Inventory.Business.DomainObjects
{
    public class CopyOfCompanyFilter : FilterMessage 
    {
    }
}
