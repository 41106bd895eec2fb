namespace Inventory.DAL {
	using System;
	using System.Data.Objects.DataClasses;
	using System.Data.EntityClient;
	using System.ComponentModel;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	
	[EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="Inventory_ProgressBillingStatement")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public class Inventory_ProgressBillingStatement : EntityObject {
		public static Inventory_ProgressBillingStatement CreateInventory_ProgressBillingStatement(int id) {
			return new Inventory_ProgressBillingStatement() {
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
		[DataMemberAttribute()]
		[BrowsableAttribute(false)]
		public EntityReference<ProgressBilling> ProgressBillingReference {
			get {
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProgressBilling>("Inventory.DAL.FK_ProgressBillingStatment_ProgressBilling", "ProgressBilling");
			}
			set {
				if ((value != null)) {
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProgressBilling>("Inventory.DAL.FK_ProgressBillingStatment_ProgressBilling", "ProgressBilling", value);
				}
			}
		}
		#endregion
        /// <summary>
        /// Inventory.DAL.ProgressBilling
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ProgressBillingStatment_ProgressBilling", "ProgressBilling")]
        public ProgressBilling ProgressBilling
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProgressBilling>("Inventory.DAL.FK_ProgressBillingStatment_ProgressBilling", "ProgressBilling").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProgressBilling>("Inventory.DAL.FK_ProgressBillingStatment_ProgressBilling", "ProgressBilling").Value = value;
            }
        }

		#region Primitive Properties
		[EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
		public Nullable<decimal> PrimaryWorkingInsurance {
			get {
				return _PrimaryWorkingInsurance;
			}
			set {
				ReportPropertyChanging("PrimaryWorkingInsurance");
				_PrimaryWorkingInsurance = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("PrimaryWorkingInsurance");
			}
		}
		private Nullable<decimal> _PrimaryWorkingInsurance;
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
		public Nullable<decimal> FinalWorkingInsurance {
			get {
				return _FinalWorkingInsurance;
			}
			set {
				ReportPropertyChanging("FinalWorkingInsurance");
				_FinalWorkingInsurance = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("FinalWorkingInsurance");
			}
		}
		private Nullable<decimal> _FinalWorkingInsurance;
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
		public Nullable<decimal> SocialInsurance {
			get {
				return _SocialInsurance;
			}
			set {
				ReportPropertyChanging("SocialInsurance");
				_SocialInsurance = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("SocialInsurance");
			}
		}
		private Nullable<decimal> _SocialInsurance;
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
		public Nullable<decimal> Taxes {
			get {
				return _Taxes;
			}
			set {
				ReportPropertyChanging("Taxes");
				_Taxes = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Taxes");
			}
		}
		private Nullable<decimal> _Taxes;
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
		public Nullable<decimal> Incentives {
			get {
				return _Incentives;
			}
			set {
				ReportPropertyChanging("Incentives");
				_Incentives = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Incentives");
			}
		}
		private Nullable<decimal> _Incentives;
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
		public Nullable<decimal> SalesTaxes {
			get {
				return _SalesTaxes;
			}
			set {
				ReportPropertyChanging("SalesTaxes");
				_SalesTaxes = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("SalesTaxes");
			}
		}
		private Nullable<decimal> _SalesTaxes;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> TransactionDate
        {
            get
            {
                return _TransactionDate;
            }
            set
            {
                ReportPropertyChanging("TransactionDate");
                _TransactionDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TransactionDate");
            }
        }
        private Nullable<System.DateTime> _TransactionDate;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string TransactionNumber
        {
            get
            {
                return _TransactionNumber;
            }
            set
            {
                ReportPropertyChanging("TransactionNumber");
                _TransactionNumber = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TransactionNumber");
            }
        }
        private string _TransactionNumber;
		#endregion
	}
}
