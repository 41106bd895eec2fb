using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Inventory.Business.API;
using Inventory.Business.DomainObjects;
using Inventory.Business.Services;

namespace Inventory.Test
{
    [TestClass]
    public class TransactionCodeGeneratorTest
    {
        [TestMethod]
        public void RollbackTest()
        {
            TransactionCode code1 = new TransactionCode();
            ICommitable committable = TransactionCodeGenerator.GetCode(
                code1,TransactionDirection.In,75);
            committable.Rollback();

            TransactionCode code2 = new TransactionCode();
            committable = TransactionCodeGenerator.GetCode(
                code2, TransactionDirection.In, 75);
            committable.Rollback();

            Assert.AreEqual(code1.ToString(), code2.ToString());
            Console.WriteLine(string.Format("RolebackTest\r\ncode1:\t{0}\r\ncode2:\t{1}\r\n"
                , code1.ToString(), code2.ToString()));
        }

        [TestMethod]
        public void CommitTest()
        {
            TransactionCode code1 = new TransactionCode();
            ICommitable committable = TransactionCodeGenerator.GetCode(
                code1, TransactionDirection.In, 75);
            committable.Commit();

            TransactionCode code2 = new TransactionCode();
            committable = TransactionCodeGenerator.GetCode(
                code2, TransactionDirection.In,75);
            committable.Rollback();
            Assert.AreNotEqual(code1.ToString(), code2.ToString());
            Console.WriteLine(string.Format("CommitTest\r\ncode1:\t{0}\r\ncode2:\t{1}"
                , code1.ToString(), code2.ToString()));
        }

        [TestMethod]
        public void MultiCodeGenerationRequestsTest()
        {
            for (int i = 0; i < 100; i++)
            {
                Console.WriteLine("Trial #: {0}"+Environment.NewLine,i);
                TransactionCode code1 = new TransactionCode();
                ICommitable committable = TransactionCodeGenerator.GetCode(
                    code1, TransactionDirection.Out, 75);
                committable.Commit();

                TransactionCode code2 = new TransactionCode();
                committable = TransactionCodeGenerator.GetCode(
                    code2, TransactionDirection.Out, 75);
                committable.Rollback();
                Assert.AreNotEqual(code1.ToString(), code2.ToString());
                Console.WriteLine(string.Format("CommitTest\r\ncode1:\t{0}\r\ncode2:\t{1}"
                    , code1.ToString(), code2.ToString()));
            }
        }
    }
}
