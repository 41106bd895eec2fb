/*
 * Data holder for a warehouse: code, name, address, phone, financial account, the CurrentInCode
 * and CurrentOutCode strings and its status id.
 */
namespace Inventory.Business.DomainObjects
{
    public class Warehouse
    {
        public int ID { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string Phone { get; set; }
        public string FinancialAccount { get; set; }
        public string CurrentInCode { get; set; }
        public string CurrentOutCode { get; set; }
        public int WarehouseStatusID { get; set; }
    }
}
