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
    /// Behind the licence, a page's selection follows its rows.
    /// </summary>
    public class SelectionTests
    {
        /// <summary>
        /// A row made with the page's New is selected; deleted with the page's delete button, it leaves the selection.
        /// </summary>
        [Fact]
        public void ADeletedNewRowLeavesThePagesSelection()
        {
            string title = "Selection " + Guid.NewGuid().ToString("N").Substring(0, 6);
            int selectedBefore = -1, selectedAfter = -1;
            var failures = ConsoleDriver.Run(async run =>
            {
                var table = await OpenPage<DataChannelsTableViewModel>(run, ViewType.DataChannels);
                run.Answer = form => Save(form, title);
                table.Actions.First(x => x.ActionType == UserActionType.Create && x.IsDefault).Execute(null);
                for (var i = 0; i < 50 && table.SelectedCount == 0; i++)
                {
                    await Task.Delay(100);
                }

                selectedBefore = table.GetSelectedItems().Count(x => x.Title == title);
                var view = (Control)All(Application.OpenForms.OfType<MainFormView>().First()).OfType<IView>().First(x => x.ViewModel == table);
                run.Answer = form => form.DialogResult = DialogResult.Yes;
                All(view).OfType<CscSimpleButton>().Single(x => x.Image == Images.icon_16_delete).PerformClick();
                for (var i = 0; i < 50 && table.Items.Any(x => x.Title == title); i++)
                {
                    await Task.Delay(100);
                }

                selectedAfter = table.SelectedCount;
            });

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            Assert.Equal(1, selectedBefore);
            Assert.Equal(0, selectedAfter);
        }

        private static IEnumerable<Control> All(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }
    }
}
