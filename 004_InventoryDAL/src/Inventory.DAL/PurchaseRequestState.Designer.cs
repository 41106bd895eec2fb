#pragma warning disable 1591

using System;

namespace Inventory.DAL
{
	#region Entities

	/// <summary>
	/// Il n'y a aucune documentation disponible pour cet en-tête.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="PurchaseRequestState")]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Serializable()]
	public class PurchaseRequestState : global::System.Data.Objects.DataClasses.EntityObject
	{
		#region Factory Method
	
		/// <summary>
		/// Créez un nouvel objet PurchaseRequestState.
		/// </summary>
		/// <param name="id">Valeur initiale de la propriété ID.</param>
		/// <param name="name">Valeur initiale de la propriété Name.</param>
		public static PurchaseRequestState CreatePurchaseRequestState(global::System.Int32 id, global::System.String name)
		{
			PurchaseRequestState purchaseRequestState = new PurchaseRequestState();
			purchaseRequestState.ID = id;
			purchaseRequestState.Name = name;
			return purchaseRequestState;
		}

		#endregion

		#region Primitive Properties
	
		/// <summary>
		/// Il n'y a aucune documentation disponible pour cet en-tête.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		public global::System.Int32 ID
		{
			get
			{
				return _ID;
			}
			set
			{
				this.ReportPropertyChanging("ID");
				this._ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("ID");
			}
		}
		private global::System.Int32 _ID = default(global::System.Int32);
	
		/// <summary>
		/// Pas de documentation disponible.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		public global::System.String Name
		{
			get
			{
				return _Name;
			}
			set
			{
				this.ReportPropertyChanging("Name");
				this._Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
				this.ReportPropertyChanged("Name");
			}
		}
		private global::System.String _Name;
	
		/// <summary>
		/// Pas de documentation disponible.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<global::System.Int32> PreviousStateID
		{
			get
			{
				return _PreviousStateID;
			}
			set
			{
				this.ReportPropertyChanging("PreviousStateID");
				this._PreviousStateID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("PreviousStateID");
			}
		}
		private Nullable<global::System.Int32> _PreviousStateID;
	
		/// <summary>
		/// Pas de documentation disponible.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<global::System.Int32> NextStateID
		{
			get
			{
				return _NextStateID;
			}
			set
			{
				this.ReportPropertyChanging("NextStateID");
				this._NextStateID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("NextStateID");
			}
		}
		private Nullable<global::System.Int32> _NextStateID;

		#endregion

		#region Navigation Properties
	
		/// <summary>
		/// Il n'y a aucune documentation disponible pour cet en-tête.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PurchaseRequest_PurchaseRequestState", "PurchaseRequest")]
		public global::System.Data.Objects.DataClasses.EntityCollection<PurchaseRequest> PurchaseRequest
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PurchaseRequest>("Inventory.DAL.FK_PurchaseRequest_PurchaseRequestState", "PurchaseRequest");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PurchaseRequest>("Inventory.DAL.FK_PurchaseRequest_PurchaseRequestState", "PurchaseRequest", value);
				}
			}
		}
	
		/// <summary>
		/// Il n'y a aucune documentation disponible pour cet en-tête.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PurchaseRequestHistory_PurchaseRequestState", "PurchaseRequestHistory")]
		public global::System.Data.Objects.DataClasses.EntityCollection<PurchaseRequestHistory> PurchaseRequestHistory
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PurchaseRequestHistory>("Inventory.DAL.FK_PurchaseRequestHistory_PurchaseRequestState", "PurchaseRequestHistory");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PurchaseRequestHistory>("Inventory.DAL.FK_PurchaseRequestHistory_PurchaseRequestState", "PurchaseRequestHistory", value);
				}
			}
		}
	
		/// <summary>
		/// Il n'y a aucune documentation disponible pour cet en-tête.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PurchaseRequestStateRole_PurchaseRequestState", "PurchaseRequestStateRoles")]
		public global::System.Data.Objects.DataClasses.EntityCollection<PurchaseRequestStateRoles> PurchaseRequestStateRoles
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PurchaseRequestStateRoles>("Inventory.DAL.FK_PurchaseRequestStateRole_PurchaseRequestState", "PurchaseRequestStateRoles");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PurchaseRequestStateRoles>("Inventory.DAL.FK_PurchaseRequestStateRole_PurchaseRequestState", "PurchaseRequestStateRoles", value);
				}
			}
		}

		#endregion

	}

	#endregion

	
}

#pragma warning restore 1591
