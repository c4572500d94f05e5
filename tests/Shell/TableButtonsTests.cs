/*
 * Checks the data channels page's button bar and its table settings dialog through the real
 * controls. Each test opens the page and finds its view among the main form's descendants by
 * matching the view's ViewModel to the page's view model. Buttons are found by their image
 * resource. The delete test changes the selection and clicks; the settings tests click the
 * settings button with run.Answer set to work on the columns page and then cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.MainView;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.TableViews.Configuration.DataChannels;
using Xunit;
using static Garvanex.Shell.Tests.Shell.ConsoleDriver;

namespace Garvanex.Shell.Tests.Shell
{
    /// <summary>
    /// Behind the licence, the buttons that a table page makes hidden show while their command can run.
    /// </summary>
    public class TableButtonsTests
    {
        /// <summary>
        /// On the data channels page, the delete button is hidden without a selection and shows once a new row is
        /// selected; clicked and answered Yes, it takes the row off the page.
        /// </summary>
        [Fact]
        public void ThePagesDeleteButtonShowsForASelectedRowAndDeletesIt()
        {
            string title = "Buttons " + Guid.NewGuid().ToString("N").Substring(0, 6);
            // All three start false, so a step that never runs fails its assertion.
            bool hidden = false, shown = false, deleted = false;
            var failures = ConsoleDriver.Run(async run =>
            {
                var table = await OpenPage<DataChannelsTableViewModel>(run, ViewType.DataChannels);
                run.Answer = form => Save(form, title);
                // The default Create action opens the dialog that the answer above saves under the
                // title.
                table.Actions.First(x => x.ActionType == UserActionType.Create && x.IsDefault).Execute(null);
                await table.RefreshAsync();
                var row = table.Items.First(x => x.Title == title);
                // Cast to Control so All can walk the view's children; this assumes the matching
                // view is a control.
                var view = (Control)All(Application.OpenForms.OfType<MainFormView>().First()).OfType<IView>().First(x => x.ViewModel == table);
                // Single requires exactly one button with the delete image on the page.
                var delete = All(view).OfType<CscSimpleButton>().Single(x => x.Image == Images.icon_16_delete);

                // An empty selection comes first, so hidden records the state with no row
                // selected.
                table.SetSelectedItems(new DataChannelsTableItem[0]);
                hidden = !delete.Visible;
                table.SetSelectedItems(new[] { row });
                // Both Visible and Enabled are required, so a shown but disabled button fails.
                shown = delete.Visible && delete.Enabled;
                // The confirmation that the click raises is answered Yes.
                run.Answer = form => form.DialogResult = DialogResult.Yes;
                delete.PerformClick();
                // Polls up to 50 times at 100 ms until the row's Id is gone from Items.
                for (var i = 0; i < 50 && !deleted; i++)
                {
                    await Task.Delay(100);
                    deleted = table.Items.All(x => x.Id != row.Id);
                }
                // Deleting the selected row must also leave the selection empty.
                Assert.Equal(0, table.SelectedCount);
            });

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            Assert.True(hidden, "the delete button shows with no row selected");
            Assert.True(shown, "the delete button does not show for the selected row");
            Assert.True(deleted, "the deleted row is still on the page");
        }

        /// <summary>
        /// On the data channels page, the table settings button opens the columns dialog; a column taken off the shown
        /// ones is listed among the available ones under its title, and the shown list keeps its own Title and Freeze
        /// columns, once each.
        /// </summary>
        [Fact]
        public void TheTableSettingsListAnAvailableColumnUnderItsTitle()
        {
            string title = null, listed = null;
            string[] headers = null;
            var failures = ConsoleDriver.Run(async run =>
            {
                var table = await OpenPage<DataChannelsTableViewModel>(run, ViewType.DataChannels);
                var view = (Control)All(Application.OpenForms.OfType<MainFormView>().First()).OfType<IView>().First(x => x.ViewModel == table);
                // Set before the settings button is clicked below, so it handles the dialog the
                // click opens.
                run.Answer = form =>
                {
                    var page = All(form).OfType<TableColumnsPageView>().Single();
                    var columns = (TableColumnsPageViewModel)page.ViewModel;
                    // The last movable column is used, so a fixed column is never removed.
                    var column = columns.SelectedColumns.Items.Last(x => x.IsMovable);
                    title = column.Title;
                    columns.SelectedColumns.SetSelectedItems(new[] { column });
                    columns.RemoveCommand.Execute(null);
                    // The grid is found by its DataSource being the same object as the available
                    // columns' Items.
                    var grid = (GridView)All(page).OfType<GridControl>().Single(x => x.DataSource == columns.AvailableColumns.Items).MainView;
                    // Single requires the removed column to appear exactly once in the available
                    // list.
                    var row = Enumerable.Range(0, grid.DataRowCount).Single(x => grid.GetRow(x) == column);
                    // The text of the first visible grid column is what the user sees as the
                    // column's title.
                    listed = grid.GetRowCellDisplayText(row, grid.VisibleColumns[0]);
                    var shown = (GridView)All(page).OfType<GridControl>().Single(x => x.DataSource == columns.SelectedColumns.Items).MainView;
                    // These are the field names of the grid's own columns, not the table columns
                    // the grid lists.
                    headers = shown.VisibleColumns.Select(x => x.FieldName).ToArray();
                    // Cancel keeps the removal from being saved to the page.
                    form.DialogResult = DialogResult.Cancel;
                };
                All(view).OfType<CscLabelButton>().Single(x => x.Image == Images.icon_16_table_settings).PerformClick();
            });

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            Assert.False(string.IsNullOrEmpty(title), "the removed column has no title");
            Assert.Equal(title, listed);
            // Order counts: Title first, then Freeze, each once.
            Assert.Equal(new[] { "Title", "Freeze" }, headers);
        }

        /// <summary>
        /// In the table settings dialog, Default after a column was frozen shows the default columns again, unfrozen.
        /// </summary>
        [Fact]
        public void TheTableSettingsDefaultUndoesAFreezeEachTime()
        {
            bool[] first = null, second = null;
            var failures = ConsoleDriver.Run(async run =>
            {
                var table = await OpenPage<DataChannelsTableViewModel>(run, ViewType.DataChannels);
                var view = (Control)All(Application.OpenForms.OfType<MainFormView>().First()).OfType<IView>().First(x => x.ViewModel == table);
                run.Answer = form =>
                {
                    var dialog = All(form).OfType<TableSettingsView>().Single().ViewModel;
                    var columns = dialog.MultiPageViewModel.TableColumnsPageViewModel;
                    // Resetting first gives a default state no matter what settings earlier tests
                    // left.
                    dialog.ResetCommand.Execute(null);
                    first = columns.SelectedColumns.Items.Select(x => x.IsFrozen).ToArray();
                    // Freezes the first shown column, so the second Reset has a freeze to undo.
                    columns.SelectedColumns.SetSelectedItems(new[] { columns.SelectedColumns.Items[0] });
                    columns.FreezeCommand.Execute(null);
                    dialog.ResetCommand.Execute(null);
                    // The second snapshot must match the first element by element.
                    second = columns.SelectedColumns.Items.Select(x => x.IsFrozen).ToArray();
                    // Cancel keeps the reset and the freeze from being saved.
                    form.DialogResult = DialogResult.Cancel;
                };
                All(view).OfType<CscLabelButton>().Single(x => x.Image == Images.icon_16_table_settings).PerformClick();
            });

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            // Checked before indexing, so an unanswered dialog fails here rather than throwing.
            Assert.NotNull(first);
            Assert.False(first[0], "the first default column is frozen");
            Assert.Equal(first, second);
        }

        /// <summary>
        /// Depth-first: each child is returned, then its own descendants, so buttons nested in
        /// panels are found too.
        /// </summary>
        private static IEnumerable<Control> All(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }
    }
}
