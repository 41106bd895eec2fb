namespace Inventory.DAL.Common
{
    public static class Constants
    {
        /// <summary>
        /// The IDs of the IssueStatus lookup rows.
        /// </summary>
        public enum Status
        {
            /// <summary>
            /// These values must equal the IssueStatus row IDs. Renumbering either side breaks the
            /// lookups.
            /// </summary>
            Pending = 1,
            Commited = 2
        }
    }
}
