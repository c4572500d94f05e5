/*
 * Creates a recording schedule and a recording configuration controlled by it on the recording
 * page, then reopens the configuration and saves it again. A DialogShowing handler answers the
 * controller selector by choosing this run's schedule, while run.Answer is reassigned before each
 * command that opens a detail dialog. Values are captured into locals during Run and asserted
 * after the handler is detached.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.RecordingConfig;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.TableViews.Configuration.Recording;
using Xunit;
using static Garvanex.Shell.Tests.Shell.ConsoleDriver;

namespace Garvanex.Shell.Tests.Shell
{
    /// <summary>
    /// Behind the licence, a recording configuration keeps the schedule that controls it.
    /// </summary>
    public class RecordingConfigTests
    {
        /// <summary>
        /// On the recording page a new configuration is refused without a controller (its "Controlled by" field shows the
        /// error), takes a new recording schedule in the "Profiles and schedules" selector, saves, lists the schedule as its
        /// controller (the schedule's type in words), and its edit view, as the page opens it, shows the schedule and saves again.
        /// </summary>
        [Fact]
        public void AConfigurationKeepsTheScheduleThatControlsIt()
        {
            // A suffix shared by both titles ties the selector and table lookups to this run's
            // objects.
            var suffix = Guid.NewGuid().ToString("N").Substring(0, 6);
            string refusedError = null, typeWords = null;
            int? listed = null, reopened = null, scheduleId = null;
            // Acts only on the single-resource selector: it chooses the schedule by title,
            // confirms it with OK, and sets Cancel.
            EventHandler<DialogUtils.DialogShowingEventArgs> pickSchedule = (sender, e) =>
            {
                if ((e.Form as ViewDialogForm)?.ViewModel is SelectSingleResourceSelectorViewModel selector)
                {
                    selector.Current = selector.Items.First(x => x.Title == "Weekdays " + suffix);
                    selector.OkCommand.Execute(null);
                    e.Cancel = true;
                }
            };
            // DialogShowing is a static event, so it is detached in finally; otherwise a failing
            // run would leave the handler attached for later tests.
            DialogUtils.DialogShowing += pickSchedule;
            try
            {
                var failures = ConsoleDriver.Run(async run =>
                {
                    var table = await OpenPage<RecordingTableViewModel>(run, ViewType.Recording);
                    // The first answer saves the new schedule, which the selector later finds by
                    // title.
                    run.Answer = form => Save(form, "Weekdays " + suffix);
                    table.Actions.First(x => x.Text == CSObjectTypes.RecordingSchedule.GetCsObjectInfo().NewItemCommandTitle).Execute(null);
                    run.Answer = form =>
                    {
                        // Saving before any controller is chosen is what makes the Controlled by
                        // field show its error.
                        Save(form, "Always " + suffix);
                        // Find searches nested controls, and indexing [0] throws if the field is
                        // absent.
                        var controlledBy = (CscIconEditBox)form.Controls.Find("_controlledByEdit", true)[0];
                        refusedError = controlledBy.CscIconTextEditButton.IconTextEdit.ErrorText;
                        // The selector this opens is answered by the DialogShowing handler, which
                        // then allows the OK that follows.
                        Page(form).ChangeControllerCommand.Execute(null);
                        ((ICSObjectViewModel)((ViewDialogForm)form).ViewModel).OkCommand.Execute(null);
                    };
                    table.Actions.First(x => x.ActionType == UserActionType.Create && x.IsDefault).Execute(null);
                    // The refresh brings both new rows into Items before they are looked up.
                    await table.RefreshAsync();
                    var schedule = table.Items.First(x => x.Title == "Weekdays " + suffix);
                    scheduleId = schedule.Id;
                    typeWords = Globals.Formatters.CsObjectTypeFormatter.Format(null, schedule.ItemType, null);
                    var row = table.Items.First(x => x.Title == "Always " + suffix);
                    listed = row.ControllerId;
                    run.Answer = form =>
                    {
                        // Read from the edit page as the row's Edit opens it, before it is saved
                        // under a new title.
                        reopened = Page(form).ControllerResourceId;
                        Save(form, "Always " + suffix + " again");
                    };
                    Edit(table, row);
                    await table.RefreshAsync();
                    // After the second save, the renamed row must still have the schedule as its
                    // controller.
                    Assert.Contains(table.Items, x => x.Title == "Always " + suffix + " again" && x.ControllerId == scheduleId);
                });
                // The failures Run collected are joined into the assertion message.
                Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            }
            finally
            {
                DialogUtils.DialogShowing -= pickSchedule;
            }

            Assert.False(string.IsNullOrEmpty(refusedError), "the refused configuration's Controlled by field shows no error");
            Assert.Equal(scheduleId, listed);
            Assert.Equal(scheduleId, reopened);
            Assert.Equal("Recording schedule", typeWords);
        }

        /// <summary>
        /// Throws if the form is not a ViewDialogForm or has no recording configuration page.
        /// </summary>
        private static RecordingConfigurationDetailViewModel Page(Form form)
        {
            return ((ICSObjectViewModel)((ViewDialogForm)form).ViewModel).PageViewModelInfos.Values
                .Select(x => x.ViewModel).OfType<RecordingConfigurationDetailViewModel>().First();
        }
    }
}
