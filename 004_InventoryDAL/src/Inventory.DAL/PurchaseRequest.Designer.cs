#pragma warning disable 1591

using System;

namespace Inventory.DAL
{
	#region Entities

	/// <summary>
	/// Il n'y a aucune documentation disponible pour cet en-tête.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="PurchaseRequest")]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Serializable()]
	public class PurchaseRequest : global::System.Data.Objects.DataClasses.EntityObject
	{
		#region Factory Method
	
		/// <summary>
		/// Créez un nouvel objet PurchaseRequest.
		/// </summary>
		/// <param name="id">Valeur initiale de la propriété ID.</param>
		/// <param name="datePlaced">Valeur initiale de la propriété DatePlaced.</param>
		public static PurchaseRequest CreatePurchaseRequest(global::System.Int32 id, global::System.DateTime datePlaced)
		{
			PurchaseRequest purchaseRequest = new PurchaseRequest();
			purchaseRequest.ID = id;
			purchaseRequest.DatePlaced = datePlaced;
			return purchaseRequest;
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
		public global::System.String PurchaseRequestNumber
		{
			get
			{
				return _PurchaseRequestNumber;
			}
			set
			{
				this.ReportPropertyChanging("PurchaseRequestNumber");
				this._PurchaseRequestNumber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("PurchaseRequestNumber");
			}
		}
		private global::System.String _PurchaseRequestNumber;
	
		/// <summary>
		/// Pas de documentation disponible.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		public global::System.DateTime DatePlaced
		{
			get
			{
				return _DatePlaced;
			}
			set
			{
				this.ReportPropertyChanging("DatePlaced");
				this._DatePlaced = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("DatePlaced");
			}
		}
		private global::System.DateTime _DatePlaced = default(global::System.DateTime);
	
		/// <summary>
		/// Pas de documentation disponible.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.String Description
		{
			get
			{
				return _Description;
			}
			set
			{
				this.ReportPropertyChanging("Description");
				this._Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("Description");
			}
		}
		private global::System.String _Description;
	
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
	
		/// <summary>
		/// Pas de documentation disponible.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<global::System.DateTime> CommitDate
		{
			get
			{
				return _CommitDate;
			}
			set
			{
				this.ReportPropertyChanging("CommitDate");
				this._CommitDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("CommitDate");
			}
		}
		private Nullable<global::System.DateTime> _CommitDate;

		#endregion

		#region Navigation Properties
	
		/// <summary>
		/// Il n'y a aucune documentation disponible pour cet en-tête.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PurchaseRequest_ProjectWarehouse", "ProjectWarehouse")]
		public ProjectWarehouse ProjectWarehouse
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectWarehouse>("Inventory.DAL.FK_PurchaseRequest_ProjectWarehouse", "ProjectWarehouse").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectWarehouse>("Inventory.DAL.FK_PurchaseRequest_ProjectWarehouse", "ProjectWarehouse").Value = value;
			}
		}
		/// <summary>
		/// <see cref="ProjectWarehouse"/> référence d'_EntityReference pour cet en-tête.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<ProjectWarehouse> ProjectWarehouseReference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectWarehouse>("Inventory.DAL.FK_PurchaseRequest_ProjectWarehouse", "ProjectWarehouse");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProjectWarehouse>("Inventory.DAL.FK_PurchaseRequest_ProjectWarehouse", "ProjectWarehouse", value);
				}
			}
		}
	
		/// <summary>
		/// Il n'y a aucune documentation disponible pour cet en-tête.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PurchaseOrder_PurchaseRequest", "PurchaseOrder")]
		public global::System.Data.Objects.DataClasses.EntityCollection<PurchaseOrder> PurchaseOrder
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PurchaseOrder>("Inventory.DAL.FK_PurchaseOrder_PurchaseRequest", "PurchaseOrder");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PurchaseOrder>("Inventory.DAL.FK_PurchaseOrder_PurchaseRequest", "PurchaseOrder", value);
				}
			}
		}
	
		/// <summary>
		/// Il n'y a aucune documentation disponible pour cet en-tête.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PurchaseRequest_PurchaseRequestState", "PurchaseRequestState")]
		public PurchaseRequestState PurchaseRequestState
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseRequestState>("Inventory.DAL.FK_PurchaseRequest_PurchaseRequestState", "PurchaseRequestState").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseRequestState>("Inventory.DAL.FK_PurchaseRequest_PurchaseRequestState", "PurchaseRequestState").Value = value;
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
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseRequestState>("Inventory.DAL.FK_PurchaseRequest_PurchaseRequestState", "PurchaseRequestState");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PurchaseRequestState>("Inventory.DAL.FK_PurchaseRequest_PurchaseRequestState", "PurchaseRequestState", value);
				}
			}
		}
	
		/// <summary>
		/// Il n'y a aucune documentation disponible pour cet en-tête.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PurchaseRequest_PurchaseRequestStatus", "PurchaseRequestStatus")]
		public PurchaseRequestStatus PurchaseRequestStatus
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseRequestStatus>("Inventory.DAL.FK_PurchaseRequest_PurchaseRequestStatus", "PurchaseRequestStatus").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseRequestStatus>("Inventory.DAL.FK_PurchaseRequest_PurchaseRequestStatus", "PurchaseRequestStatus").Value = value;
			}
		}
		/// <summary>
		/// <see cref="PurchaseRequestStatus"/> référence d'_EntityReference pour cet en-tête.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<PurchaseRequestStatus> PurchaseRequestStatusReference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseRequestStatus>("Inventory.DAL.FK_PurchaseRequest_PurchaseRequestStatus", "PurchaseRequestStatus");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PurchaseRequestStatus>("Inventory.DAL.FK_PurchaseRequest_PurchaseRequestStatus", "PurchaseRequestStatus", value);
				}
			}
		}
	
		/// <summary>
		/// Il n'y a aucune documentation disponible pour cet en-tête.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PurchaseRequestHistory_PurchaseRequest", "PurchaseRequestHistory")]
		public global::System.Data.Objects.DataClasses.EntityCollection<PurchaseRequestHistory> PurchaseRequestHistory
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PurchaseRequestHistory>("Inventory.DAL.FK_PurchaseRequestHistory_PurchaseRequest", "PurchaseRequestHistory");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PurchaseRequestHistory>("Inventory.DAL.FK_PurchaseRequestHistory_PurchaseRequest", "PurchaseRequestHistory", value);
				}
			}
		}
	
		/// <summary>
		/// Il n'y a aucune documentation disponible pour cet en-tête.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PurchaseRequestLine_PurchaseRequest", "PurchaseRequestLine")]
		public global::System.Data.Objects.DataClasses.EntityCollection<PurchaseRequestLine> PurchaseRequestLine
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PurchaseRequestLine>("Inventory.DAL.FK_PurchaseRequestLine_PurchaseRequest", "PurchaseRequestLine");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PurchaseRequestLine>("Inventory.DAL.FK_PurchaseRequestLine_PurchaseRequest", "PurchaseRequestLine", value);
				}
			}
		}

		#endregion

	}

	#endregion

	
}

#pragma warning restore 1591
