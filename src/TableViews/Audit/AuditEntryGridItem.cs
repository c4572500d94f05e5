/*
 * A plain caption and text pair that forms one row of the audit entry detail grid, passing null to
 * its validating base item.
 */
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Csc.Views.Grids;
using System.Linq.Expressions;

namespace Garvanex.Shell.Views.TableViews.Audit
{
    public class AuditEntryGridItem : ValidatableGridItem
    {
        public string Caption { get; set; }
        public string Text { get; set; }
        public AuditEntryGridItem()
            : base(null)
        {
        }
    }
}
