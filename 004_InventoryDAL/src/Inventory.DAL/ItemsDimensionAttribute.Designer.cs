namespace Inventory.DAL {
	using System;
	using System.Data.Objects.DataClasses;
	using System.Data.EntityClient;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	
	
	[EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="ItemsDimensionAttribute")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public class ItemsDimensionAttribute : EntityObject {
		public static ItemsDimensionAttribute CreateItemsDimensionAttribute(int id, global::System.String attribute, global::System.String code, int dimensionId) {
			return new ItemsDimensionAttribute() {
				Id = id,
				Attribute = attribute,
				Code = code,
				DimensionId = dimensionId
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
		public global::System.String Attribute {
			get {
				return _Attribute;
			}
			set {
				ReportPropertyChanging("Attribute");
				_Attribute = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("Attribute");
			}
		}
		private global::System.String _Attribute;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
		public global::System.String Code {
			get {
				return _Code;
			}
			set {
				ReportPropertyChanging("Code");
				_Code = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("Code");
			}
		}
		private global::System.String _Code;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
		public Nullable<int> DisplayOrder {
			get {
				return _DisplayOrder;
			}
			set {
				ReportPropertyChanging("DisplayOrder");
				_DisplayOrder = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("DisplayOrder");
			}
		}
		private Nullable<int> _DisplayOrder;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
		public int DimensionId {
			get {
				return _DimensionId;
			}
			set {
				ReportPropertyChanging("DimensionId");
				_DimensionId = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("DimensionId");
			}
		}
		private int _DimensionId;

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
