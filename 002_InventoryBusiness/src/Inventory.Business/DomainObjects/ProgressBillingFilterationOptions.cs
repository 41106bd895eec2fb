/*
 * Holds optional filter criteria for progress billings. Every field is nullable or a string, so
 * null can mean "not set", and each property only reads or writes its field.
 */
namespace Inventory.Business.DomainObjects
{
	public class ProgressBillingFilterationOptions
	{
		private int? projectID;
		private bool? isFinal;
		private string progressBillingNo;
		private int? subContractorID;
		/// <summary>
		/// The placed-date bounds are separate values; nothing here checks that From is not after
		/// To.
		/// </summary>
		private System.DateTime? datePlacedFrom;
		private System.DateTime? datePlacedTo;
		private int? stateID;
		
		public int? ProjectID
		{
			get
			{
				return projectID;
			}
			set
			{
				projectID = value;
			}
		}
		
		public bool? IsFinal
		{
			get
			{
				return isFinal;
			}
			set
			{
				isFinal = value;
			}
		}
		
		public string ProgressBillingNo
		{
			get
			{
				return progressBillingNo;
			}
			set
			{
				progressBillingNo = value;
			}
		}
		
		public int? SubContractorID
		{
			get
			{
				return subContractorID;
			}
			set
			{
				subContractorID = value;
			}
		}
		
		public System.DateTime? DatePlacedFrom
		{
			get
			{
				return datePlacedFrom;
			}
			set
			{
				datePlacedFrom = value;
			}
		}
		
		public System.DateTime? DatePlacedTo
		{
			get
			{
				return datePlacedTo;
			}
			set
			{
				datePlacedTo = value;
			}
		}
		
		public int? StateID
		{
			get
			{
				return stateID;
			}
			set
			{
				stateID = value;
			}
		}
	}
}
