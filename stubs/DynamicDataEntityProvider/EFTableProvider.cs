// Stand-in for the Dynamic Data model provider for an EF4 ObjectContext that Mono lacks (.NET's System.Web.DynamicData
// EF provider): a table, i.e. an entity set with its entity class, its columns and its query.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Metadata.Edm;
using System.Data.Objects;
using System.Linq;
using System.Reflection;
using System.Web.DynamicData.ModelProviders;

namespace DynamicDataEntityProvider
{
    public class EFTableProvider : TableProvider
    {
        private readonly ReadOnlyCollection<ColumnProvider> columns;
        private ICustomTypeDescriptor typeDescriptor;

        public EFTableProvider(EFDataModelProvider dataModel, EntitySet entitySet, Type entityType)
            : base(dataModel)
        {
            EntitySet = entitySet;
            Name = entitySet.Name;
            EntityType = entityType;

            EntityType edmType = entitySet.ElementType;
            var scalars = edmType.Properties.Select(p => new EFColumnProvider(this, p, edmType.KeyMembers.Contains(p)));
            var navigations = edmType.NavigationProperties.Select(p => new EFColumnProvider(this, p, false));
            columns = new ReadOnlyCollection<ColumnProvider>(scalars.Concat(navigations).ToArray<ColumnProvider>());
        }

        public EntitySet EntitySet { get; private set; }

        public override ReadOnlyCollection<ColumnProvider> Columns
        {
            get { return columns; }
        }

        // The ObjectQuery of the entity set, as the context's own property gives it
        public override IQueryable GetQuery(object context)
        {
            MethodInfo createQuery = typeof(ObjectContext).GetMethod("CreateQuery").MakeGenericMethod(EntityType);
            return (IQueryable)createQuery.Invoke(context, new object[] { "[" + EntitySet.Name + "]", new ObjectParameter[0] });
        }

        // The entity class's type descriptor, with the attributes of its [MetadataType] class
        internal ICustomTypeDescriptor EntityTypeDescriptor
        {
            get
            {
                if (typeDescriptor == null)
                {
                    typeDescriptor = new AssociatedMetadataTypeTypeDescriptionProvider(EntityType).GetTypeDescriptor(EntityType);
                }
                return typeDescriptor;
            }
        }

        internal void AddAssociations()
        {
            foreach (EFColumnProvider column in columns)
            {
                column.AddAssociation();
            }
        }
    }
}
