namespace Inventory.DAL {
	using System;
	using System.Data.Objects.DataClasses;
	using System.Data.EntityClient;
	using System.ComponentModel;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	
	
	[EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="EquipmentType")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public class EquipmentType : EntityObject {
		public static EquipmentType CreateEquipmentType(int id) {
			return new EquipmentType() {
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
		#region Navigation Properties
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Equipment_EquipmentType", "Equipment")]
		public EntityCollection<Equipment> Equipment {
			get {
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Equipment>("Inventory.DAL.FK_Equipment_EquipmentType", "Equipment");
			}
			set {
				if ((value != null)) {
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Equipment>("Inventory.DAL.FK_Equipment_EquipmentType", "Equipment", value);
				}
			}
		}
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_EquipmentType_EquipmentClassification", "EquipmentClassification")]
		public EquipmentClassification EquipmentClassification {
			get {
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EquipmentClassification>("Inventory.DAL.FK_EquipmentType_EquipmentClassification", "EquipmentClassification").Value;
			}
			set {
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EquipmentClassification>("Inventory.DAL.FK_EquipmentType_EquipmentClassification", "EquipmentClassification").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMemberAttribute()]
		[BrowsableAttribute(false)]
		public EntityReference<EquipmentClassification> EquipmentClassificationReference {
			get {
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EquipmentClassification>("Inventory.DAL.FK_EquipmentType_EquipmentClassification", "EquipmentClassification");
			}
			set {
				if ((value != null)) {
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<EquipmentClassification>("Inventory.DAL.FK_EquipmentType_EquipmentClassification", "EquipmentClassification", value);
				}
			}
		}
		#endregion
	}
}
