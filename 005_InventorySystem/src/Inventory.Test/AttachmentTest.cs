/*
 * Tests the business-layer Attachment API against the database and, for deletion, the web server's
 * file system. ContractDocument builds a contract attachment for entity 1. SaveAndDeleteTest saves
 * it twice, checks that exactly one row is listed and returned with its values, and then checks
 * that deleting it removes both the row and its file. NotFoundTest checks that an unknown
 * attachment type or ID raises EntityNotFoundException on save and lookup, while delete returns
 * false instead.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using CommonObjects;
using Inventory.Business.DomainObjects;
using Inventory.DAL;

namespace Inventory.Test
{
    /// <summary>
    /// Documents attached to contracts, purchase orders, progress billings...
    /// </summary>
    [TestClass()]
    public class AttachmentTest
    {
        /// <summary>
        /// Each call gives a new attachment with the same fixed path, comment and today's date, so
        /// two calls with one name describe the same document.
        /// </summary>
        private static Inventory.Business.DomainObjects.Attachment ContractDocument(string name)
        {
            return new Inventory.Business.DomainObjects.Attachment
            {
                AttachmentTypesID = (int)AttachmentType.contract,
                EntityID = 1,
                Name = name,
                Path = "~/Attachments",
                Comment = "Scanned copy",
                Date = DateTime.Today
            };
        }

        /// <summary>
        /// A document attached to contract 1 is listed with the contract's attachments, once however often it is saved, until it is
        /// deleted with its stored file
        /// </summary>
        [TestMethod()]
        public void SaveAndDeleteTest()
        {
            // Spaces become underscores, and .pdf is added so the name can serve as a file name.
            // For example, a name "Signed contract 7" would become "Signed_contract_7.pdf".
            string name = TestRows.NewName("Signed contract").Replace(" ", "_") + ".pdf";
            new Inventory.Business.API.Attachment().Save(ContractDocument(name));
            // This second save of an equal attachment is what the Single call below checks. If
            // Save created a second row, Single would throw.
            new Inventory.Business.API.Attachment().Save(ContractDocument(name));

            Inventory.Business.API.Attachment target = new Inventory.Business.API.Attachment();
            Inventory.Business.DomainObjects.Attachment saved = target.GetAttachmentsByTransactionId(1, AttachmentType.contract).Single(a => a.Name == name);
            Assert.AreEqual("~/Attachments", saved.Path);
            Assert.AreEqual("Scanned copy", saved.Comment);
            Assert.AreEqual(DateTime.Today, saved.Date);
            // The same name must not appear under another attachment type or under transaction 2.
            // This shows the listing filters on both arguments.
            Assert.IsFalse(target.GetAttachmentsByTransactionId(1, AttachmentType.purchaseorder).Any(a => a.Name == name));
            Assert.IsFalse(target.GetAttachmentsByTransactionId(2, AttachmentType.contract).Any(a => a.Name == name));
            Assert.AreEqual(name, new Inventory.Business.API.Attachment().GetById(saved.ID).Name);

            // The stored file name is the entity ID, an underscore, then the attachment name. For
            // the name above, that is ~/Attachments/1_Signed_contract_7.pdf. MapPath needs
            // HttpContext.Current, so this line only works when the test runs with a web request
            // context.
            string file = HttpContext.Current.Server.MapPath("~/Attachments/1_" + name);
            // The directory and file are created so that deletion has a real file to remove.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, "%PDF");
            // Delete must return true and then leave no row with that ID and no file at the mapped
            // path.
            Assert.IsTrue(new Inventory.Business.API.Attachment().DeleteAttachmentById(saved.ID));
            using (InventoryEntities context = new InventoryEntities())
                Assert.IsFalse(context.Attachments.Any(a => a.ID == saved.ID));
            Assert.IsFalse(File.Exists(file));
        }

        /// <summary>
        /// An attachment of a type or with an ID that does not exist
        /// </summary>
        [TestMethod()]
        public void NotFoundTest()
        {
            Inventory.Business.API.Attachment target = new Inventory.Business.API.Attachment();
            Inventory.Business.DomainObjects.Attachment attachment = ContractDocument(TestRows.NewName("Drawing"));
            // No attachment type has the value 99 here, so saving with it should fail on lookup.
            attachment.AttachmentTypesID = 99;
            try
            {
                target.Save(attachment);
                // This line is reached only if Save returned normally. An EntityNotFoundException
                // skips it and lets the test go on.
                Assert.Fail("an attachment of a type that does not exist was saved");
            }
            catch (EntityNotFoundException)
            {
            }
            try
            {
                // int.MaxValue serves as an ID that no saved attachment has.
                target.GetById(int.MaxValue);
                Assert.Fail("an attachment that does not exist was found");
            }
            catch (EntityNotFoundException)
            {
            }
            // Unlike GetById, deleting a missing ID reports false instead of throwing.
            Assert.IsFalse(target.DeleteAttachmentById(int.MaxValue));
        }
    }
}
