using System;

namespace DynamicDataHelpers
{
    /// <summary>
    /// Shows or hides a column among the filters of a list page.
    /// </summary>
    public class ScaffoldFilter : Attribute
    {
        public bool Scaffold { get; private set; }

        public ScaffoldFilter(bool scaffold)
        {
            this.Scaffold = scaffold;
        }
    }
}
