using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Garvanex.Controls.Controls;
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
            bool hidden = false, shown = false, deleted = false;
            var failures = ConsoleDriver.Run(async run =>
            {
                var table = await OpenPage<DataChannelsTableViewModel>(run, ViewType.DataChannels);
                run.Answer = form => Save(form, title);
                table.Actions.First(x => x.ActionType == UserActionType.Create && x.IsDefault).Execute(null);
                await table.RefreshAsync();
                var row = table.Items.First(x => x.Title == title);
                var view = (Control)All(Application.OpenForms.OfType<MainFormView>().First()).OfType<IView>().First(x => x.ViewModel == table);
                var delete = All(view).OfType<CscSimpleButton>().Single(x => x.Image == Images.icon_16_delete);

                table.SetSelectedItems(new DataChannelsTableItem[0]);
                hidden = !delete.Visible;
                table.SetSelectedItems(new[] { row });
                shown = delete.Visible && delete.Enabled;
                run.Answer = form => form.DialogResult = DialogResult.Yes;
                delete.PerformClick();
                for (var i = 0; i < 50 && !deleted; i++)
                {
                    await Task.Delay(100);
                    deleted = table.Items.All(x => x.Id != row.Id);
                }
                Assert.Equal(0, table.SelectedCount);
            });

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            Assert.True(hidden, "the delete button shows with no row selected");
            Assert.True(shown, "the delete button does not show for the selected row");
            Assert.True(deleted, "the deleted row is still on the page");
        }

        private static IEnumerable<Control> All(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }
    }
}
