/*
 * Defines the Entity Framework entity for a destination, which is owned by a company, linked to a
 * city, and has projects, equipment and user links hanging off it. Besides its mapped properties,
 * it implements three contracts: a delete check that refuses while any project points at it, a
 * name-uniqueness check within the owning company, and code generation guarded by a process-wide
 * mutex. Code generation expects the call order Lock, then GenerateCode, then ReleaseLock, all on
 * one thread. Each check opens its own InventoryEntities context and queries the store, so it sees
 * saved data, not pending changes in the caller's context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using DynamicDataHelpers;
using Elmah;
using GlobalResource;
using System.Threading;

namespace Inventory.DAL
{
    /// <summary>
    /// Unlike Area, destinations are scaffolded, shown by Name, and listed in the organizational
    /// group at position 5.
    /// </summary>
    [ScaffoldTable(true)]
    [DisplayColumn("Name", "Name")]
    [LocalizedDisplayName(typeof(GlobalResource.Destination), "DefineTitle")]
    [DisplayOrder(DisplayOrderGroup.Organizational, 5)]
    [MetadataType(typeof(Destination.Metadata))]
    [EdmEntityType(NamespaceName = "Inventory.DAL", Name = "Destination")]
    [DataContract(IsReference = true)]
    [Serializable]
    public class Destination : EntityObject, IDeletable, ICodeGenerator, IUniqueValidation
    {
        #region Instance Methods
        /// <summary>
        /// Counts the projects whose destination key equals this ID in a fresh context, and zero
        /// means the destination can be deleted. Example: two projects referencing destination 7
        /// give a count of 2 and a false result.
        /// </summary>
        public bool IsValidForDelete()
        {
            InventoryEntities _context = new InventoryEntities();
            if (0 == _context.Project.Where(entity => entity.Destination.ID == this.ID).Count()) return true;
            return false;
        }

        public List<ErrorMessage> CheckUniqueness()
        {
            #region Validation
            List<ErrorMessage> lstMessage = new List<ErrorMessage>();
            InventoryEntities _context = new InventoryEntities();
            // Takes the company key from the reference's entity key rather than loading Company,
            // so it works when only the key is set. The reference must carry an entity key, or
            // this line throws.
            int companyID = (int)CompanyReference.EntityKey.EntityKeyValues.FirstOrDefault().Value;
            // Finds any destination of the same company with the same name. Example: editing
            // destination 4 named X finds itself and adds nothing, while a new entity with ID 0
            // named X, where 4 already exists, gets one message.
            Destination _destination
                = _context.Destination.Where(des => des.Company.ID == companyID)
                                    .Where(des => des.Name == this.Name).FirstOrDefault();
            if (_destination != null && _destination.ID != this.ID)
            {
                lstMessage.Add(new ErrorMessage(GlobalResource.SystemMessages.DestinationCodeIsDublicate));
            }
            #endregion
            return lstMessage;
        }

        #region mutex
        /// <summary>
        /// The mutex is static and unnamed, so one lock is shared by all Destination instances in
        /// this process only; other processes are not blocked.
        /// </summary>
        static Mutex mutex = new Mutex();

        /// <summary>
        /// Blocks until the mutex is free. Mutex is thread-affine, so ReleaseLock must run on the
        /// same thread.
        /// </summary>
        public void Lock()
        {
            mutex.WaitOne();
        }

        /// <summary>
        /// Reads every destination code across all companies, drops null and empty ones, and sets
        /// this Code to the numeric maximum plus one. Example: codes 3, 10 and an empty one give
        /// 11, because parsing puts 10 above 9 where string order would not. With no codes the
        /// result is 1. A code that is not an integer makes int.Parse throw.
        /// </summary>
        public void GenerateCode()
        {
            InventoryEntities _context = new InventoryEntities();
            // The first ToArray pulls the codes from the database, so the emptiness filter runs in
            // memory.
            string[] array = _context.Destination.Select(Des => Des.Code).ToArray().Where(c => !string.IsNullOrEmpty(c)).ToArray();
            int maximum = 0;
            if (array.Count() > 0) 
                maximum = array.Max(i => int.Parse(i));
            this.Code = (maximum + 1).ToString();
        }

        /// <summary>
        /// Must follow a matching Lock on the same thread; releasing a mutex that this thread does
        /// not hold throws ApplicationException.
        /// </summary>
        public void ReleaseLock()
        {
            mutex.ReleaseMutex();
        }
        /// <summary>
        /// The text form is the name alone, and it is null when Name is unset.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }

        #endregion

        #endregion
        #region Factory Method

        /// <summary>
        /// Create a new Destination object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static Destination CreateDestination(int id, global::System.String name)
        {
            Destination destination = new Destination();
            destination.ID = id;
            destination.Name = name;
            return destination;
        }
        #endregion

        #region Primitive Properties

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
            }
        }
        private int _ID;

        [EdmScalarProperty]
        [DataMember]
        public string Code
        {
            get
            {
                return _Code;
            }
            set
            {
                ReportPropertyChanging("Code");
                // True allows null, so Code stays empty until GenerateCode or a caller fills it.
                _Code = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Code");
            }
        }
        private string _Code;

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // False rejects null, matching the Required rule in Metadata.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private string _Name;

        #endregion

        #region Navigation Properties

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_Destination_City", "City")]
        public City City
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<City>("Inventory.DAL.FK_Destination_City", "City").Value;
            }
            // Assigning null here clears the link to the city, unlike the reference and collection
            // setters below, which ignore null.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<City>("Inventory.DAL.FK_Destination_City", "City").Value = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        [DataMember]
        public EntityReference<City> CityReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<City>("Inventory.DAL.FK_Destination_City", "City");
            }
            // A null EntityReference is ignored; a non-null one is attached as this end of the
            // city relationship.
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<City>("Inventory.DAL.FK_Destination_City", "City", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_Destination_Company", "Company")]
        public Company Company
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Company>("Inventory.DAL.FK_Destination_Company", "Company").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Company>("Inventory.DAL.FK_Destination_Company", "Company").Value = value;
            }
        }

        /// <summary>
        /// CheckUniqueness reads the company key from this reference, so the reference must be set
        /// before that check runs.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DataMember]
        public EntityReference<Company> CompanyReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Company>("Inventory.DAL.FK_Destination_Company", "Company");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Company>("Inventory.DAL.FK_Destination_Company", "Company", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_DestinationUsers_Destination", "DestinationUsers")]
        public EntityCollection<DestinationUsers> DestinationUsers
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DestinationUsers>("Inventory.DAL.FK_DestinationUsers_Destination", "DestinationUsers");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DestinationUsers>("Inventory.DAL.FK_DestinationUsers_Destination", "DestinationUsers", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_Project_Destination", "Project")]
        public EntityCollection<Project> Project
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Project>("Inventory.DAL.FK_Project_Destination", "Project");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Project>("Inventory.DAL.FK_Project_Destination", "Project", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_Equipment_Destination", "Equipment")]
        public EntityCollection<Equipment> Equipment
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Equipment>("Inventory.DAL.FK_Equipment_Destination", "Equipment");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Equipment>("Inventory.DAL.FK_Equipment_Destination", "Equipment", value);
                }
            }
        }

        #endregion

        #region Meta Data Class

        public class Metadata
        {
            [Required(ErrorMessageResourceType = typeof(GlobalResource.InventoryResources), ErrorMessageResourceName = "Required")]
            [LocalizedDisplayName(typeof(GlobalResource.Destination), "Name")]
            public object Name { get; set; }

            /// <summary>
            /// Shown read-only because the code is assigned by GenerateCode rather than typed in.
            /// </summary>
            [LocalizedDisplayName(typeof(GlobalResource.Destination), "Code")]
            [UIHint("ReadOnly")]
            [System.ComponentModel.ReadOnly(true)]
            public object Code { get; set; }

            [Required(ErrorMessageResourceType = typeof(GlobalResource.InventoryResources), ErrorMessageResourceName = "Required")]
            [LocalizedDisplayName(typeof(GlobalResource.Destination), "Company")]
            public object Company { get; set; }

            [LocalizedDisplayName(typeof(GlobalResource.Destination), "City")]
            public object City { get; set; }

            /// <summary>
            /// Key, projects and user links are hidden from scaffolded pages.
            /// </summary>
            [ScaffoldColumn(false)]
            public object ID { get; set; }

            [ScaffoldColumn(false)]
            public object Project { get; set; }

            [ScaffoldColumn(false)]
            public object DestinationUsers { get; set; }

        }
        #endregion
    }
}
