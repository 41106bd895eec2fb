/*
 * Holds the fields of a material record behind plain virtual properties, with no validation and no
 * derived values. The type is marked serializable.
 */
using System;

namespace Inventory.Business.DomainObjects
{
    /// <summary>
    /// Serializable covers every field, including uom, so the UOM type must also be serializable
    /// for binary serialization to succeed.
    /// </summary>
    [Serializable]
    public class Material
    {
        private int iD;
        private string code;
        private string name;
        /// <summary>
        /// uomID and uom are stored separately, and setting one never updates the other, so callers
        /// must keep them consistent.
        /// </summary>
        private int uomID;
        /// <summary>
        /// Height, width and length are kept as strings and are never parsed here.
        /// </summary>
        private string height;
        private string width;
        private string length;
        private int subCategoryID;
        private string comment;
        private bool isOnsite;
        private bool hasExpirationDate;
        private bool inspection;
        /// <summary>
        /// oldCode is only stored and returned, and nothing here links it to code.
        /// </summary>
        private string oldCode;
        private UOM uom;

        /// <summary>
        /// The empty constructor leaves the strings and uom null, the numbers zero and the flags
        /// false.
        /// </summary>
        public Material()
        {
        }
        /// <summary>
        /// Inspection is declared before the constructors but works like the other properties.
        /// Every property is virtual, so a subclass can override it.
        /// </summary>
        public virtual bool Inspection
        {
            get
            {
                return this.inspection;
            }
            set
            {
                this.inspection = value;
            }
        }
        /// <summary>
        /// Assigns each argument to its field with no checks, so null strings and a null uom are
        /// kept as given.
        /// </summary>
        public Material( int iD, string code, string name, int uomID, string height, string width, string length, int subCategoryID, string comment, bool isOnsite, bool hasExpirationDate, bool inspection, string oldCode, UOM uom)
        {
            this.iD = iD;
            this.code = code;
            this.name = name;
            this.uomID = uomID;
            this.height = height;
            this.width = width;
            this.length = length;
            this.subCategoryID = subCategoryID;
            this.comment = comment;
            this.isOnsite = isOnsite;
            this.hasExpirationDate = hasExpirationDate;
            this.inspection = inspection;
            this.oldCode = oldCode;
            this.uom = uom;
        }



        #region Properties

        /// <summary>
        /// ID has a plain setter, and nothing here assigns or checks it.
        /// </summary>
        public virtual int ID
        {
            get
            {
                return this.iD;
            }
            set
            {
                this.iD = value;
            }
        }

        public virtual string Code
        {
            get
            {
                return this.code;
            }
            set
            {
                this.code = value;
            }
        }

        public virtual string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public virtual int UomID
        {
            get
            {
                return this.uomID;
            }
            set
            {
                this.uomID = value;
            }
        }

        public virtual string Height
        {
            get
            {
                return this.height;
            }
            set
            {
                this.height = value;
            }
        }

        public virtual string Width
        {
            get
            {
                return this.width;
            }
            set
            {
                this.width = value;
            }
        }

        public virtual string Length
        {
            get
            {
                return this.length;
            }
            set
            {
                this.length = value;
            }
        }

        public virtual int SubCategoryID
        {
            get
            {
                return this.subCategoryID;
            }
            set
            {
                this.subCategoryID = value;
            }
        }

        public virtual string Comment
        {
            get
            {
                return this.comment;
            }
            set
            {
                this.comment = value;
            }
        }

        /// <summary>
        /// The getter returns the stored UOM object itself, so changes made through it reach this
        /// material's uom.
        /// </summary>
        public virtual UOM UOM
        {
            get
            {
                return this.uom;
            }
            set
            {
                this.uom = value;
            }
        }

        /// <summary>
        /// IsOnsite, HasExpirationDate and Inspection are plain flags and have no effect on the
        /// other fields.
        /// </summary>
        public virtual bool IsOnsite
        {
            get
            {
                return this.isOnsite;
            }
            set
            {
                this.isOnsite = value;
            }
        }

        public virtual bool HasExpirationDate
        {
            get
            {
                return this.hasExpirationDate;
            }
            set
            {
                this.hasExpirationDate = value;
            }
        }

        public virtual string OldCode
        {
            get
            {
                return this.oldCode;
            }
            set
            {
                this.oldCode = value;
            }
        }
        #endregion
    }
}
