using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.TableViews.Monitoring.Channels;
using Garvanex.Shell.Views.TableViews.Monitoring.Tracks;
using DevExpress.Utils.Menu;
using Csc.Data;
using Garvanex.Shell.Views.Wizards.InitialSetup;
using Xunit;
using static Garvanex.Shell.Tests.Shell.ConsoleDriver;
using Texts = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Tests.Shell
{
    /// <summary>
    /// Behind the licence, the monitoring pages' commands and the main view's menu row do their jobs.
    /// </summary>
    public class MonitorTests
    {
        // Monitoring → Tracks shows one Export to CSV button and one Critical filter, as the other monitoring pages do.
        [Fact]
        public void TheTracksPageOffersItsExportAndCriticalFilterOnce()
        {
            int exports = 0, criticals = 0;
            Assert.Empty(Run(async run =>
            {
                var tracks = await OpenPage<TracksTableViewModel>(run, ViewType.MonitorTracks);
                exports = tracks.Actions.Count(x => x.Text == Texts.AuditJournal_Export_to_CSV);
                criticals = tracks.Filters.Count(x => x.ComposeText(0) == string.Format(Texts.MonitorinTableViewModel_Filters_Critical_Format, 0));
            }));

            Assert.Equal((1, 1), (exports, criticals));
        }

        // The setup wizard opened from the menu row skips its first step with Skip step and offers the second to run.
        [Fact]
        public void TheSetupWizardsSkipStepMovesToTheNextStep()
        {
            var seen = new List<string>();
            Assert.Empty(Run(async run =>
            {
                run.Answer = form =>
                {
                    var wizard = (WizardViewModel)((ViewDialogForm)form).ViewModel;
                    var steps = wizard.Steps.ToList();
                    wizard.SkipNextStepCommand.Execute(null);
                    seen.Add(steps[0].State + ", next " + (wizard.CurrentStepCommandText.Contains(steps[1].Caption) ? "step 2" : wizard.CurrentStepCommandText));
                    wizard.ExitCommand.Execute(null);
                };
                All(Application.OpenForms.OfType<MainFormView>().Single()).OfType<MenuStrip>().Single()
                    .Items.Cast<ToolStripItem>().Single(x => x.Text == Texts.MainView_Setup_Wizard_Caption).PerformClick();
                await System.Threading.Tasks.Task.Yield();
            }));

            Assert.Equal(new[] { "Skipped, next step 2" }, seen);
        }

        // Monitoring → Channels: a row's right-click menu → Ignore warnings → Ignore all warnings is saved for the channel
        // and shows checked when the menu opens again; Reset warnings clears it (the settings outlive a run: reset first).
        [Fact]
        public void AChannelsIgnoredWarningsAreSavedFromItsMenu()
        {
            var seen = new List<string>();
            Assert.Empty(Run(async run =>
            {
                var channels = await OpenPage<ChannelsTableViewModel>(run, ViewType.MonitorChannels);
                var row = channels.Items.First();
                var owner = Application.OpenForms.OfType<MainFormView>().Single();
                foreach (var text in new[] { Texts.TableViewModel_PopupMenu_Reset_warnings, Texts.TableViewModel_PopupMenu_IgnoreAllWarnings, Texts.TableViewModel_PopupMenu_Reset_warnings })
                {
                    // as a user clicks the row first: the page's refresh after a change may rebuild its rows
                    await Within(channels.RefreshAsync(), 20);
                    channels.SetSelectedItems(new[] { channels.Items.First(x => x.CsObject.Id == row.CsObject.Id) });
                    var menu = channels.GetContextPopupMenu(owner);
                    menu.Show(null, owner, System.Drawing.Point.Empty);
                    var items = ((ToolStrip)typeof(DXPopupMenu).GetField("_strip", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(menu)).Items.OfType<ToolStripMenuItem>().ToList();
                    items = items.Concat(items.SelectMany(x => x.DropDownItems.OfType<ToolStripMenuItem>())).ToList();
                    seen.Add((seen.Count > 0 && items.First(x => x.Text == Texts.TableViewModel_PopupMenu_IgnoreAllWarnings).Checked ? "checked, " : "") + text);
                    var item = items.First(x => x.Text == text);
                    item.PerformClick();
                    await System.Threading.Tasks.Task.Delay(200);
                    var ignored = Globals.ConsoleApplication.MonitoringSettings.GetIgnoredWarnings();
                    seen.Add(ignored.TryGetValue(Globals.CurrentSession.Server.Key, out var server) && server != null && server.TryGetValue(row.CsObject.GetCsId(), out var types) ? string.Join(",", types) : "none");
                }
            }));

            Assert.Equal(new[] { "Reset warnings", "none", "Ignore all warnings", "All", "checked, Reset warnings", "none" }, seen);
        }

        private static IEnumerable<Control> All(Control control) => control.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
    }
}
