/*
 * Entity Framework entity holding one flat row that combines return-to-supplier fields with
 * supplier, purchase-order receiving, project and warehouse columns. It has no navigation
 * properties; related data appears only as plain ID, code and name columns. Ten properties are
 * marked as entity key members, so the framework identifies a row by all ten together, and the
 * factory method takes exactly those ten. Each scalar setter reports the change before and after
 * writing the field. Strings accept or reject null according to their IsNullable mapping, and
 * nullable integers pass null through unchanged.
 */
using System;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Inventory.DAL
{
    /// <summary>
    /// DataContract with IsReference keeps object identity when the same row appears more than once
    /// in a WCF object graph. Serializable allows binary serialization of the same fields.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="vwReturnToSupplier")]
    public class vwReturnToSupplier : EntityObject
    {
        public string FullCode
        {
            get
            {
                return "the 'PoReceivingFullCode' property not available no... check it";
            }
        }


        #region Factory
        /// <summary>
        /// Create a new vwReturnToSupplier object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="code">Initial value of the Code property.</param>
        /// <param name="pORecievingID">Initial value of the PORecievingID property.</param>
        /// <param name="title">Initial value of the Title property.</param>
        /// <param name="supplierID">Initial value of the SupplierID property.</param>
        /// <param name="creationDate">Initial value of the CreationDate property.</param>
        /// <param name="supplierName">Initial value of the SupplierName property.</param>
        /// <param name="poReceivingId">Initial value of the PoReceivingId property.</param>
        /// <param name="poReceivingCode">Initial value of the PoReceivingCode property.</param>
        /// <param name="poReceivingStatus">Initial value of the PoReceivingStatus property.</param>
        public static vwReturnToSupplier CreatevwReturnToSupplier(global::System.Int32 id, global::System.Int32 code, global::System.Int32 pORecievingID, global::System.String title, global::System.Int32 supplierID, global::System.DateTime creationDate, global::System.String supplierName, global::System.Int32 poReceivingId, global::System.Int32 poReceivingCode, global::System.Int32 poReceivingStatus)
        {
            // Fills the ten key properties. The nine columns outside the key are supplier code and
            // type, project ID, code and name, and warehouse code, name, ID and status ID; they
            // keep their null defaults.
            vwReturnToSupplier vwReturnToSupplier = new vwReturnToSupplier();
            vwReturnToSupplier.ID = id;
            vwReturnToSupplier.Code = code;
            vwReturnToSupplier.PORecievingID = pORecievingID;
            // Title is a non-nullable key member, so passing a null title makes this factory throw
            // inside the property setter.
            vwReturnToSupplier.Title = title;
            vwReturnToSupplier.SupplierID = supplierID;
            vwReturnToSupplier.CreationDate = creationDate;
            // SupplierName is likewise non-nullable, so a null name makes construction fail at
            // this line.
            vwReturnToSupplier.SupplierName = supplierName;
            vwReturnToSupplier.PoReceivingId = poReceivingId;
            vwReturnToSupplier.PoReceivingCode = poReceivingCode;
            vwReturnToSupplier.PoReceivingStatus = poReceivingStatus;
            return vwReturnToSupplier;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The notification comes first so the state manager can record the original value.
                // Because ID is only one of ten key members, two rows sharing ID 5 but differing
                // in Title count as different entities.
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
            }
        }
        private global::System.Int32 _ID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Int32 Code
        {
            get
            {
                return _Code;
            }
            set
            {
                ReportPropertyChanging("Code");
                // Code is a key member as well, so once the entity is attached the framework
                // refuses to change it.
                _Code = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Code");
            }
        }
        private global::System.Int32 _Code;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Int32 PORecievingID
        {
            get
            {
                return _PORecievingID;
            }
            set
            {
                ReportPropertyChanging("PORecievingID");
                // PORecievingID and PoReceivingId are separate key members with their own backing
                // fields, so setting one leaves the other unchanged.
                _PORecievingID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PORecievingID");
            }
        }
        private global::System.Int32 _PORecievingID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.String Title
        {
            get
            {
                return _Title;
            }
            set
            {
                ReportPropertyChanging("Title");
                // Passing false rejects null, matching IsNullable = false; an empty title is still
                // accepted and still counts in the key.
                _Title = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Title");
            }
        }
        private global::System.String _Title;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Int32 SupplierID
        {
            get
            {
                return _SupplierID;
            }
            set
            {
                ReportPropertyChanging("SupplierID");
                // SupplierID is an integer key member, and SetValidValue returns it unchanged
                // because an int cannot be null.
                _SupplierID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SupplierID");
            }
        }
        private global::System.Int32 _SupplierID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.DateTime CreationDate
        {
            get
            {
                return _CreationDate;
            }
            set
            {
                ReportPropertyChanging("CreationDate");
                // Being a key member, the exact stored timestamp takes part in row identity, so
                // two rows differing only by a second are distinct entities.
                _CreationDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreationDate");
            }
        }
        private global::System.DateTime _CreationDate;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.String SupplierCode
        {
            get
            {
                return _SupplierCode;
            }
            set
            {
                ReportPropertyChanging("SupplierCode");
                // Passing true permits null, so rows without a supplier code load with
                // SupplierCode set to null and no error.
                _SupplierCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SupplierCode");
            }
        }
        private global::System.String _SupplierCode;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.String SupplierName
        {
            get
            {
                return _SupplierName;
            }
            set
            {
                ReportPropertyChanging("SupplierName");
                // Unlike SupplierCode, the supplier name is required and part of the key, so false
                // is passed and null throws.
                _SupplierName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("SupplierName");
            }
        }
        private global::System.String _SupplierName;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<global::System.Int32> SupplierTypeId
        {
            get
            {
                return _SupplierTypeId;
            }
            set
            {
                ReportPropertyChanging("SupplierTypeId");
                // A nullable integer outside the key; null means the row carries no supplier type
                // and is stored as is.
                _SupplierTypeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SupplierTypeId");
            }
        }
        private Nullable<global::System.Int32> _SupplierTypeId;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Int32 PoReceivingId
        {
            get
            {
                return _PoReceivingId;
            }
            set
            {
                ReportPropertyChanging("PoReceivingId");
                // PoReceivingId is a non-nullable key member, so every row must carry a receiving
                // ID.
                _PoReceivingId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PoReceivingId");
            }
        }
        private global::System.Int32 _PoReceivingId;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Int32 PoReceivingCode
        {
            get
            {
                return _PoReceivingCode;
            }
            set
            {
                ReportPropertyChanging("PoReceivingCode");
                // The receiving code is held as an integer here, whereas the supplier, project and
                // warehouse codes in this entity are strings.
                _PoReceivingCode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PoReceivingCode");
            }
        }
        private global::System.Int32 _PoReceivingCode;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Int32 PoReceivingStatus
        {
            get
            {
                return _PoReceivingStatus;
            }
            set
            {
                ReportPropertyChanging("PoReceivingStatus");
                // The receiving status is a plain integer key member, so the same return in two
                // different receiving states appears as two entities.
                _PoReceivingStatus = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PoReceivingStatus");
            }
        }
        private global::System.Int32 _PoReceivingStatus;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<global::System.Int32> ProjectId
        {
            get
            {
                return _ProjectId;
            }
            set
            {
                ReportPropertyChanging("ProjectId");
                // Null means the row has no project value, and ProjectCode and ProjectName below
                // are likewise allowed to be null.
                _ProjectId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProjectId");
            }
        }
        private Nullable<global::System.Int32> _ProjectId;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.String ProjectCode
        {
            get
            {
                return _ProjectCode;
            }
            set
            {
                ReportPropertyChanging("ProjectCode");
                // Passing true lets a null project code through, which fits rows with no project.
                _ProjectCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ProjectCode");
            }
        }
        private global::System.String _ProjectCode;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.String ProjectName
        {
            get
            {
                return _ProjectName;
            }
            set
            {
                ReportPropertyChanging("ProjectName");
                // Passing true lets a null project name through in the same way as ProjectCode.
                _ProjectName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ProjectName");
            }
        }
        private global::System.String _ProjectName;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.String WarehouseCode
        {
            get
            {
                return _WarehouseCode;
            }
            set
            {
                ReportPropertyChanging("WarehouseCode");
                // Passing true accepts a null warehouse code; the warehouse columns all sit
                // outside the key and are all nullable.
                _WarehouseCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WarehouseCode");
            }
        }
        private global::System.String _WarehouseCode;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.String WarehouseName
        {
            get
            {
                return _WarehouseName;
            }
            set
            {
                ReportPropertyChanging("WarehouseName");
                // Passing true accepts a null warehouse name, in the same way as WarehouseCode.
                _WarehouseName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WarehouseName");
            }
        }
        private global::System.String _WarehouseName;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<global::System.Int32> WarehouseId
        {
            get
            {
                return _WarehouseId;
            }
            set
            {
                ReportPropertyChanging("WarehouseId");
                // Nullable like the other warehouse columns, so a row with no warehouse keeps
                // WarehouseId null.
                _WarehouseId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WarehouseId");
            }
        }
        private Nullable<global::System.Int32> _WarehouseId;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<global::System.Int32> WarehouseStatusID
        {
            get
            {
                return _WarehouseStatusID;
            }
            set
            {
                ReportPropertyChanging("WarehouseStatusID");
                // This is the last column outside the key; null is stored unchanged, as it is for
                // the other nullable integers.
                _WarehouseStatusID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WarehouseStatusID");
            }
        }
        private Nullable<global::System.Int32> _WarehouseStatusID;

        #endregion
    }
}
