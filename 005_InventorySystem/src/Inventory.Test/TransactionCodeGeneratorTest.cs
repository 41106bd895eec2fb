/*
 * Checks how TransactionCodeGenerator hands out codes: GetCode fills the passed TransactionCode
 * and returns an ICommitable. After a Rollback, the next request for the same direction and
 * warehouse is expected to get the same code again. After a Commit, the next request is expected
 * to get a different code. The last test creates its own warehouse and overlaps two requests,
 * expecting consecutive serials; the other tests use the fixed warehouse 75.
 */
using System;
using System.Threading;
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
            // Rolling back releases the code without consuming it.
            committable.Rollback();

            TransactionCode code2 = new TransactionCode();
            committable = TransactionCodeGenerator.GetCode(
                code2, TransactionDirection.In, 75);
            committable.Rollback();

            // Equal strings show that the rolled-back code was offered again.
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
            // Unlike RollbackTest, this commits, so code1 is consumed.
            committable.Commit();

            TransactionCode code2 = new TransactionCode();
            committable = TransactionCodeGenerator.GetCode(
                code2, TransactionDirection.In,75);
            // Rolling back code2 leaves only code1 consumed by this test.
            committable.Rollback();
            Assert.AreNotEqual(code1.ToString(), code2.ToString());
            Console.WriteLine(string.Format("CommitTest\r\ncode1:\t{0}\r\ncode2:\t{1}"
                , code1.ToString(), code2.ToString()));
        }

        [TestMethod]
        public void MultiCodeGenerationRequestsTest()
        {
            // Repeats the commit-then-rollback pair 100 times for direction Out; each round
            // consumes one more code.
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

        /// <summary>
        /// Two requests asking at once for a code of one warehouse: the second waits for the first and gets the next serial
        /// </summary>
        [TestMethod]
        public void RequestsAtOnceTest()
        {
            // A fresh active warehouse keeps serials consumed by other tests out of the
            // comparison.
            int warehouseId = TestWarehouse.New(WarehouseStatus.Active).WarehouseId;
            TransactionCode first = new TransactionCode(), second = new TransactionCode();
            // The event lets the main thread wait until the first request holds its code before
            // starting the second, which fixes their order.
            var firstHasCode = new ManualResetEvent(false);
            var firstRequest = new Request(() =>
            {
                ICommitable code = TransactionCodeGenerator.GetCode(first, TransactionDirection.Out, warehouseId);
                firstHasCode.Set();
                // Holding the uncommitted code for a second gives the second request time to
                // arrive while the first is still open.
                Thread.Sleep(1000);
                Assert.IsTrue(code.Commit());
            });
            // The wait is bounded at 30 seconds, so the test fails rather than hangs if the first
            // request never gets a code.
            Assert.IsTrue(firstHasCode.WaitOne(TimeSpan.FromSeconds(30)));
            var secondRequest = new Request(() => Assert.IsTrue(TransactionCodeGenerator.GetCode(second, TransactionDirection.Out, warehouseId).Commit()));
            // Both requests are ended before the serials are compared.
            firstRequest.End();
            secondRequest.End();
            // For example, if the first serial is 7, the second must be 8.
            Assert.AreEqual(first.Serial + 1, second.Serial);
        }
    }
}
