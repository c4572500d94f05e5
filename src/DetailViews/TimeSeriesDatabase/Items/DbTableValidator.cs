/*
 * Checks a DbTableViewModel item: its TableAlias must be non-blank, a valid data property name,
 * and unique among the other table items. All three rules are keyed to HtmlDisplayName and share
 * the generic item-has-errors message.
 */
using System.Linq;
using Csc.Infrastructure.Validation;
using Csc.Infrastructure.Validation.Generic;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Items
{
    /// <summary>
    /// Represents the <see cref="DbTableViewModel"/> validator.
    /// </summary>
    public class DbTableValidator : Validator<Item>
    {
        /// <summary>
        /// Instantiates a new instance of the <see cref="DbTableValidator"/> class.
        /// </summary>
        public DbTableValidator(ItemsTable itemsTable)
        {
            AddRule(
                x => x.HtmlDisplayName,
                x => !string.IsNullOrWhiteSpace(((DbTableViewModel)x.Object).TableAlias),
                _ => string.Format(Resources.GenericValidation_ItemHasErrors)
            );
            AddRule(
                x => x.HtmlDisplayName,
                x => ValidationHelpers.IsValidDataPropertyName(((DbTableViewModel)x.Object).TableAlias),
                _ => string.Format(Resources.GenericValidation_ItemHasErrors)
            );
            AddRule(
                x => x.HtmlDisplayName,
                x =>
                {
                    // The item itself is excluded so it is not compared with its own alias.
                    var items = itemsTable.Items.Except(new[] { x }).Select(i => i.Object).OfType<DbTableViewModel>();

                    // Unlike field aliases, table aliases must be unique across the whole
                    // ItemsTable, and the comparison ignores case, so Sensors and SENSORS clash.
                    return !items.Any(f => string.Equals(f.TableAlias, ((DbTableViewModel)x.Object).TableAlias, System.StringComparison.OrdinalIgnoreCase));
                },
                _ => string.Format(Resources.GenericValidation_ItemHasErrors)
            );
        }
    }
}
