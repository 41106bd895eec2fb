/*
 * Maps rows of a purchase order line view to a read model entity: supplier, status, warehouse,
 * unit, category and project identifiers alongside ordered, received and remaining quantities,
 * price, value and dates. The class has no navigation properties, so everything comes flat from
 * the view's columns. Sixteen non-nullable properties are all flagged as entity key members, so a
 * context treats two rows as the same object only when all sixteen values match. Every setter
 * reports the change before and after storing the value, so the entity is change-tracked like a
 * table-backed one. The nested Metadata class supplies the localized caption and value display for
 * Status.
 */
namespace Inventory.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    using DynamicDataHelpers;
    /// <summary>
    /// IsReference=true keeps object identity when data contract serialization writes these
    /// entities. MetadataType points display attributes at the nested Metadata class, and
    /// EdmEntityType binds the class to the vwPurchaseOrderLine type in the model.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [MetadataType(typeof(vwPurchaseOrderLine.Metadata))]
    [EdmEntityType(NamespaceName="Inventory.DAL", Name="vwPurchaseOrderLine")]
    public class vwPurchaseOrderLine : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new vwPurchaseOrderLine object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="supplierName">Initial value of the SupplierName property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        /// <param name="warehouse">Initial value of the Warehouse property.</param>
        /// <param name="unitOfMeasure">Initial value of the UnitOfMeasure property.</param>
        /// <param name="quantityOrdered">Initial value of the QuantityOrdered property.</param>
        /// <param name="quantityReceived">Initial value of the QuantityReceived property.</param>
        /// <param name="quantityRemaining">Initial value of the QuantityRemaining property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        /// <param name="warehouseID">Initial value of the WarehouseID property.</param>
        /// <param name="expr1">Initial value of the Expr1 property.</param>
        /// <param name="statusId">Initial value of the StatusId property.</param>
        /// <param name="subSubCategoryId">Initial value of the SubSubCategoryId property.</param>
        /// <param name="categoryID">Initial value of the CategoryID property.</param>
        /// <param name="supplierId">Initial value of the SupplierId property.</param>
        public static vwPurchaseOrderLine CreatevwPurchaseOrderLine(global::System.Int32 id, global::System.String name, global::System.String supplierName, global::System.String status, global::System.String warehouse, global::System.String unitOfMeasure, global::System.Decimal quantityOrdered, global::System.Decimal quantityReceived, global::System.Decimal quantityRemaining, global::System.DateTime createdDate, global::System.Int32 warehouseID, global::System.Int32 expr1, global::System.Int32 statusId, global::System.Int32 subSubCategoryId, global::System.Int32 categoryID, global::System.Int32 supplierId)
        {
            // The factory takes exactly the sixteen key properties, in declaration order. Code,
            // TransactionCode, UnitPrice, Value, SubCategoryId, ProjectID, ProjectManagerId and
            // OldCode stay null. Passing null for any of the five string parameters makes its
            // setter throw.
            vwPurchaseOrderLine vwPurchaseOrderLine = new vwPurchaseOrderLine();
            vwPurchaseOrderLine.Id = id;
            vwPurchaseOrderLine.Name = name;
            vwPurchaseOrderLine.SupplierName = supplierName;
            vwPurchaseOrderLine.Status = status;
            vwPurchaseOrderLine.Warehouse = warehouse;
            vwPurchaseOrderLine.UnitOfMeasure = unitOfMeasure;
            vwPurchaseOrderLine.QuantityOrdered = quantityOrdered;
            vwPurchaseOrderLine.QuantityReceived = quantityReceived;
            vwPurchaseOrderLine.QuantityRemaining = quantityRemaining;
            vwPurchaseOrderLine.CreatedDate = createdDate;
            vwPurchaseOrderLine.WarehouseID = warehouseID;
            vwPurchaseOrderLine.Expr1 = expr1;
            vwPurchaseOrderLine.StatusId = statusId;
            vwPurchaseOrderLine.SubSubCategoryId = subSubCategoryId;
            vwPurchaseOrderLine.CategoryID = categoryID;
            vwPurchaseOrderLine.SupplierId = supplierId;
            return vwPurchaseOrderLine;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Id is only one part of the composite key. Because key members of a tracked
                // entity outside the Added state cannot change, any of the sixteen key setters can
                // reject an update once a context tracks the row.
                this.ReportPropertyChanging("Id");
                _Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        private global::System.Int32 _Id;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // Passing false to SetValidValue makes a null Name throw a ConstraintException
                // instead of being stored. The other string key members (SupplierName, Status,
                // Warehouse, UnitOfMeasure) follow the same rule.
                _Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember]
        public global::System.String Code
        {
            get
            {
                return _Code;
            }
            set
            {
                this.ReportPropertyChanging("Code");
                // Code is not part of the key and is stored through the nullable overload, so null
                // is accepted and kept as is.
                _Code = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Code");
            }
        }
        private global::System.String _Code;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember]
        public global::System.String TransactionCode
        {
            get
            {
                return _TransactionCode;
            }
            set
            {
                this.ReportPropertyChanging("TransactionCode");
                // Nullable like Code. Since it is outside the key, rows that differ only here
                // would collapse into one tracked object in a context.
                _TransactionCode = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("TransactionCode");
            }
        }
        private global::System.String _TransactionCode;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember]
        public global::System.String SupplierName
        {
            get
            {
                return _SupplierName;
            }
            set
            {
                this.ReportPropertyChanging("SupplierName");
                // A key string, so it must be non-null. SupplierId carries the matching identifier
                // as a separate key column.
                _SupplierName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("SupplierName");
            }
        }
        private global::System.String _SupplierName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember]
        public global::System.String Status
        {
            get
            {
                return _Status;
            }
            set
            {
                this.ReportPropertyChanging("Status");
                // Holds the status text from the view, while StatusId holds its number. The
                // Metadata class attaches a localized caption and value display to a member named
                // Status.
                _Status = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Status");
            }
        }
        private global::System.String _Status;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember]
        public Nullable<global::System.Decimal> UnitPrice
        {
            get
            {
                return _UnitPrice;
            }
            set
            {
                this.ReportPropertyChanging("UnitPrice");
                // Nullable price. A null UnitPrice is stored as null and is never replaced with 0
                // here.
                _UnitPrice = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UnitPrice");
            }
        }
        private Nullable<global::System.Decimal> _UnitPrice;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember]
        public global::System.String Warehouse
        {
            get
            {
                return _Warehouse;
            }
            set
            {
                this.ReportPropertyChanging("Warehouse");
                // Warehouse name as a non-null key string, paired with WarehouseID. Both are
                // stored unchanged from the view.
                _Warehouse = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Warehouse");
            }
        }
        private global::System.String _Warehouse;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember]
        public global::System.String UnitOfMeasure
        {
            get
            {
                return _UnitOfMeasure;
            }
            set
            {
                this.ReportPropertyChanging("UnitOfMeasure");
                // Must be non-null like the other key strings. It is stored as text, not as an
                // identifier.
                _UnitOfMeasure = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("UnitOfMeasure");
            }
        }
        private global::System.String _UnitOfMeasure;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember]
        public global::System.Decimal QuantityOrdered
        {
            get
            {
                return _QuantityOrdered;
            }
            set
            {
                this.ReportPropertyChanging("QuantityOrdered");
                // Non-nullable decimal and a key member, so every row carries a value, defaulting
                // to 0 when the property is never set.
                _QuantityOrdered = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("QuantityOrdered");
            }
        }
        private global::System.Decimal _QuantityOrdered;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember]
        public Nullable<global::System.Decimal> Value
        {
            get
            {
                return _Value;
            }
            set
            {
                this.ReportPropertyChanging("Value");
                // Inside the setter, value is the contextual keyword for the incoming argument,
                // not this property, so the call stores the new value instead of reading the old
                // one. A null is kept as null.
                _Value = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Value");
            }
        }
        private Nullable<global::System.Decimal> _Value;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember]
        public global::System.Decimal QuantityReceived
        {
            get
            {
                return _QuantityReceived;
            }
            set
            {
                this.ReportPropertyChanging("QuantityReceived");
                // Decimal key member, stored exactly as supplied by the view or the factory.
                _QuantityReceived = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("QuantityReceived");
            }
        }
        private global::System.Decimal _QuantityReceived;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember]
        public global::System.Decimal QuantityRemaining
        {
            get
            {
                return _QuantityRemaining;
            }
            set
            {
                this.ReportPropertyChanging("QuantityRemaining");
                // Stored as given, not computed. With QuantityOrdered 10 and QuantityReceived 4,
                // QuantityRemaining is whatever the view or the caller passed, and this class
                // never checks it against 6.
                _QuantityRemaining = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("QuantityRemaining");
            }
        }
        private global::System.Decimal _QuantityRemaining;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember]
        public global::System.DateTime CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                this.ReportPropertyChanging("CreatedDate");
                // Non-nullable and part of the key. If never set it holds DateTime.MinValue, and
                // SetValidValue leaves its Kind unchanged.
                _CreatedDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatedDate");
            }
        }
        private global::System.DateTime _CreatedDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember]
        public global::System.Int32 WarehouseID
        {
            get
            {
                return _WarehouseID;
            }
            set
            {
                this.ReportPropertyChanging("WarehouseID");
                // Integer counterpart of Warehouse. It is 0 until assigned.
                _WarehouseID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("WarehouseID");
            }
        }
        private global::System.Int32 _WarehouseID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember]
        public global::System.Int32 Expr1
        {
            get
            {
                return _Expr1;
            }
            set
            {
                this.ReportPropertyChanging("Expr1");
                // Integer key column kept under the name Expr1, stored without any conversion.
                _Expr1 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Expr1");
            }
        }
        private global::System.Int32 _Expr1;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember]
        public global::System.Int32 StatusId
        {
            get
            {
                return _StatusId;
            }
            set
            {
                this.ReportPropertyChanging("StatusId");
                // Numeric status, separate from the Status text. The two are not synchronized by
                // this class.
                _StatusId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("StatusId");
            }
        }
        private global::System.Int32 _StatusId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember]
        public global::System.Int32 SubSubCategoryId
        {
            get
            {
                return _SubSubCategoryId;
            }
            set
            {
                this.ReportPropertyChanging("SubSubCategoryId");
                // Key member that is always present, unlike SubCategoryId, which may be null.
                _SubSubCategoryId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SubSubCategoryId");
            }
        }
        private global::System.Int32 _SubSubCategoryId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember]
        public Nullable<global::System.Int32> SubCategoryId
        {
            get
            {
                return _SubCategoryId;
            }
            set
            {
                this.ReportPropertyChanging("SubCategoryId");
                // Nullable and outside the key, so a row can have a SubSubCategoryId and a
                // CategoryID but no SubCategoryId.
                _SubCategoryId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SubCategoryId");
            }
        }
        private Nullable<global::System.Int32> _SubCategoryId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember]
        public global::System.Int32 CategoryID
        {
            get
            {
                return _CategoryID;
            }
            set
            {
                this.ReportPropertyChanging("CategoryID");
                // Non-nullable key integer, 0 until set.
                _CategoryID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CategoryID");
            }
        }
        private global::System.Int32 _CategoryID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember]
        public Nullable<global::System.Int32> ProjectID
        {
            get
            {
                return _ProjectID;
            }
            set
            {
                this.ReportPropertyChanging("ProjectID");
                // Nullable. Null means the row carries no project, and it does not take part in
                // the key.
                _ProjectID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ProjectID");
            }
        }
        private Nullable<global::System.Int32> _ProjectID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember]
        public global::System.Int32 SupplierId
        {
            get
            {
                return _SupplierId;
            }
            set
            {
                this.ReportPropertyChanging("SupplierId");
                // The last of the sixteen key members set by the factory, stored as supplied.
                _SupplierId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SupplierId");
            }
        }
        private global::System.Int32 _SupplierId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember]
        public Nullable<global::System.Guid> ProjectManagerId
        {
            get
            {
                return _ProjectManagerId;
            }
            set
            {
                this.ReportPropertyChanging("ProjectManagerId");
                // A nullable Guid. Null stays null, and no empty Guid is put in its place.
                _ProjectManagerId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ProjectManagerId");
            }
        }
        private Nullable<global::System.Guid> _ProjectManagerId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember]
        public global::System.String OldCode
        {
            get
            {
                return _OldCode;
            }
            set
            {
                this.ReportPropertyChanging("OldCode");
                // Nullable string outside the key, kept next to Code without any link between the
                // two.
                _OldCode = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("OldCode");
            }
        }
        private global::System.String _OldCode;

        #endregion

        #region Meta Data
    
        /// <summary>
        /// Metadata only decorates Status. LocalizedDisplayName takes its caption from the
        /// PurchaseOrderStatus entry of GlobalResource.SupplierReport, and LocalizedDisplayValue
        /// ties the shown value to GlobalResource.StatusResource. The property's declared type here
        /// is not used for storage, which stays on the entity's own Status.
        /// </summary>
        public class Metadata
        {
            [DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.SupplierReport), "PurchaseOrderStatus")]
            [DynamicDataHelpers.LocalizedDisplayValue(typeof(GlobalResource.StatusResource))]
            public int Status { get; set; }
        }

        #endregion
    }
}
