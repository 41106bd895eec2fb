namespace Inventory.Business.DomainObjects
{
    public class CopyOfFilterMessage
    {
    }
}
