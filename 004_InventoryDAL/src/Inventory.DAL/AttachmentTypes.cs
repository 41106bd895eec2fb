/*
 * Maps an attachment-type row to an Entity Framework entity object with an integer key and an
 * optional name, and exposes the attachments that point to it through the
 * FK_Attachments_AttachmentTypes relationship. Scalar setters notify the change tracker before and
 * after each field write, and the attachment collection is fetched from the relationship manager
 * rather than kept in a field of its own.
 */
namespace Inventory.DAL
{
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="AttachmentTypes")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class AttachmentTypes : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new AttachmentTypes object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static AttachmentTypes CreateAttachmentTypes(int id)
        {
            // Only the key is set here; Name stays null, which its setter allows, so a caller
            // fills it in afterwards if needed.
            AttachmentTypes attachmentTypes = new AttachmentTypes();
            attachmentTypes.ID = id;
            return attachmentTypes;
        }

        #endregion
        #region Primitive Properties
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The changing and changed calls bracket the field write so the entity's change
                // tracker records the new key value for this property.
                this.ReportPropertyChanging("ID");
                this._ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ID");
            }
        }
        private int _ID;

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
                this.ReportPropertyChanging("Name");
                // Passing true marks Name as nullable, so null is stored rather than rejected.
                this._Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Name;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Attachments_AttachmentTypes", "Attachments")]
        public global::System.Data.Objects.DataClasses.EntityCollection<Attachments> Attachments
        {
            get
            {
                // No field backs the collection: each read asks the relationship manager for the
                // collection tied to this entity under the named relationship and end, so reads go
                // through the manager's tracked collection.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Attachments>("Inventory.DAL.FK_Attachments_AttachmentTypes", "Attachments");
            }
            set
            {
                // A null assignment is ignored and leaves the existing collection in place; only a
                // non-null collection is passed on to initialize the relationship.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Attachments>("Inventory.DAL.FK_Attachments_AttachmentTypes", "Attachments", value);
                }
            }
        }

        #endregion

    }
}
