namespace DynamicDataHelpers
{
    /// <summary>
    /// A filter control of a FilterRepeaterExtender: it gives its part of the data source's Where clause.
    /// </summary>
    public interface IFilterUserControl
    {
        bool HasValue();

        string GetWhere();

        void Clear();
    }
}
