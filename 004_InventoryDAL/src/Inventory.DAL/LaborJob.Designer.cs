namespace Inventory.DAL {
	using System;
	using System.Data.Objects.DataClasses;
	using System.Data.EntityClient;
	using System.ComponentModel;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	
	
	[EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="LaborJob")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public class LaborJob : EntityObject {
		public static LaborJob CreateLaborJob(int id) {
			return new LaborJob() {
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
		[EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_LaborJob_Division", "Division")]
		public Division Division {
			get {
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Division>("Inventory.DAL.FK_LaborJob_Division", "Division").Value;
			}
			set {
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Division>("Inventory.DAL.FK_LaborJob_Division", "Division").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMemberAttribute()]
		[BrowsableAttribute(false)]
		public EntityReference<Division> DivisionReference {
			get {
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Division>("Inventory.DAL.FK_LaborJob_Division", "Division");
			}
			set {
				if ((value != null)) {
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Division>("Inventory.DAL.FK_LaborJob_Division", "Division", value);
				}
			}
		}
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_LaborLevel_LaborJob", "LaborLevel")]
		[SoapIgnoreAttribute()]
		[XmlIgnoreAttribute()]
		public EntityCollection<LaborLevel> LaborLevel {
			get {
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LaborLevel>("Inventory.DAL.FK_LaborLevel_LaborJob", "LaborLevel");
			}
			set {
				if ((value != null)) {
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LaborLevel>("Inventory.DAL.FK_LaborLevel_LaborJob", "LaborLevel", value);
				}
			}
		}
		#endregion
	}
}
