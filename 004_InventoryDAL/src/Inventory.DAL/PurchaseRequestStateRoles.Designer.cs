#pragma warning disable 1591

namespace Inventory.DAL
{
	#region Entities

	/// <summary>
	/// Il n'y a aucune documentation disponible pour cet en-tête.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="PurchaseRequestStateRoles")]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Serializable()]
	public class PurchaseRequestStateRoles : global::System.Data.Objects.DataClasses.EntityObject
	{
		#region Factory Method
	
		/// <summary>
		/// Créez un nouvel objet PurchaseRequestStateRoles.
		/// </summary>
		/// <param name="id">Valeur initiale de la propriété ID.</param>
		public static PurchaseRequestStateRoles CreatePurchaseRequestStateRoles(global::System.Int32 id)
		{
			PurchaseRequestStateRoles purchaseRequestStateRoles = new PurchaseRequestStateRoles();
			purchaseRequestStateRoles.ID = id;
			return purchaseRequestStateRoles;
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

		#endregion

		#region Navigation Properties
	
		/// <summary>
		/// Il n'y a aucune documentation disponible pour cet en-tête.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PurchaseRequestStateRole_aspnet_Roles", "aspnet_Roles")]
		public aspnet_Roles aspnet_Roles
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Roles>("Inventory.DAL.FK_PurchaseRequestStateRole_aspnet_Roles", "aspnet_Roles").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Roles>("Inventory.DAL.FK_PurchaseRequestStateRole_aspnet_Roles", "aspnet_Roles").Value = value;
			}
		}
		/// <summary>
		/// <see cref="aspnet_Roles"/> référence d'_EntityReference pour cet en-tête.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<aspnet_Roles> aspnet_RolesReference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Roles>("Inventory.DAL.FK_PurchaseRequestStateRole_aspnet_Roles", "aspnet_Roles");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<aspnet_Roles>("Inventory.DAL.FK_PurchaseRequestStateRole_aspnet_Roles", "aspnet_Roles", value);
				}
			}
		}
	
		/// <summary>
		/// Il n'y a aucune documentation disponible pour cet en-tête.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PurchaseRequestStateRole_PurchaseRequestState", "PurchaseRequestState")]
		public PurchaseRequestState PurchaseRequestState
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseRequestState>("Inventory.DAL.FK_PurchaseRequestStateRole_PurchaseRequestState", "PurchaseRequestState").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseRequestState>("Inventory.DAL.FK_PurchaseRequestStateRole_PurchaseRequestState", "PurchaseRequestState").Value = value;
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
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseRequestState>("Inventory.DAL.FK_PurchaseRequestStateRole_PurchaseRequestState", "PurchaseRequestState");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PurchaseRequestState>("Inventory.DAL.FK_PurchaseRequestStateRole_PurchaseRequestState", "PurchaseRequestState", value);
				}
			}
		}

		#endregion

	}

	#endregion

	
}

#pragma warning restore 1591
