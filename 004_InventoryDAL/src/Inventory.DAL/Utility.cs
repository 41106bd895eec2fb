/*
 * Holds the text of one validation message; Destination.CheckUniqueness returns a list of these.
 */
namespace Inventory.DAL
{
    public class ErrorMessage
    {
        #region Constructors

        public ErrorMessage()
        {
        }

        public ErrorMessage(string message)
        {
            this.Message = message;
        }

        #endregion
        #region Properties

        public string Message { get; set; }

        #endregion

    }
}
