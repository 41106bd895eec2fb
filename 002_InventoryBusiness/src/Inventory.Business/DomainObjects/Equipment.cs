/*
 * Equipment record plus a set of optional search criteria. Equipment keeps IDs for warehouse,
 * supplier, type, company and destination next to display names and an EquipmentType object, and
 * nothing here keeps the names or the object in step with the IDs. EquipmentFilterationOptions
 * gathers nullable criteria as public fields, and the code that reads them decides what a missing
 * value means.
 */
using System;
using Inventory.Business.Services;

namespace Inventory.Business.DomainObjects{
    public class Equipment
    {
        #region Generated Code

        #region Private Data

        private int iD;
        private string name;
        private string code;
        private int warehouseID;
        private int supplierID;
        private int equipmentTypeID;
        private string motorNumber;
        private string chassisNumber;
        private string tableauNumber;
        private string comments;
        private string ownerName;
        /// <summary>
        /// OwnerName, DestinationName and CompanyName are plain strings stored beside the IDs they
        /// describe; changing DestinationID or CompanyID does not refresh the matching name.
        /// </summary>
        private string destinationName;
        private string companyName;
        /// <summary>
        /// equipmentType can differ from equipmentTypeID: setting either property leaves the other
        /// unchanged, so code that changes the type should update both.
        /// </summary>
        private EquipmentType equipmentType;
        private int companyID;
        private int destinationID;
        #endregion
        #region Constructors
        /// <summary>
        /// Leaves every int ID at 0 and every string and the EquipmentType null.
        /// </summary>
        public Equipment() { }
        /// <summary>
        /// Parameter order matters: sixteen arguments, many of them int or string, so swapping two
        /// of the same type, such as warehouseID and supplierID, still compiles and stores wrong
        /// values. companyID and destinationID come last, after the EquipmentType object.
        /// </summary>
        public Equipment(
         int iD
        , string name
        , string code
        , int warehouseID
        , int supplierID
        , int equipmentTypeID
        , string motorNumber
        , string chassisNumber
        , string tableauNumber
        , string comments
        , string ownerName
        , string destinationName
        , string companyName
        , EquipmentType equipmentType
        , int companyID
        , int destinationID

        )
        {
            this.iD = iD;
            this.name = name;
            this.code = code;
            this.warehouseID = warehouseID;
            this.supplierID = supplierID;
            this.equipmentTypeID = equipmentTypeID;
            this.motorNumber = motorNumber;
            this.chassisNumber = chassisNumber;
            this.tableauNumber = tableauNumber;
            this.comments = comments;
            this.ownerName = ownerName;
            this.destinationName = destinationName;
            this.companyName = companyName;
            this.equipmentType = equipmentType;
            this.companyID = companyID;
            this.destinationID = destinationID;
        }
        #endregion

        #region Properties

        public virtual int ID
        {
            get { return iD; }
            set { iD = value; }
        }

        public virtual int DestinationID
        {
            get { return destinationID; }
            set { destinationID = value; }
        }

        public virtual int CompanyID
        {
            get { return companyID; }
            set { companyID = value; }
        }
        
        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }
        
        public virtual string Code
        {
            get { return code; }
            set { code = value; }
        }
        
        public virtual int WarehouseID
        {
            get { return warehouseID; }
            set { warehouseID = value; }
        }
        
        public virtual int SupplierID
        {
            get { return supplierID; }
            set { supplierID = value; }
        }
        
        public virtual int EquipmentTypeID
        {
            get { return equipmentTypeID; }
            set { equipmentTypeID = value; }
        }
        
        public virtual string MotorNumber
        {
            get { return motorNumber; }
            set { motorNumber = value; }
        }
        
        public virtual string ChassisNumber
        {
            get { return chassisNumber; }
            set { chassisNumber = value; }
        }
        
        public virtual string TableauNumber
        {
            get { return tableauNumber; }
            set { tableauNumber = value; }
        }
        
        public virtual string Comments
        {
            get { return comments; }
            set { comments = value; }
        }
        
        public virtual string OwnerName
        {
            get { return ownerName; }
            set { ownerName = value; }
        }
        
        public virtual string DestinationName
        {
            get { return destinationName; }
            set { destinationName = value; }
        }
        
        public virtual string CompanyName
        {
            get { return companyName; }
            set { companyName = value; }
        }
        
        public virtual EquipmentType EquipmentType
        {
            get { return equipmentType; }
            set { equipmentType = value; }
        }
        #endregion
        #endregion
    }

    #region FilterationOptions
    public class EquipmentFilterationOptions
    {
        /// <summary>
        /// Name and Code are plain strings; null and empty are different values, and the reader
        /// decides how each is treated.
        /// </summary>
        public string Name;
        public string Code;

        /// <summary>
        /// Nullable so each criterion can be left without a value, unlike the IDs on Equipment,
        /// where 0 is the unset default.
        /// </summary>
        public int? WarehouseID;
        public int? SupplierID;
        public int? EquipmentTypeID ;
        /// <summary>
        /// EquipmentClassificationID has no matching member on Equipment, so it cannot be compared
        /// against an Equipment instance directly.
        /// </summary>
        public int? EquipmentClassificationID; 
        public int? DestinationID; 
        public int? CompanyID;
        /// <summary>
        /// UserID is a Guid rather than an int, unlike the other IDs here.
        /// </summary>
        public Guid? UserID;
    }
    #endregion
}
