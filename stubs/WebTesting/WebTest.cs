// Stand-in for WebTest, DeclarativeWebTest (a recorded .webtest), its items, plug-in references and data sources
// of Microsoft.VisualStudio.TestTools.WebTesting: only the members that the recorder plug-in and its callers use.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Microsoft.VisualStudio.TestTools.WebTesting
{
    public abstract class WebTest
    {
        private readonly List<WebTestPluginReference> webTestPluginReferences = new List<WebTestPluginReference>();
        private readonly WebTestContext context = new WebTestContext();

        public List<WebTestPluginReference> WebTestPluginReferences
        {
            get { return webTestPluginReferences; }
        }

        public WebTestContext Context
        {
            get { return context; }
        }
    }

    public class DeclarativeWebTest : WebTest
    {
        private readonly WebTestItemCollection items = new WebTestItemCollection();
        private readonly List<DataSource> dataSources = new List<DataSource>();

        public WebTestItemCollection Items
        {
            get { return items; }
        }

        public List<DataSource> DataSources
        {
            get { return dataSources; }
        }

        // Items keep the id they got when added, whatever is removed before them.
        public WebTestItem GetItem(int id)
        {
            return items.FirstOrDefault(item => item.Id == id);
        }

        public DataSource AddDataSource(string name, string providerName, string connectionString, DataBindingAccessMethod accessMethod, string[] tableNames)
        {
            var dataSource = new DataSource
            {
                Name = name,
                Provider = providerName,
                Connection = connectionString,
                AccessMethod = accessMethod,
                Tables = tableNames
            };
            dataSources.Add(dataSource);
            return dataSource;
        }
    }

    public abstract class WebTestItem
    {
        public int Id { get; internal set; }
    }

    public class WebTestItemCollection : Collection<WebTestItem>
    {
        private int lastId;

        protected override void InsertItem(int index, WebTestItem item)
        {
            item.Id = ++lastId;
            base.InsertItem(index, item);
        }
    }

    public class WebTestPluginReference
    {
        public string DisplayName { get; set; }

        public Type Type { get; set; }
    }

    public class DataSource
    {
        public string Name { get; set; }

        public string Provider { get; set; }

        public string Connection { get; set; }

        public DataBindingAccessMethod AccessMethod { get; set; }

        public string[] Tables { get; set; }
    }

    /// <summary>
    /// This enum has only Random, while the Visual Studio DataBindingAccessMethod also has
    /// Sequential and Unique, so a recorded data source can only be bound randomly here.
    /// </summary>
    public enum DataBindingAccessMethod
    {
        Random
    }
}
