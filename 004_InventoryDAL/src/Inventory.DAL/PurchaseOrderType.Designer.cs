#pragma warning disable 1591

namespace Inventory.DAL
{
	#region Entities

	/// <summary>
	/// Il n'y a aucune documentation disponible pour cet en-tête.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="PurchaseOrderType")]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Serializable()]
	public class PurchaseOrderType : global::System.Data.Objects.DataClasses.EntityObject
	{
		#region Factory Method
	
		/// <summary>
		/// Créez un nouvel objet PurchaseOrderType.
		/// </summary>
		/// <param name="id">Valeur initiale de la propriété ID.</param>
		/// <param name="type">Valeur initiale de la propriété Type.</param>
		public static PurchaseOrderType CreatePurchaseOrderType(global::System.Int32 id, global::System.String type)
		{
			PurchaseOrderType purchaseOrderType = new PurchaseOrderType();
			purchaseOrderType.ID = id;
			purchaseOrderType.Type = type;
			return purchaseOrderType;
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
		public global::System.String Type
		{
			get
			{
				return _Type;
			}
			set
			{
				this.ReportPropertyChanging("Type");
				this._Type = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
				this.ReportPropertyChanged("Type");
			}
		}
		private global::System.String _Type;

		#endregion

		#region Navigation Properties
	
		/// <summary>
		/// Il n'y a aucune documentation disponible pour cet en-tête.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PurchaseOrder_PurchaseOrderType", "PurchaseOrder")]
		public global::System.Data.Objects.DataClasses.EntityCollection<PurchaseOrder> PurchaseOrder
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PurchaseOrder>("Inventory.DAL.FK_PurchaseOrder_PurchaseOrderType", "PurchaseOrder");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PurchaseOrder>("Inventory.DAL.FK_PurchaseOrder_PurchaseOrderType", "PurchaseOrder", value);
				}
			}
		}

		#endregion

	}

	#endregion

	
}

#pragma warning restore 1591
