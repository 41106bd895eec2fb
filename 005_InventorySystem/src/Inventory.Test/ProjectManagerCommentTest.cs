/*
 * Saves project manager comments through the business manager and checks them in two ways. A fresh
 * InventoryEntities context loads a saved row with its related project and user. The manager's
 * list is read with a date filter and a sort. Each test date comes from TestRows.UniqueDate, so a
 * date filter should only return rows written by this test.
 */
using System;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using CommonObjects;
using Inventory.DAL;
using DO = Inventory.Business.DomainObjects;
using Manager = Inventory.Business.ProjectManagerComment;

namespace Inventory.Test
{
    /// <summary>
    /// Project manager comments: a project manager's comment on a project for a date; each user lists his own
    /// </summary>
    [TestClass]
    public class ProjectManagerCommentTest
    {
        [TestMethod]
        public void SaveTest()
        {
            DateTime date = TestRows.UniqueDate();
            // Two comments for the same date by the same user, on projects 1 and 2.
            DO.ProjectManagerComment onFirst = NewComment(date, 1), onSecond = NewComment(date, 2);
            new Manager().Save(onFirst);
            new Manager().Save(onSecond);
            // This comment is saved by another user on the same date and project, and the
            // date-filtered list below must leave it out, since each user lists only his own
            // comments.
            TestRows.RunAs("storekeeper", () => new Manager().Save(NewComment(date, 1)));

            using (var context = new InventoryEntities())
            {
                ProjectManagerComments saved = context.ProjectManagerComments.Include("Project").Include("aspnet_Users").First(c => c.ID == onFirst.ID);
                Assert.AreEqual(1, saved.Project.ID);
                // The saved row points to the signed-in user named by WebHost.UserName.
                Assert.AreEqual(WebHost.UserName, saved.aspnet_Users.UserName);
                Assert.AreEqual(onFirst.Comments, saved.Comments);
            }

            // Filtered by date alone, the list holds only this user's two comments. They come in
            // the order given by ProjectName and the true flag, which puts project 2 before
            // project 1.
            var list = new Manager().GetList(new DO.ProjectManagerCommentFilterations { date = date }, "ProjectName", true);
            CollectionAssert.AreEqual(new[] { onSecond.ID, onFirst.ID }, list.Select(c => c.ID).ToArray());
            // With the project filter added, one row is left. It carries the project's name,
            // destination and company, drawn from related rows.
            list = new Manager().GetList(new DO.ProjectManagerCommentFilterations { date = date, project = 1 }, "Date", false);
            Assert.AreEqual(1, list.Count);
            Assert.AreEqual("Metro Line 3 Stations", list[0].ProjectName);
            Assert.AreEqual("Greater Cairo", list[0].Destination);
            Assert.AreEqual("Nile Builders", list[0].CompanyName);
        }

        [TestMethod]
        public void DeleteTest()
        {
            DO.ProjectManagerComment comment = NewComment(TestRows.UniqueDate(), 2);
            new Manager().Save(comment);
            Assert.AreEqual(comment.Comments, new Manager().GetById(comment.ID).Comments);

            new Manager().Delete(comment.ID);
            // After Delete, GetById throws EntityNotFoundException rather than returning null.
            Assert.ThrowsException<EntityNotFoundException>(() => new Manager().GetById(comment.ID));
        }

        // the page enters the comment of the signed-in user
        private static DO.ProjectManagerComment NewComment(DateTime date, int projectId)
        {
            // The Guid makes each comment's text unique, so the assertions that compare Comments
            // can tell the rows apart.
            return new DO.ProjectManagerComment
            {
                Date = date,
                ProjectID = projectId,
                UserID = TestRows.CurrentUserId(),
                Comments = "Works on schedule " + Guid.NewGuid().ToString("N")
            };
        }
    }
}
