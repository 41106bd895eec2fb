/*
 * Subclass of FilterMessage with only an empty constructor.
 */
namespace Inventory.Business.DomainObjects
{
	public class TransferFilterMessage : FilterMessage
	{
		
		public TransferFilterMessage()
		{
			
		}
	}
}
