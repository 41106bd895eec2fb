using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Inventory.DAL
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="aspnet_Users")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class aspnet_Users : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new aspnet_Users object.
        /// </summary>
        /// <param name="userId">Initial value of the UserId property.</param>
        /// <param name="userName">Initial value of the UserName property.</param>
        /// <param name="loweredUserName">Initial value of the LoweredUserName property.</param>
        /// <param name="isAnonymous">Initial value of the IsAnonymous property.</param>
        /// <param name="lastActivityDate">Initial value of the LastActivityDate property.</param>
        public static aspnet_Users Createaspnet_Users(global::System.Guid userId, global::System.String userName, global::System.String loweredUserName, global::System.Boolean isAnonymous, global::System.DateTime lastActivityDate)
        {
            aspnet_Users aspnet_users = new aspnet_Users();
            aspnet_users.UserId = userId;
            aspnet_users.UserName = userName;
            aspnet_users.LoweredUserName = loweredUserName;
            aspnet_users.IsAnonymous = isAnonymous;
            aspnet_users.LastActivityDate = lastActivityDate;
            return aspnet_users;
        }
        #endregion
            #region Primitive Properties
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Guid UserId
            {
                get
                {
                    return _UserId;
                }
                set
                {
                    OnUserIdChanging(value);
                    ReportPropertyChanging("UserId");
                    _UserId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserId");
                    OnUserIdChanged();
                }
            }
            private global::System.Guid _UserId;
            partial void OnUserIdChanging(global::System.Guid value);
            partial void OnUserIdChanged();
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.String UserName
            {
                get
                {
                    return _UserName;
                }
                set
                {
                    OnUserNameChanging(value);
                    ReportPropertyChanging("UserName");
                    _UserName = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("UserName");
                    OnUserNameChanged();
                }
            }
            private global::System.String _UserName;
            partial void OnUserNameChanging(global::System.String value);
            partial void OnUserNameChanged();
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.String LoweredUserName
            {
                get
                {
                    return _LoweredUserName;
                }
                set
                {
                    OnLoweredUserNameChanging(value);
                    ReportPropertyChanging("LoweredUserName");
                    _LoweredUserName = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("LoweredUserName");
                    OnLoweredUserNameChanged();
                }
            }
            private global::System.String _LoweredUserName;
            partial void OnLoweredUserNameChanging(global::System.String value);
            partial void OnLoweredUserNameChanged();
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute()]
            [DataMemberAttribute()]
            public global::System.String MobileAlias
            {
                get
                {
                    return _MobileAlias;
                }
                set
                {
                    OnMobileAliasChanging(value);
                    ReportPropertyChanging("MobileAlias");
                    _MobileAlias = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("MobileAlias");
                    OnMobileAliasChanged();
                }
            }
            private global::System.String _MobileAlias;
            partial void OnMobileAliasChanging(global::System.String value);
            partial void OnMobileAliasChanged();
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Boolean IsAnonymous
            {
                get
                {
                    return _IsAnonymous;
                }
                set
                {
                    OnIsAnonymousChanging(value);
                    ReportPropertyChanging("IsAnonymous");
                    _IsAnonymous = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsAnonymous");
                    OnIsAnonymousChanged();
                }
            }
            private global::System.Boolean _IsAnonymous;
            partial void OnIsAnonymousChanging(global::System.Boolean value);
            partial void OnIsAnonymousChanged();
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.DateTime LastActivityDate
            {
                get
                {
                    return _LastActivityDate;
                }
                set
                {
                    OnLastActivityDateChanging(value);
                    ReportPropertyChanging("LastActivityDate");
                    _LastActivityDate = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LastActivityDate");
                    OnLastActivityDateChanged();
                }
            }
            private global::System.DateTime _LastActivityDate;
            partial void OnLastActivityDateChanging(global::System.DateTime value);
            partial void OnLastActivityDateChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK__aspnet_Us__Appli__0539C240", "aspnet_Applications")]
        public aspnet_Applications aspnet_Applications
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Applications>("Inventory.DAL.FK__aspnet_Us__Appli__0539C240", "aspnet_Applications").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Applications>("Inventory.DAL.FK__aspnet_Us__Appli__0539C240", "aspnet_Applications").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<aspnet_Applications> aspnet_ApplicationsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Applications>("Inventory.DAL.FK__aspnet_Us__Appli__0539C240", "aspnet_Applications");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<aspnet_Applications>("Inventory.DAL.FK__aspnet_Us__Appli__0539C240", "aspnet_Applications", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK__aspnet_Me__UserI__1A34DF26", "aspnet_Membership")]
        public aspnet_Membership aspnet_Membership
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Membership>("Inventory.DAL.FK__aspnet_Me__UserI__1A34DF26", "aspnet_Membership").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Membership>("Inventory.DAL.FK__aspnet_Me__UserI__1A34DF26", "aspnet_Membership").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<aspnet_Membership> aspnet_MembershipReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Membership>("Inventory.DAL.FK__aspnet_Me__UserI__1A34DF26", "aspnet_Membership");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<aspnet_Membership>("Inventory.DAL.FK__aspnet_Me__UserI__1A34DF26", "aspnet_Membership", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK__aspnet_Pe__UserI__60C757A0", "aspnet_PersonalizationPerUser")]
        public EntityCollection<aspnet_PersonalizationPerUser> aspnet_PersonalizationPerUser
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<aspnet_PersonalizationPerUser>("Inventory.DAL.FK__aspnet_Pe__UserI__60C757A0", "aspnet_PersonalizationPerUser");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<aspnet_PersonalizationPerUser>("Inventory.DAL.FK__aspnet_Pe__UserI__60C757A0", "aspnet_PersonalizationPerUser", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK__aspnet_Pr__UserI__30242045", "aspnet_Profile")]
        public aspnet_Profile aspnet_Profile
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Profile>("Inventory.DAL.FK__aspnet_Pr__UserI__30242045", "aspnet_Profile").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Profile>("Inventory.DAL.FK__aspnet_Pr__UserI__30242045", "aspnet_Profile").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<aspnet_Profile> aspnet_ProfileReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Profile>("Inventory.DAL.FK__aspnet_Pr__UserI__30242045", "aspnet_Profile");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<aspnet_Profile>("Inventory.DAL.FK__aspnet_Pr__UserI__30242045", "aspnet_Profile", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Delegation_FromUser", "Delegation")]
        public EntityCollection<Delegation> Delegation
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Delegation>("Inventory.DAL.FK_Delegation_FromUser", "Delegation");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Delegation>("Inventory.DAL.FK_Delegation_FromUser", "Delegation", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Delegation_ToUser", "Delegation")]
        public EntityCollection<Delegation> Delegation1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Delegation>("Inventory.DAL.FK_Delegation_ToUser", "Delegation");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Delegation>("Inventory.DAL.FK_Delegation_ToUser", "Delegation", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_DestinationUsers_aspnet_Users", "DestinationUsers")]
        public EntityCollection<DestinationUsers> DestinationUsers
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DestinationUsers>("Inventory.DAL.FK_DestinationUsers_aspnet_Users", "DestinationUsers");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DestinationUsers>("Inventory.DAL.FK_DestinationUsers_aspnet_Users", "DestinationUsers", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Project_aspnet_Users", "Project")]
        public EntityCollection<Project> Project
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Project>("Inventory.DAL.FK_Project_aspnet_Users", "Project");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Project>("Inventory.DAL.FK_Project_aspnet_Users", "Project", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ProjectUsers_aspnet_Users", "ProjectUsers")]
        public EntityCollection<ProjectUsers> ProjectUsers
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProjectUsers>("Inventory.DAL.FK_ProjectUsers_aspnet_Users", "ProjectUsers");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProjectUsers>("Inventory.DAL.FK_ProjectUsers_aspnet_Users", "ProjectUsers", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PurchaseRequestHistory_aspnet_Users", "PurchaseRequestHistory")]
        public EntityCollection<PurchaseRequestHistory> PurchaseRequestHistory
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PurchaseRequestHistory>("Inventory.DAL.FK_PurchaseRequestHistory_aspnet_Users", "PurchaseRequestHistory");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PurchaseRequestHistory>("Inventory.DAL.FK_PurchaseRequestHistory_aspnet_Users", "PurchaseRequestHistory", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_WarehouseKeeper_aspnet_Users", "WarehouseUsers")]
        public EntityCollection<WarehouseUsers> WarehouseUsers
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WarehouseUsers>("Inventory.DAL.FK_WarehouseKeeper_aspnet_Users", "WarehouseUsers");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WarehouseUsers>("Inventory.DAL.FK_WarehouseKeeper_aspnet_Users", "WarehouseUsers", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_WorkFlowHistory_aspnet_Users", "WorkFlowHistory")]
        public EntityCollection<WorkFlowHistory> WorkFlowHistory
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WorkFlowHistory>("Inventory.DAL.FK_WorkFlowHistory_aspnet_Users", "WorkFlowHistory");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WorkFlowHistory>("Inventory.DAL.FK_WorkFlowHistory_aspnet_Users", "WorkFlowHistory", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "aspnet_UsersInRoles", "aspnet_Roles")]
        public EntityCollection<aspnet_Roles> aspnet_Roles
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<aspnet_Roles>("Inventory.DAL.aspnet_UsersInRoles", "aspnet_Roles");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<aspnet_Roles>("Inventory.DAL.aspnet_UsersInRoles", "aspnet_Roles", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_EquipmentDepreciationandAmortization_aspnet_Users", "EquipmentDepreciationandAmortization")]
        public EntityCollection<EquipmentDepreciationandAmortization> EquipmentDepreciationandAmortization
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EquipmentDepreciationandAmortization>("Inventory.DAL.FK_EquipmentDepreciationandAmortization_aspnet_Users", "EquipmentDepreciationandAmortization");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EquipmentDepreciationandAmortization>("Inventory.DAL.FK_EquipmentDepreciationandAmortization_aspnet_Users", "EquipmentDepreciationandAmortization", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_IndirectCost_aspnet_Users", "IndirectCost")]
        public EntityCollection<IndirectCost> IndirectCost
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<IndirectCost>("Inventory.DAL.FK_IndirectCost_aspnet_Users", "IndirectCost");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<IndirectCost>("Inventory.DAL.FK_IndirectCost_aspnet_Users", "IndirectCost", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ProjectManagerComments_aspnet_Users", "ProjectManagerComments")]
        public EntityCollection<ProjectManagerComments> ProjectManagerComments
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProjectManagerComments>("Inventory.DAL.FK_ProjectManagerComments_aspnet_Users", "ProjectManagerComments");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProjectManagerComments>("Inventory.DAL.FK_ProjectManagerComments_aspnet_Users", "ProjectManagerComments", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
    
}
