// Stand-in for the Dynamic Data model provider for an EF4 ObjectContext that Mono lacks (.NET's System.Web.DynamicData
// EF provider): the association of a navigation column, read from the multiplicities of its relationship ends.
using System.Collections.Generic;
using System.Data.Metadata.Edm;
using System.Linq;
using System.Web.DynamicData.ModelProviders;

namespace DynamicDataEntityProvider
{
    public class EFAssociationProvider : AssociationProvider
    {
        public EFAssociationProvider(EFColumnProvider column, NavigationProperty navigation)
        {
            FromColumn = column;

            EntityType otherType = (EntityType)((RefType)navigation.ToEndMember.TypeUsage.EdmType).ElementType;
            EFTableProvider otherTable = ((EFDataModelProvider)column.Table.DataModel).FindTable(otherType);
            ToTable = otherTable;

            // the navigation property that comes back the other way, if the other entity has one
            ToColumn = otherTable.Columns.Cast<EFColumnProvider>().FirstOrDefault(c =>
                c.EdmMember is NavigationProperty && ((NavigationProperty)c.EdmMember).FromEndMember == navigation.ToEndMember);

            bool fromMany = navigation.FromEndMember.RelationshipMultiplicity == RelationshipMultiplicity.Many;
            bool toMany = navigation.ToEndMember.RelationshipMultiplicity == RelationshipMultiplicity.Many;
            Direction = toMany
                ? (fromMany ? AssociationDirection.ManyToMany : AssociationDirection.OneToMany)
                : (fromMany ? AssociationDirection.ManyToOne : AssociationDirection.OneToOne);

            if (!toMany)
            {
                // the model has no foreign key properties: the keys are named through the navigation (Country.ID)
                List<string> foreignKeyNames = otherTable.Columns.Where(c => c.IsPrimaryKey)
                    .Select(c => column.Name + "." + c.Name).ToList();
                ForeignKeyNames = foreignKeyNames.AsReadOnly();
            }
        }
    }
}
