/*
 * Plain data holder with an integer ID and string Code and Name, each kept in a private field
 * behind a virtual property. One constructor fills all three, while the other leaves defaults.
 */
using System;

namespace Inventory.Business.DomainObjects
{ 
	
	/// <summary>
	/// Object representation of ContractingType.
	/// </summary>
	public class ContractingType
	{

		public ContractingType() {}

		/// <summary>
		/// Assigns the fields directly, so any overridden setters are bypassed during construction.
		/// </summary>
		public ContractingType(int iD, string code, string name)
		{
			this.iD = iD;
			this.code = code;
			this.name = name;
		}

		private int iD;
		public virtual int ID
		{
			get	{ return this.iD; }
			set	{ this.iD = value; }
		}

		private string code;
		public virtual string Code
		{
			get	{ return this.code; }
			set	{ this.code = value; }
		}

		private string name;
		public virtual string Name
		{
			get	{ return this.name; }
			set	{ this.name = value; }
		}
	}
}
