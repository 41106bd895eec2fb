// Stand-in for the Dynamic Data model provider for an EF4 ObjectContext that Mono lacks (.NET's System.Web.DynamicData
// EF provider): the model, one table an entity set of the context's container.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Metadata.Edm;
using System.Data.Objects;
using System.Linq;
using System.Web.DynamicData.ModelProviders;

namespace DynamicDataEntityProvider
{
    public class EFDataModelProvider : DataModelProvider
    {
        private readonly Func<object> contextFactory;
        private readonly ReadOnlyCollection<TableProvider> tables;

        public EFDataModelProvider(Func<object> contextFactory)
        {
            this.contextFactory = contextFactory;

            ObjectContext context = (ObjectContext)contextFactory();
            ContextType = context.GetType();

            MetadataWorkspace workspace = context.MetadataWorkspace;
            workspace.LoadFromAssembly(ContextType.Assembly);
            ObjectItemCollection objectItems = (ObjectItemCollection)workspace.GetItemCollection(DataSpace.OSpace);
            EntityContainer container = workspace.GetEntityContainer(context.DefaultContainerName, DataSpace.CSpace);

            List<EFTableProvider> list = new List<EFTableProvider>();
            foreach (EntitySet set in container.BaseEntitySets.OfType<EntitySet>())
            {
                Type entityType = objectItems.GetClrType(workspace.GetObjectSpaceType(set.ElementType));
                list.Add(new EFTableProvider(this, set, entityType));
            }
            tables = new ReadOnlyCollection<TableProvider>(list.ToArray());

            // the associations name the tables at their other end, so they come when every table stands
            foreach (EFTableProvider table in list)
            {
                table.AddAssociations();
            }
        }

        public override ReadOnlyCollection<TableProvider> Tables
        {
            get { return tables; }
        }

        public override object CreateContext()
        {
            return contextFactory();
        }

        internal EFTableProvider FindTable(EntityType entityType)
        {
            return tables.Cast<EFTableProvider>().First(t => t.EntitySet.ElementType == entityType);
        }
    }
}
