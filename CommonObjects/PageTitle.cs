/*
 * An attribute limited to fields that ties a page title to a field, plus the title strings as
 * constants for use in such attributes.
 */
using System;

namespace CommonObjects
{
    /// <summary>
    /// The title of the page that shows an item in this state.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class PageTitleAttribute : Attribute
    {
        public string Title { get; private set; }

        public PageTitleAttribute(string title)
        {
            Title = title;
        }
    }

    /// <summary>
    /// Titles are constants because attribute arguments must be constant expressions, so PageTitle
    /// attributes can use them directly.
    /// </summary>
    public static class PageTitleDescription
    {
        public const string OPEN = "Open";
        public const string CLOSED = "Closed";
        public const string PENDING = "Pending";
        public const string PO_RECEIVING_GOOD_RECEIPT_COMMITED = "Good Receipt - Committed";
        public const string PO_RECEIVING_GOOD_RECEIPT_INSPECTION = "Good Receipt - Inspection";
        public const string PO_RECEIVING_GOOD_RECEIPT_CLOSED = "Good Receipt - Closed";
    }
}
