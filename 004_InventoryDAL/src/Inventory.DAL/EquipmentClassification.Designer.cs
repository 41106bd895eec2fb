namespace Inventory.DAL {
	using System;
	using System.Data.Objects.DataClasses;
	using System.Data.EntityClient;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	
	
	[EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="EquipmentClassification")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public class EquipmentClassification : EntityObject {
		public static EquipmentClassification CreateEquipmentClassification(int id) {
			return new EquipmentClassification() {
				ID = id };
		}
		#region Primitive Properties
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public int ID {
			get {
				return _ID;
			}
			set {
				ReportPropertyChanging("ID");
				_ID = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("ID");
			}
		}
		private int _ID;
		#endregion
		#region Complex Properties
		#endregion
		#region Navigation Properties
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_EquipmentType_EquipmentClassification", "EquipmentType")]
		public EntityCollection<EquipmentType> EquipmentType {
			get {
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EquipmentType>("Inventory.DAL.FK_EquipmentType_EquipmentClassification", "EquipmentType");
			}
			set {
				if ((value != null)) {
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EquipmentType>("Inventory.DAL.FK_EquipmentType_EquipmentClassification", "EquipmentType", value);
				}
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
		public string Code {
			get {
				return _Code;
			}
			set {
				ReportPropertyChanging("Code");
				_Code = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("Code");
			}
		}
		private string _Code;
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
		public string Name {
			get {
				return _Name;
			}
			set {
				ReportPropertyChanging("Name");
				_Name = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("Name");
			}
		}
		private string _Name;
		#endregion
	}
}
