namespace Inventory.Business.DomainObjects
{
    /// <summary>
    /// A warehouse transaction code: the warehouse code, the year and the serial of the year
    /// </summary>
    public class TransactionCode
    {
        public string WarehouseCode { get; set; }
        public int Year { get; set; }
        public int Serial { get; set; }

        /// <summary>
        /// The full code, the warehouse code followed by the code as the warehouse keeps it ("yy-nnnnn")
        /// </summary>
        public override string ToString()
        {
            return Inventory.DAL.DalService.GetFullCode(string.Format("{0}-{1}", (Year % 100).ToString("00"), Serial.ToString("00000")), WarehouseCode);
        }
    }
}
