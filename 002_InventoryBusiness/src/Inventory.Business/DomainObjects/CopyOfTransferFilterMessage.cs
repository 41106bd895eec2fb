/*
 * Standalone class with no base type and only an empty constructor.
 */
namespace Inventory.Business.DomainObjects
{
	public class CopyOfTransferFilterMessage
	{
		
		public CopyOfTransferFilterMessage()
		{
			
		}
	}
}
