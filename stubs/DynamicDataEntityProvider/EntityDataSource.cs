// Stand-in for .NET's EntityDataSource (System.Web.Entity.dll), which Mono lacks: the data source control of a Dynamic
// Data page over an ObjectContext. Only its IDynamicDataSource part is here, which Dynamic Data reads to find the page's
// table (FindMetaTable); it selects nothing itself.
using System;
using System.Web.DynamicData;

namespace System.Web.UI.WebControls
{
    public class EntityDataSource : DataSourceControl, IDynamicDataSource
    {
        public EntityDataSource()
        {
            WhereParameters = new ParameterCollection();
        }

        public Type ContextType { get; set; }

        public string EntitySetName { get; set; }

        public bool AutoGenerateWhereClause { get; set; }

        public bool EnableDelete { get; set; }

        public bool EnableInsert { get; set; }

        public bool EnableUpdate { get; set; }

        public string Where { get; set; }

        public ParameterCollection WhereParameters { get; private set; }

        event EventHandler<DynamicValidatorEventArgs> IDynamicDataSource.Exception
        {
            add { }
            remove { }
        }

        protected override DataSourceView GetView(string viewName)
        {
            throw new NotSupportedException("Only the IDynamicDataSource part of EntityDataSource is here.");
        }
    }
}
