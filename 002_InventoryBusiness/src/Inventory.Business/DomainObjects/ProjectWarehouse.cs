/*
 * Links one project to one warehouse by their IDs, with its own ID for the link row; it holds no
 * project or warehouse objects.
 */
namespace Inventory.Business.DomainObjects{
	public class ProjectWarehouse 
	{
		#region Generated Code
		
		#region Private Data
		
		private int iD;
		private int projectID;
		private int warehouseID;
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Leaves all three IDs at 0 until set.
		/// </summary>
		public ProjectWarehouse() { }
		
		public ProjectWarehouse(
		 int iD
		, int projectID
		, int warehouseID
		)
		{
			this.iD = iD;
			this.projectID = projectID;
			this.warehouseID = warehouseID;
		}
		#endregion
		
		#region Properties
		
		public virtual int ID
		{
			get { return iD; }
			set { iD = value; }
		}
		
		public virtual int ProjectID
		{
			get { return projectID; }
			set { projectID = value; }
		}
		
		public virtual int WarehouseID
		{
			get { return warehouseID; }
			set { warehouseID = value; }
		}
		#endregion
		
		#endregion
	}
}
