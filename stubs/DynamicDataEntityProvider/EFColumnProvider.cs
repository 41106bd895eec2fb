// Stand-in for the Dynamic Data model provider for an EF4 ObjectContext that Mono lacks (.NET's System.Web.DynamicData
// EF provider): a column, i.e. a scalar or navigation property of the entity type, with the attributes of the property
// and of its [MetadataType] class.
using System.ComponentModel;
using System.Data.Metadata.Edm;
using System.Web.DynamicData.ModelProviders;

namespace DynamicDataEntityProvider
{
    public class EFColumnProvider : ColumnProvider
    {
        private const string StoreGeneratedPattern = "http://schemas.microsoft.com/ado/2009/02/edm/annotation:StoreGeneratedPattern";

        public EFColumnProvider(EFTableProvider table, EdmMember member, bool isPrimaryKey)
            : base(table)
        {
            EdmMember = member;
            Name = member.Name;
            IsPrimaryKey = isPrimaryKey;
            EntityTypeProperty = table.EntityType.GetProperty(member.Name);
            ColumnType = EntityTypeProperty.PropertyType;

            EdmProperty property = member as EdmProperty;
            if (property != null)
            {
                Nullable = property.Nullable;

                Facet maxLength;
                if (member.TypeUsage.Facets.TryGetValue("MaxLength", false, out maxLength) && maxLength.Value is int)
                {
                    MaxLength = (int)maxLength.Value;
                }

                MetadataProperty generated;
                if (member.MetadataProperties.TryGetValue(StoreGeneratedPattern, false, out generated))
                {
                    IsGenerated = (string)generated.Value == "Identity" || (string)generated.Value == "Computed";
                }
            }
            else
            {
                Nullable = ((NavigationProperty)member).ToEndMember.RelationshipMultiplicity != RelationshipMultiplicity.One;
            }
        }

        public EdmMember EdmMember { get; private set; }

        public override AttributeCollection Attributes
        {
            get
            {
                PropertyDescriptor descriptor = ((EFTableProvider)Table).EntityTypeDescriptor.GetProperties().Find(Name, false);
                return descriptor != null ? descriptor.Attributes : AttributeCollection.Empty;
            }
        }

        internal void AddAssociation()
        {
            NavigationProperty navigation = EdmMember as NavigationProperty;
            if (navigation != null)
            {
                Association = new EFAssociationProvider(this, navigation);
            }
        }
    }
}
