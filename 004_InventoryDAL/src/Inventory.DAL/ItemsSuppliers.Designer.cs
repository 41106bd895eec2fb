namespace Inventory.DAL {
	using System;
	using System.Data.Objects.DataClasses;
	using System.Data.EntityClient;
	using System.ComponentModel;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	
	[EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="ItemsSuppliers")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public class ItemsSuppliers : EntityObject {
		public static ItemsSuppliers CreateItemsSuppliers(int id) {
			return new ItemsSuppliers() {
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
        public string SupplierInternalCode
        {
            get
            {
                return _SupplierInternalCode;
            }
            set
            {
                ReportPropertyChanging("SupplierInternalCode");
                _SupplierInternalCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SupplierInternalCode");
            }
        }
        private string _SupplierInternalCode;
		#endregion
		#region Complex Properties
		#endregion
        /// <summary>
        /// Inventory.DAL.Supplier
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ItemsSuppliers_Supplier", "Supplier")]
        public Supplier Supplier
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Supplier>("Inventory.DAL.FK_ItemsSuppliers_Supplier", "Supplier").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Supplier>("Inventory.DAL.FK_ItemsSuppliers_Supplier", "Supplier").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<Supplier> SupplierReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Supplier>("Inventory.DAL.FK_ItemsSuppliers_Supplier", "Supplier");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Supplier>("Inventory.DAL.FK_ItemsSuppliers_Supplier", "Supplier", value);
                }
            }
        }
        /// <summary>
        /// Inventory.DAL.Material
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ItemsSuppliers_Material", "Material")]
        public Material Material
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_ItemsSuppliers_Material", "Material").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_ItemsSuppliers_Material", "Material").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<Material> MaterialReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_ItemsSuppliers_Material", "Material");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Material>("Inventory.DAL.FK_ItemsSuppliers_Material", "Material", value);
                }
            }
        }
	}
}
