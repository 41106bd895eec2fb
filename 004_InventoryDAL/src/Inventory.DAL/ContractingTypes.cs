/*
 * Maps a contracting-type entity with an integer key and two nullable strings onto an Entity
 * Framework EntityObject. Each setter wraps its write in ReportPropertyChanging and
 * ReportPropertyChanged so the change tracker of the owning context records the edit.
 * StructuralObject.SetValidValue checks each value on the way in. DataContract with
 * IsReference=true lets serializers keep shared references intact rather than duplicating them.
 */
#pragma warning disable 1591   // Disabling warnings for missed XML comments.

using System.Data.Objects.DataClasses;

namespace Inventory.DAL
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="ContractingTypes")]
    public class ContractingTypes : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ContractingTypes object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static ContractingTypes CreateContractingTypes(int id)
        {
            // Sets only the key; Code and Name stay null until assigned, which their nullable
            // setters allow.
            return new ContractingTypes() { ID = id };
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The changing notice must come before the field write and the changed notice
                // after it; for this key property the framework refuses the change once a context
                // tracks the entity.
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
            }
        }
        /// <summary>
        /// Zero by default, so an object made with the plain constructor has key 0 until ID is set.
        /// </summary>
        private int _ID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public string Code
        {
            get
            {
                return _Code;
            }
            set
            {
                ReportPropertyChanging("Code");
                // The true argument marks the string as nullable, so null is stored rather than
                // rejected.
                _Code = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Code");
            }
        }
        private string _Code;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }
        private string _Name;

        #endregion
    }

    #endregion
    

}
