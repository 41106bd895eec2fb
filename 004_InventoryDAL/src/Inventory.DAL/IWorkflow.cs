/*
 * Declares contracts for code generation with lock and release calls, a delete check, and a
 * uniqueness check that returns error messages.
 */
using System.Collections.Generic;
using Inventory.DAL;

namespace Inventory.DAL
{
    public interface ICodeGenerator
    {
        void Lock();
        void GenerateCode();
        void ReleaseLock();
    }

    public interface IDeletable
    {
        bool IsValidForDelete();
    }


    public interface IUniqueValidation
    {
        List<ErrorMessage> CheckUniqueness();
    }
}
