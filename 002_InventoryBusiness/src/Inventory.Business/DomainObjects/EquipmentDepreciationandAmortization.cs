/*
 * Data holder pairing an integer ID, a user Guid and a date with three decimal amounts, plus three
 * name strings. Each value sits in a private field behind a property. Only the first six
 * properties are virtual, so only those can be overridden by a subclass.
 */
using System;

namespace Inventory.Business.DomainObjects
{ 
	
	/// <summary>
	/// Object representation of EquipmentDepreciationandAmortization.
	/// </summary>
	public class EquipmentDepreciationandAmortization
	{

		/// <summary>
		/// Leaves every field at its default, so Date reads as DateTime.MinValue and the amounts as
		/// zero until assigned.
		/// </summary>
		public EquipmentDepreciationandAmortization() {}

		/// <summary>
		/// Fills the six core fields directly, bypassing any overridden setters; CompanyName,
		/// ProjectManagerName and Destination stay null until set separately.
		/// </summary>
		public EquipmentDepreciationandAmortization(int iD, System.Guid userID, System.DateTime date, decimal electricity, decimal water, decimal depreciation)
		{
			this.iD = iD;
			this.userID = userID;
			this.date = date;
			this.electricity = electricity;
			this.water = water;
			this.depreciation = depreciation;
		}

		private int iD;
		public virtual int ID
		{
			get	{ return this.iD; }
			set	{ this.iD = value; }
		}

		private System.Guid userID;
		public virtual System.Guid UserID
		{
			get	{ return this.userID; }
			set	{ this.userID = value; }
		}

		private System.DateTime date;
		public virtual System.DateTime Date
		{
			get	{ return this.date; }
			set	{ this.date = value; }
		}

		private decimal electricity;
		public virtual decimal Electricity
		{
			get	{ return this.electricity; }
			set	{ this.electricity = value; }
		}

		private decimal water;
		public virtual decimal Water
		{
			get	{ return this.water; }
			set	{ this.water = value; }
		}

		private decimal depreciation;
		public virtual decimal Depreciation
		{
			get	{ return this.depreciation; }
			set	{ this.depreciation = value; }
		}
        private string companyName;

        public string CompanyName
        {
            get { return companyName; }
            set { companyName = value; }
        }
        private string projectManagerName;
        private string destination;

        public string ProjectManagerName
        {
            get { return projectManagerName; }
            set { projectManagerName = value; }
        }

        public string Destination
        {
            get { return destination; }
            set { destination = value; }
        }
	}
}
