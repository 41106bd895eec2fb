namespace Inventory.DAL {
	using System;
	using System.Data.Objects.DataClasses;
	using System.Data.EntityClient;
	using System.ComponentModel;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	
	
	[EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="ItemsDimension")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public class ItemsDimension : EntityObject {
		public static ItemsDimension CreateItemsDimension(int id, global::System.String name, global::System.String description) {
			return new ItemsDimension() {
				Id = id,
				Name = name,
				Description = description
			};
		}
		#region Primitive Properties
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public int Id {
			get {
				return _Id;
			}
			set {
				ReportPropertyChanging("Id");
				_Id = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Id");
			}
		}
		private int _Id;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
		public global::System.String Name {
			get {
				return _Name;
			}
			set {
				ReportPropertyChanging("Name");
				_Name = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("Name");
			}
		}
		private global::System.String _Name;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
		public global::System.String Description {
			get {
				return _Description;
			}
			set {
				ReportPropertyChanging("Description");
				_Description = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("Description");
			}
		}
		private global::System.String _Description;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
		public Nullable<global::System.DateTime> DBTimeStamp {
			get {
				return _DBTimeStamp;
			}
			set {
				ReportPropertyChanging("DBTimeStamp");
				_DBTimeStamp = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("DBTimeStamp");
			}
		}
		private Nullable<global::System.DateTime> _DBTimeStamp;
		#endregion
	}
}
