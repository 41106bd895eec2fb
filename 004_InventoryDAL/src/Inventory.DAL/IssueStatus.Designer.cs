namespace Inventory.DAL {
	using System;
	using System.Data.Objects.DataClasses;
	using System.Data.EntityClient;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	
	
	[EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="IssueStatus")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public class IssueStatus : EntityObject {
		public static IssueStatus CreateIssueStatus(int id, global::System.String name) {
			return new IssueStatus() {
				ID = id,
				Name = name
			};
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
		#endregion
		#region Navigation Properties
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_IssuetoCC_IssueStatus", "IssuetoCC")]
		public EntityCollection<IssuetoCC> IssuetoCC {
			get {
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<IssuetoCC>("Inventory.DAL.FK_IssuetoCC_IssueStatus", "IssuetoCC");
			}
			set {
				if ((value != null)) {
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<IssuetoCC>("Inventory.DAL.FK_IssuetoCC_IssueStatus", "IssuetoCC", value);
				}
			}
		}
		[DataMemberAttribute()]
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ReturnfromCC_IssueStatus", "ReturnfromCC")]
		public EntityCollection<ReturnfromCC> ReturnfromCC {
			get {
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ReturnfromCC>("Inventory.DAL.FK_ReturnfromCC_IssueStatus", "ReturnfromCC");
			}
			set {
				if ((value != null)) {
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ReturnfromCC>("Inventory.DAL.FK_ReturnfromCC_IssueStatus", "ReturnfromCC", value);
				}
			}
		}
		#endregion
	}
}
