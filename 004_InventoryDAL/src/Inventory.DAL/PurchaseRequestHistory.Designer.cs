#pragma warning disable 1591

using System;

namespace Inventory.DAL
{
	#region Entities

	/// <summary>
	/// Il n'y a aucune documentation disponible pour cet en-tête.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="PurchaseRequestHistory")]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Serializable()]
	public class PurchaseRequestHistory : global::System.Data.Objects.DataClasses.EntityObject
	{
		#region Factory Method
	
		/// <summary>
		/// Créez un nouvel objet PurchaseRequestHistory.
		/// </summary>
		/// <param name="id">Valeur initiale de la propriété ID.</param>
		public static PurchaseRequestHistory CreatePurchaseRequestHistory(global::System.Int32 id)
		{
			PurchaseRequestHistory purchaseRequestHistory = new PurchaseRequestHistory();
			purchaseRequestHistory.ID = id;
			return purchaseRequestHistory;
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
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<global::System.DateTime> ModificationDate
		{
			get
			{
				return _ModificationDate;
			}
			set
			{
				this.ReportPropertyChanging("ModificationDate");
				this._ModificationDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("ModificationDate");
			}
		}
		private Nullable<global::System.DateTime> _ModificationDate;
	
		/// <summary>
		/// Pas de documentation disponible.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.String Comment
		{
			get
			{
				return _Comment;
			}
			set
			{
				this.ReportPropertyChanging("Comment");
				this._Comment = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("Comment");
			}
		}
		private global::System.String _Comment;

		#endregion

		#region Navigation Properties
	
		/// <summary>
		/// Il n'y a aucune documentation disponible pour cet en-tête.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PurchaseRequestHistory_aspnet_Users", "aspnet_Users")]
		public aspnet_Users aspnet_Users
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_PurchaseRequestHistory_aspnet_Users", "aspnet_Users").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_PurchaseRequestHistory_aspnet_Users", "aspnet_Users").Value = value;
			}
		}
		/// <summary>
		/// <see cref="aspnet_Users"/> référence d'_EntityReference pour cet en-tête.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<aspnet_Users> aspnet_UsersReference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_PurchaseRequestHistory_aspnet_Users", "aspnet_Users");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<aspnet_Users>("Inventory.DAL.FK_PurchaseRequestHistory_aspnet_Users", "aspnet_Users", value);
				}
			}
		}
	
		/// <summary>
		/// Il n'y a aucune documentation disponible pour cet en-tête.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PurchaseRequestHistory_PurchaseRequest", "PurchaseRequest")]
		public PurchaseRequest PurchaseRequest
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseRequest>("Inventory.DAL.FK_PurchaseRequestHistory_PurchaseRequest", "PurchaseRequest").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseRequest>("Inventory.DAL.FK_PurchaseRequestHistory_PurchaseRequest", "PurchaseRequest").Value = value;
			}
		}
		/// <summary>
		/// <see cref="PurchaseRequest"/> référence d'_EntityReference pour cet en-tête.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<PurchaseRequest> PurchaseRequestReference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseRequest>("Inventory.DAL.FK_PurchaseRequestHistory_PurchaseRequest", "PurchaseRequest");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PurchaseRequest>("Inventory.DAL.FK_PurchaseRequestHistory_PurchaseRequest", "PurchaseRequest", value);
				}
			}
		}
	
		/// <summary>
		/// Il n'y a aucune documentation disponible pour cet en-tête.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PurchaseRequestHistory_PurchaseRequestState", "PurchaseRequestState")]
		public PurchaseRequestState PurchaseRequestState
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseRequestState>("Inventory.DAL.FK_PurchaseRequestHistory_PurchaseRequestState", "PurchaseRequestState").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseRequestState>("Inventory.DAL.FK_PurchaseRequestHistory_PurchaseRequestState", "PurchaseRequestState").Value = value;
			}
		}
		/// <summary>
		/// <see cref="PurchaseRequestState"/> référence d'_EntityReference pour cet en-tête.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<PurchaseRequestState> PurchaseRequestStateReference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseRequestState>("Inventory.DAL.FK_PurchaseRequestHistory_PurchaseRequestState", "PurchaseRequestState");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PurchaseRequestState>("Inventory.DAL.FK_PurchaseRequestHistory_PurchaseRequestState", "PurchaseRequestState", value);
				}
			}
		}

		#endregion

	}

	#endregion

	
}

#pragma warning restore 1591
