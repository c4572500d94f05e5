/*
 * Checks a stored DbFieldViewModel item with the same four rules the field editor applies to
 * pending input, and reads the shared ItemsTable when it compares fields. Each rule is keyed to
 * HtmlDisplayName and gives only the generic item-has-errors message, so a failure marks the item
 * without naming the check.
 */
using System.Linq;
using Csc.Infrastructure.Validation;
using Csc.Infrastructure.Validation.Generic;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Editors;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Items
{
    /// <summary>
    /// Represents the <see cref="DbFieldViewModel"/> validator.
    /// </summary>
    public class DbFieldValidator : Validator<Item>
    {
        /// <summary>
        /// Instantiates a new instance of the <see cref="DbFieldValidator"/> class.
        /// </summary>
        public DbFieldValidator(ItemsTable itemsTable)
        {
            AddRule(
                x => x.HtmlDisplayName,
                x => !string.IsNullOrWhiteSpace(((DbFieldViewModel)x.Object).ColumnAlias),
                _ => string.Format(Resources.GenericValidation_ItemHasErrors)
            );
            AddRule(
                x => x.HtmlDisplayName,
                x => ValidationHelpers.IsValidDataPropertyName(((DbFieldViewModel)x.Object).ColumnAlias),
                _ => string.Format(Resources.GenericValidation_ItemHasErrors)
            );
            AddRule(
                x => x.HtmlDisplayName,
                x =>
                {
                    // Except drops the item itself, so its own alias is not counted as a
                    // duplicate.
                    var items = itemsTable.Items.Except(new[] { x }).Select(i => i.Object).OfType<DbFieldViewModel>();

                    // Only fields with the same TableName compete, and aliases are compared
                    // case-insensitively: Temp and temp clash in one table but not across two
                    // tables.
                    return !items.Where(f => f.TableName == ((DbFieldViewModel)x.Object).TableName)
                                 .Any(f => string.Equals(f.ColumnAlias, ((DbFieldViewModel)x.Object).ColumnAlias, System.StringComparison.OrdinalIgnoreCase));
                },
                _ => string.Format(Resources.GenericValidation_ItemHasErrors)
            );
            AddRule(
                x => x.HtmlDisplayName,
                x =>
                {
                    var all = itemsTable.Items.Except(new[] { x }).Select(i => i.Object).OfType<DbFieldViewModel>();

                    // System fields and non-list fields always pass; otherwise the other user list
                    // fields must number fewer than six, so with six already present a seventh
                    // fails.
                    return ((DbFieldViewModel)x.Object).IsSystem
                           || !((DbFieldViewModel)x.Object).IsList
                           || all.Where(f => !f.IsSystem).Count(f => f.IsList)
                           < DbFieldEditorViewModel.MaxReferenceFields;
                },
                _ => string.Format(Resources.GenericValidation_ItemHasErrors)
            );
        }
    }
}
