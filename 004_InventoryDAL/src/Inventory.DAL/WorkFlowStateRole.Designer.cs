#pragma warning disable 1591

namespace Inventory.DAL
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="WorkFlowStateRole")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class WorkFlowStateRole : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new WorkFlowStateRole object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static WorkFlowStateRole CreateWorkFlowStateRole(global::System.Int32 id)
        {
            WorkFlowStateRole workFlowStateRole = new WorkFlowStateRole();
            workFlowStateRole.ID = id;
            return workFlowStateRole;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                this.ReportPropertyChanging("ID");
                _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ID");
            }
        }
        private global::System.Int32 _ID;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_WorkFlowStateRole_aspnet_Roles", "aspnet_Roles")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Inventory.DAL.aspnet_Roles aspnet_Roles
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Inventory.DAL.aspnet_Roles>("Inventory.DAL.FK_WorkFlowStateRole_aspnet_Roles", "aspnet_Roles").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Inventory.DAL.aspnet_Roles>("Inventory.DAL.FK_WorkFlowStateRole_aspnet_Roles", "aspnet_Roles").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Inventory.DAL.aspnet_Roles> aspnet_RolesReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Inventory.DAL.aspnet_Roles>("Inventory.DAL.FK_WorkFlowStateRole_aspnet_Roles", "aspnet_Roles");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Inventory.DAL.aspnet_Roles>("Inventory.DAL.FK_WorkFlowStateRole_aspnet_Roles", "aspnet_Roles", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_WorkFlowStateRole_WorkFlowState", "WorkFlowState")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Inventory.DAL.WorkFlowState WorkFlowState
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Inventory.DAL.WorkFlowState>("Inventory.DAL.FK_WorkFlowStateRole_WorkFlowState", "WorkFlowState").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Inventory.DAL.WorkFlowState>("Inventory.DAL.FK_WorkFlowStateRole_WorkFlowState", "WorkFlowState").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Inventory.DAL.WorkFlowState> WorkFlowStateReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Inventory.DAL.WorkFlowState>("Inventory.DAL.FK_WorkFlowStateRole_WorkFlowState", "WorkFlowState");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Inventory.DAL.WorkFlowState>("Inventory.DAL.FK_WorkFlowStateRole_WorkFlowState", "WorkFlowState", value);
                }
            }
        }

        #endregion
    }
}
