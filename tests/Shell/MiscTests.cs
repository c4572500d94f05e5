/*
 * Drives the console through three scenarios inside ConsoleDriver.Run, asserts that Run reports no
 * failures, and then checks the values each scenario stored in its locals. The first reads the
 * formatted cells of the visible grid on two channel pages. The second steps the setup wizard to
 * its events step and answers every nested modal dialog from a timer. The third writes a recording
 * configuration, a storage directory and a channel update in one request, then opens the details
 * of each row of that storage. Descendants walks a control tree, Until polls while pumping
 * messages, and Nested answers the dialogs that open while a body runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.TableViews.Monitoring.Storages;
using Garvanex.Shell.Views.Wizards.InitialSetup;
using Garvanex.Shell.Views.Wizards.InitialSetup.EventsActions;
using Xunit;
using static Garvanex.Shell.Tests.Shell.ConsoleDriver;

namespace Garvanex.Shell.Tests.Shell
{
    /// <summary>
    /// Behind the licence: the storage columns of the channels pages, the setup wizard's events and actions step and
    /// Monitoring → Storages → View streams.
    /// </summary>
    public class MiscTests
    {
        // Configuration → Channels and Monitoring → Channels name the seed's storage by its title.
        [Fact]
        public void TheChannelsPagesNameTheirStorage()
        {
            // Holds one line per page, so a failing equality shows which page lacked the title and
            // what storage-like cells it showed instead.
            var shown = new List<string>();
            Assert.Empty(Run(async run =>
            {
                foreach (var page in new[] { ViewType.Channels, ViewType.MonitorChannels })
                {
                    await OpenPage<ITableViewModel>(run, page);
                    // Lets queued window messages run before the grid is searched, because First
                    // below throws unless some visible grid already has rows.
                    Application.DoEvents();
                    // Descendants searches the whole control tree of the main form, so a grid
                    // nested in panels is found as well as a top-level one.
                    var grid = Descendants(Application.OpenForms.OfType<MainFormView>().Single()).OfType<DataGridView>().First(x => x.Visible && x.RowCount > 0);
                    var cells = grid.Rows.Cast<DataGridViewRow>().SelectMany(x => x.Cells.Cast<DataGridViewCell>()).Select(x => Convert.ToString(x.FormattedValue));
                    // Without "Main storage", the line becomes the page name, ": " and up to three
                    // cells containing "torage" joined by "|". That substring matches both
                    // "Storage" and "storage", and the result can never equal the expected text.
                    shown.Add(page + (cells.Any(x => x.Contains("Main storage")) ? " names Main storage" : ": " + string.Join("|", cells.Where(x => x.Contains("torage")).Take(3))));
                }
            }));

            // The expected order follows the order of the pages array in the loop.
            Assert.Equal(new[] { "Channels names Main storage", "MonitorChannels names Main storage" }, shown);
        }

        // The setup wizard's step 4 with "e-mail on recording error" and a new action made from its "..." (the action's
        // type fixed: no type chooser) makes a rule of the built-in recording-error event for the server.
        [Fact]
        public void TheWizardsEventsStepMakesRules()
        {
            var rules = new List<EventActionRule>();
            var seen = new List<string>();
            // The random six-character suffix keeps the title unique, so seen can be compared by
            // plain equality with the title alone.
            var title = "Mail " + Guid.NewGuid().ToString("N").Substring(0, 6);
            Assert.Empty(Run(async run =>
            {
                // The answer is set before SetupWizardCommand runs below, and it receives the
                // wizard's dialog form.
                run.Answer = form =>
                {
                    var wizard = (WizardViewModel)((ViewDialogForm)form).ViewModel;
                    Nested(() =>
                    {
                        // Three skips pass the first three steps, and ExecuteNextStepCommand opens
                        // step 4, whose dialogs the timer then answers.
                        wizard.SkipNextStepCommand.Execute(null);
                        wizard.SkipNextStepCommand.Execute(null);
                        wizard.SkipNextStepCommand.Execute(null);
                        wizard.ExecuteNextStepCommand.Execute(null);
                    }, dialog =>
                    {
                        // This is null for a form that is not a ViewDialogForm, and such a form
                        // falls through to the last two branches.
                        var viewModel = (dialog as ViewDialogForm)?.ViewModel;
                        if (viewModel is EventsActionsWizardViewModel events)
                        {
                            // Out of the timer's tick, which doesn't come again while its handler waits in a dialog.
                            dialog.BeginInvoke((System.Action)(() =>
                            {
                                events.IsEmailNotificationOnArchiveRecordingErrorEnabled = true;
                                // The command returns only after its nested selector and
                                // new-action dialogs have closed, so the title read next already
                                // reflects the saved action.
                                events.ChangeEmailActionForArchiveRecordingErrorCommand.Execute(null);
                                seen.Add(events.EmailNotificationOnArchiveRecordingErrorActionTitle);
                                events.OkCommand.Execute(null);
                            }));
                        }
                        else if (Descendants(dialog).OfType<ResourceView>().FirstOrDefault()?.ViewModel is SelectSingleResourceSelectorViewModel selector)
                        {
                            // Choosing the Create action makes a new action instead of picking an
                            // existing one.
                            dialog.BeginInvoke((System.Action)(() => selector.Actions.First(x => x.ActionType == UserActionType.Create).Execute(null)));
                        }
                        else if (viewModel is ICSObjectViewModel)
                        {
                            // The new action's detail dialog is saved under the unique title
                            // checked at the end.
                            dialog.BeginInvoke((System.Action)(() => Save(dialog, title)));
                        }
                        else if (dialog is ViewDialogForm)
                        {
                            // Any other view dialog is recorded and closed, so an unexpected
                            // dialog puts an extra entry in seen and fails the equality below.
                            seen.Add("closed " + viewModel?.GetType().Name);
                            dialog.Close();
                        }
                        else
                        {
                            // Other modal forms, such as confirmations, are answered Yes; setting
                            // DialogResult closes a modal form.
                            dialog.DialogResult = DialogResult.Yes;
                        }
                    });
                    // Runs after Nested returns, which means step 4 has already finished.
                    wizard.ExitCommand.Execute(null);
                };
                run.Main.SetupWizardCommand.Execute(null);
                // The rules are read on a worker thread and awaited, so the UI thread keeps
                // pumping messages meanwhile.
                rules.AddRange((await Task.Run(() => Globals.CurrentSession.DataReader.GetData<EventActionRule>())).Values);
            }));

            // Exactly one entry means only the action title was recorded and no stray dialog was
            // closed.
            Assert.Equal(new[] { title }, seen);
            Assert.Contains(rules, x => x.EventId == SystemId.EventRecordingError && x.SourceId == SystemId.BuiltInCentralServerId);
        }

        // A directory of the seed's storage and a channel recorded to it: Monitoring → Storages → View streams lists the
        // channel's main stream.
        [Fact]
        public void ViewStreamsListsTheStoragesStreams()
        {
            // Starts at -1, so the assertion fails if no details dialog is ever answered.
            var streams = -1;
            Assert.Empty(Run(async run =>
            {
                // The temp path exists on any machine, so the new directory points at a real
                // folder.
                var path = System.IO.Path.GetTempPath();
                var config = new RecordingConfig { Id = Globals.CurrentSession.IdGenerator.GetNextId(), Title = "Streams " + Guid.NewGuid().ToString("N").Substring(0, 6), FolderId = 1 };
                // First throws if the seed has no channel with this title.
                var channel = Globals.CurrentSession.DataReader.GetData<DeviceChannel>().Values.First(x => x.Title == "Yard north").CloneEx();
                channel.RecordingGroupId = config.Id;
                var request = new CentralServer.UpdateRequest();
                // All three objects go in one request, with the configuration created before the
                // channel update that refers to its Id.
                request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Create, config));
                request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Create, new StorageDirectory { Id = Globals.CurrentSession.IdGenerator.GetNextId(), StorageId = 3, ServerId = 2, Path = path }));
                request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Update, channel));
                // A non-zero error code stops the test here, before the page opens.
                Assert.Equal(ErrorCode.NoError, Utils.UpdateObjects(request).ErrorCode);
                var storages = await OpenPage<StoragesTableViewModel>(run, ViewType.MonitorStorages);
                // the storage's rows, one per directory: the streams show under the directory its channels write to
                foreach (var row in storages.Items.Where(x => x.CsObject.Id == 3).ToList())
                {
                    // The answer is reassigned for each row before that row's Details action runs.
                    run.Answer = form =>
                    {
                        var detail = ((ArchiveStatsEntryDetailDialogViewModel)((ViewDialogForm)form).ViewModel).InnerModel;
                        // Waits for at most ten 100 ms polls; if no item arrives in that time,
                        // Count stays 0 and leaves streams unchanged.
                        Until(() => detail.Items.Count > 0, 10);
                        // Keeps the largest count over the rows, because only the directory its
                        // channels write to lists streams.
                        streams = Math.Max(streams, detail.Items.Count);
                        form.Close();
                    };
                    storages.SetSelectedItems(new[] { row });
                    // The Details action is found by its tag and acts on the selection set just
                    // above.
                    storages.Actions.First(x => Equals(x.Tag, "Details")).Execute(null);
                }
            }));

            // The message reports the failure when every row's details dialog stayed empty.
            Assert.True(streams > 0, "View streams lists no stream");
        }

        /// <summary>
        /// Depth-first: each child comes first, then its own descendants, so a form holding a panel
        /// with a grid yields the panel, then the grid.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));
        }

        /// <summary>
        /// Checks the condition before each wait and returns as soon as it holds. It never throws,
        /// so with tries 10 it gives up after about a second.
        /// </summary>
        private static void Until(Func<bool> condition, int tries = 100)
        {
            for (var i = 0; i < tries && !condition(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Runs the body, which shows dialogs over the one being answered, and answers each modal dialog once it shows.
        /// </summary>
        private static void Nested(System.Action body, Action<Form> answer)
        {
            // Seeding with the forms already open keeps the main form and the dialog being
            // answered from being answered again. HashSet.Add returns false for repeats, so each
            // form is answered once.
            var handled = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            // A Windows Forms timer ticks on the UI thread, so it fires while the modal loops
            // inside body pump messages. Disposing it after body returns stops further answers.
            using (var timer = new Timer { Interval = 200 })
            {
                // ToList copies the matches before answering, because an answer can open or close
                // forms and change OpenForms during enumeration.
                timer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(x => x.Visible && x.Modal && handled.Add(x)).ToList().ForEach(answer);
                timer.Start();
                body();
            }
        }
    }
}
