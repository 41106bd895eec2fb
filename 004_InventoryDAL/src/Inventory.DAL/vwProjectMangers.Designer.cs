#pragma warning disable 1591

namespace Inventory.DAL
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="vwProjectMangers")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class vwProjectMangers : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new vwProjectMangers object.
        /// </summary>
        /// <param name="manger">Initial value of the Manger property.</param>
        /// <param name="userID">Initial value of the UserID property.</param>
        public static vwProjectMangers CreatevwProjectMangers(global::System.String manger, global::System.Guid userID)
        {
            vwProjectMangers vwProjectMangers = new vwProjectMangers();
            vwProjectMangers.Manger = manger;
            vwProjectMangers.UserID = userID;
            return vwProjectMangers;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Manger
        {
            get
            {
                return _Manger;
            }
            set
            {
                this.ReportPropertyChanging("Manger");
                _Manger = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Manger");
            }
        }
        private global::System.String _Manger;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                this.ReportPropertyChanging("UserID");
                _UserID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UserID");
            }
        }
        private global::System.Guid _UserID;

        #endregion
    }
}
