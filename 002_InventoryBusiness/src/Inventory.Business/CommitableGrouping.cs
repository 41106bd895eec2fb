/*
 * Joins several two-step participants into one ICommitable. Commit asks each participant, in list
 * order, to accept a commit request. At the first refusal it rolls back the requests made so far
 * and returns false. If every request succeeds, it completes each commit in the same order and
 * returns true. Rollback calls Rollback on every participant, whatever state it is in.
 */
using System.Collections.Generic;
using System.Linq;
using Inventory.Business.Services;

namespace Inventory.Business
{
    public class CommitableGrouping : ICommitable
    {
        private List<ITwoStepCommitable> ICommitableList { get; set; }
        private CommitableGrouping()
        {
            ICommitableList = new List<ITwoStepCommitable>();
        }

        public static ICommitable Group(params ITwoStepCommitable[] iCommitable)
        {
            return new CommitableGrouping()
            {
                ICommitableList = iCommitable.ToList()
            };
        }

        /// <summary>
        /// The caller's list is stored by reference, so later changes to it change what Commit and
        /// Rollback walk over.
        /// </summary>
        public static ICommitable Group(List<ITwoStepCommitable> iCommitable)
        {
            return new CommitableGrouping()
            {
                ICommitableList = iCommitable
            };
        }

        /// <summary>
        /// An empty list has nothing to refuse, so Commit returns true and does nothing.
        /// </summary>
        public bool Commit()
        {
            int FailedCommitIndex = -1;

            for (int i = 0; i < ICommitableList.Count; i++)
                if (!ICommitableList[i].CommitRequest())
                {
                    FailedCommitIndex = i;
                    break;
                }

            if (FailedCommitIndex > -1)
            {
                // The loop uses <= so the participant that refused also gets
                // RollbackRequestedCommit. For example, a refusal at index 2 rolls back indexes 0,
                // 1 and 2, while index 3 onward is never touched.
                for (int i = 0; i <= FailedCommitIndex; i++)
                    ICommitableList[i].RollbackRequestedCommit();

                return false;
            }
            else
            {
                for (int i = 0; i < ICommitableList.Count; i++)
                    ICommitableList[i].CompleteCommit();

                return true;
            }
        }

        public void Rollback()
        {
            for (int i = 0; i < ICommitableList.Count; i++)
                ICommitableList[i].Rollback();
        }
    }
}
