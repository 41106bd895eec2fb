/*
 * Optional date and project criteria for filtering project manager comments; both are nullable, so
 * either can be omitted.
 */
using System;

namespace Inventory.Business.DomainObjects
{
    public class ProjectManagerCommentFilterations
    {
        private DateTime?  _date;

        public DateTime? date
        {
            get { return _date; }
            set { _date = value; }
        }

        private int? _project;

        public int? project
        {
            get { return _project; }
            set { _project = value; }
        }
    }
}
