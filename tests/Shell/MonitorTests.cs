using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.TableViews.Monitoring.Tracks;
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

        private static IEnumerable<Control> All(Control control) => control.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
    }
}
