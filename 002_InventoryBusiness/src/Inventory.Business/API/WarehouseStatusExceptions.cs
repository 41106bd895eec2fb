/*
 * Custom exception type with a parameterless constructor and one that passes its message to the
 * base Exception.
 */
using System;
using GlobalResource;

namespace Inventory.Business.API
{
    public class WarehouseStatusExceptions : Exception
    {
        public WarehouseStatusExceptions() { }
        public WarehouseStatusExceptions(string message) : base(message) { }
     
        
    }
}
