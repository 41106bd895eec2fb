#pragma warning disable 1591

namespace Inventory.DAL
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="vwProjectsPRs")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class vwProjectsPRs : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new vwProjectsPRs object.
        /// </summary>
        /// <param name="projectID">Initial value of the ProjectID property.</param>
        /// <param name="pRID">Initial value of the PRID property.</param>
        /// <param name="datePlaced">Initial value of the DatePlaced property.</param>
        /// <param name="project_Name">Initial value of the Project_Name property.</param>
        /// <param name="pW_ID">Initial value of the PW_ID property.</param>
        public static vwProjectsPRs CreatevwProjectsPRs(global::System.Int32 projectID, global::System.Int32 pRID, global::System.DateTime datePlaced, global::System.String project_Name, global::System.Int32 pW_ID)
        {
            vwProjectsPRs vwProjectsPRs = new vwProjectsPRs();
            vwProjectsPRs.ProjectID = projectID;
            vwProjectsPRs.PRID = pRID;
            vwProjectsPRs.DatePlaced = datePlaced;
            vwProjectsPRs.Project_Name = project_Name;
            vwProjectsPRs.PW_ID = pW_ID;
            return vwProjectsPRs;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ProjectID
        {
            get
            {
                return _ProjectID;
            }
            set
            {
                this.ReportPropertyChanging("ProjectID");
                _ProjectID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ProjectID");
            }
        }
        private global::System.Int32 _ProjectID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 PRID
        {
            get
            {
                return _PRID;
            }
            set
            {
                this.ReportPropertyChanging("PRID");
                _PRID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PRID");
            }
        }
        private global::System.Int32 _PRID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PRNumber
        {
            get
            {
                return _PRNumber;
            }
            set
            {
                this.ReportPropertyChanging("PRNumber");
                _PRNumber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PRNumber");
            }
        }
        private global::System.String _PRNumber;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime DatePlaced
        {
            get
            {
                return _DatePlaced;
            }
            set
            {
                this.ReportPropertyChanging("DatePlaced");
                _DatePlaced = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DatePlaced");
            }
        }
        private global::System.DateTime _DatePlaced;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> StatusId
        {
            get
            {
                return _StatusId;
            }
            set
            {
                this.ReportPropertyChanging("StatusId");
                _StatusId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("StatusId");
            }
        }
        private global::System.Nullable<global::System.Int32> _StatusId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> ProjectManagerId
        {
            get
            {
                return _ProjectManagerId;
            }
            set
            {
                this.ReportPropertyChanging("ProjectManagerId");
                _ProjectManagerId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ProjectManagerId");
            }
        }
        private global::System.Nullable<global::System.Guid> _ProjectManagerId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Project_Name
        {
            get
            {
                return _Project_Name;
            }
            set
            {
                this.ReportPropertyChanging("Project_Name");
                _Project_Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Project_Name");
            }
        }
        private global::System.String _Project_Name;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 PW_ID
        {
            get
            {
                return _PW_ID;
            }
            set
            {
                this.ReportPropertyChanging("PW_ID");
                _PW_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PW_ID");
            }
        }
        private global::System.Int32 _PW_ID;

        #endregion
    }
}
