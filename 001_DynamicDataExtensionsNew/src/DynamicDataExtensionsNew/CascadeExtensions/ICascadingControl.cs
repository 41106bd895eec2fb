using System;

namespace DynamicDataHelpers.CascadeExtensions
{
    /// <summary>
    /// A control whose selection the dependent (child) cascading controls follow.
    /// </summary>
    public interface ICascadingControl
    {
        event SelectionChangedEventHandler SelectionChanged;

        void RaiseSelectedIndexChanged(string value);
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(string value)
        {
            Value = value;
        }

        /// <summary>
        /// the value selected in the parent control
        /// </summary>
        public string Value { get; private set; }
    }
}
