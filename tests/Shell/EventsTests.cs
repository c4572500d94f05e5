using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Action;
using Garvanex.Shell.Views.DetailViews.Event;
using Garvanex.Shell.Views.DetailViews.VcaCounter;
using Garvanex.Shell.Views.TableViews.EventsActions.Actions;
using Garvanex.Shell.Views.TableViews.EventsActions.Counters;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.TableViews.EventsActions.Events;
using Garvanex.Shell.Views.TableViews.EventsActions.Subjects;
using Garvanex.Shell.Views.TableViews.EventsActions.Tags;
using Xunit;
using static Garvanex.Shell.Tests.Shell.ConsoleDriver;

namespace Garvanex.Shell.Tests.Shell
{
    /// <summary>
    /// Behind the licence, the jobs of the events and actions pages.
    /// </summary>
    public class EventsTests
    {
        /// <summary>
        /// A new event whose type is picked as an OPC client variable opens its OPC page (before, loading the page of a
        /// new event, whose condition has no value type yet, threw and the event could not be made).
        /// </summary>
        [Fact]
        public void ANewOpcClientVariableEventOpensItsPage()
        {
            bool shown = false;
            RunPicking(async run =>
            {
                var table = await OpenPage<EventsTableViewModel>(run, ViewType.Events);
                table.SetSelectedItems(new EventsTableItem[0]);
                run.Answer = form =>
                {
                    shown = ((ICSObjectViewModel)((ViewDialogForm)form).ViewModel).PageViewModelInfos.Values
                        .Any(x => x.IsVisible && x.ViewModel is OpcClientEventDetailViewModel);
                    form.Close();
                };
                table.Actions.First(x => x.ActionType == UserActionType.Create).Execute(null);
            }, EventTypes.OpcClientVariable);

            Assert.True(shown, "the new OPC client variable event shows no OPC page");
        }

        /// <summary>
        /// A new digital input event, once its source channel is chosen, offers that channel's inputs in its Input list
        /// (before, the list stayed as empty as it was before the source was chosen).
        /// </summary>
        [Fact]
        public void ANewDigitalInputEventOffersItsSourcesInputs()
        {
            int offered = -1;
            RunPicking(async run =>
            {
                var table = await OpenPage<EventsTableViewModel>(run, ViewType.Events);
                table.SetSelectedItems(new EventsTableItem[0]);
                run.Answer = form =>
                {
                    Page<DigitalInputEventDetailViewModel>(form).ChangeSourceCommand.Execute(null);
                    var input = (Garvanex.Controls.UserControls.CscLookupEditBox)form.Controls.Find("_input", true).First();
                    offered = ((System.Collections.IList)input.LookUpEdit.Properties.DataSource).Count;
                    form.Close();
                };
                table.Actions.First(x => x.ActionType == UserActionType.Create).Execute(null);
            }, EventTypes.DigitalInputEvent);

            Assert.Equal(1, offered);
        }

        /// <summary>
        /// A new VCA counter on a channel takes the counter its camera offers and is listed with it (before, the camera
        /// offered none and the counter could not be saved).
        /// </summary>
        [Fact]
        public void ANewVcaCounterTakesItsCamerasCounter()
        {
            string title = "Hall " + Guid.NewGuid().ToString("N").Substring(0, 6);
            RunPicking(async run =>
            {
                var table = await OpenPage<CountersTableViewModel>(run, ViewType.Counters);
                run.Answer = form =>
                {
                    var page = Page<VcaCounterDetailViewModel>(form);
                    page.SelectChannelIdCommand.Execute(null);
                    for (var i = 0; i < 50 && page.VcaCounter == null; i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                    }

                    Save(form, title);
                };
                table.Actions.First(x => x.Text == CSObjectTypes.VcaCounter.GetCsObjectInfo().NewItemCommandTitle).Execute(null);
                await table.RefreshAsync();
                Assert.Contains(table.Items, x => x.Title == title && x.VcaCounterName == "Counter 1");
            });
        }

        /// <summary>
        /// A new recording server connection event shows its fields named and as wide as the others (before, its view had
        /// no layout or captions: five unnamed boxes a few letters wide); saved, it lists under its kind and reopens in
        /// its own page (before, it was saved under a number the stand-in's event kinds did not know, listed as "20201"
        /// and reopened as unknown).
        /// </summary>
        [Fact]
        public void ARecordingServerConnectionEventReopensInItsPage()
        {
            string title = "Link " + Guid.NewGuid().ToString("N").Substring(0, 6);
            string typeWords = null;
            bool reopened = false;
            Garvanex.Controls.UserControls.CscIconEditBox server = null;
            int titleWidth = 0;
            RunPicking(async run =>
            {
                var table = await OpenPage<EventsTableViewModel>(run, ViewType.Events);
                table.SetSelectedItems(new EventsTableItem[0]);
                run.Answer = form =>
                {
                    form.PerformLayout();
                    server = (Garvanex.Controls.UserControls.CscIconEditBox)form.Controls.Find("_recordingServer", true).First();
                    titleWidth = form.Controls.Find("_title", true).First().Width;
                    Save(form, title);
                };
                table.Actions.First(x => x.ActionType == UserActionType.Create).Execute(null);
                await table.RefreshAsync();
                var row = table.Items.First(x => x.Title == title);
                typeWords = Globals.Formatters.EnumDisplayNameFormatter.Format(null, row.EventType, null);
                run.Answer = form =>
                {
                    reopened = ((ICSObjectViewModel)((ViewDialogForm)form).ViewModel).PageViewModelInfos.Values
                        .Any(x => x.IsVisible && x.ViewModel is RecordingServerConnectionEventDetailViewModel);
                    form.Close();
                };
                Edit(table, row);
            }, EventTypes.RecordingServerConnection);

            Assert.Equal("Recording server", server.Caption);
            Assert.True(server.Width > 200 && server.Width == titleWidth, "the recording server field is " + server.Width + " wide, the title " + titleWidth);
            Assert.Equal("Recording server connection", typeWords);
            Assert.True(reopened, "the saved event does not reopen in its recording server connection page");
        }

        /// <summary>
        /// The source of a new channel condition event and the target of a new PTZ preset action are chosen among the
        /// channels (before, no event or action of those kinds was configured, so their selectors did not open).
        /// </summary>
        [Fact]
        public void ANewConditionsSourceAndAPtzPresetsTargetAreChannels()
        {
            int source = 0, target = 0, entrance = -1;
            RunPicking(async run =>
            {
                var events = await OpenPage<EventsTableViewModel>(run, ViewType.Events);
                entrance = Globals.CurrentSession.DataReader.GetCache<DeviceChannel>().Values.First(x => x.Id == 5).Id;
                events.SetSelectedItems(new EventsTableItem[0]);
                run.Answer = form =>
                {
                    var page = ((ICSObjectViewModel)((ViewDialogForm)form).ViewModel).PageViewModelInfos.Values.Where(x => x.IsVisible).Select(x => x.ViewModel).OfType<EventDetailViewModel>().First();
                    page.ChangeSourceCommand.Execute(null);
                    source = page.SourceId;
                    form.Close();
                };
                events.Actions.First(x => x.ActionType == UserActionType.Create).Execute(null);
                var actions = await OpenPage<ActionsTableViewModel>(run, ViewType.Actions);
                actions.SetSelectedItems(new ActionsTableItem[0]);
                run.Answer = form =>
                {
                    var page = Page<ActivatePtzPresetActionDetailViewModel>(form);
                    page.ChangeTargetCommand.Execute(null);
                    target = page.TargetId;
                    form.Close();
                };
                actions.Actions.First(x => x.ActionType == UserActionType.Create).Execute(null);
            }, EventTypes.ChannelCondition, ActionTypes.ActivatePtzPreset);

            Assert.Equal(entrance, source);
            Assert.Equal(entrance, target);
        }

        /// <summary>
        /// A channel condition on a fractional value, renamed and saved again where the decimal separator is a comma, keeps
        /// its value (before, the value shown as "1.5" was read back in that culture and saved as 15).
        /// </summary>
        [Fact]
        public void AConditionsFractionalValueKeepsItUnderACommaCulture()
        {
            string title = "Level " + Guid.NewGuid().ToString("N").Substring(0, 6);
            double? value = null;
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                RunPicking(async run =>
                {
                    var table = await OpenPage<EventsTableViewModel>(run, ViewType.Events);
                    table.SetSelectedItems(new EventsTableItem[0]);
                    run.Answer = form =>
                    {
                        var page = Page<ConditionEventDetailViewModel>(form);
                        page.ChangeSourceCommand.Execute(null);
                        page.Variable = "level";
                        page.ValueType = VariableValueTypes.Double;
                        page.Value = "1.5";
                        Save(form, title);
                    };
                    table.Actions.First(x => x.ActionType == UserActionType.Create).Execute(null);
                    await table.RefreshAsync();
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                    run.Answer = form => Save(form, title + " 2");
                    Edit(table, table.Items.First(x => x.Title == title));
                    System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                    await table.RefreshAsync();
                    value = Globals.CurrentSession.DataReader.GetData<Event>().Values.First(x => x.Title == title + " 2").DecodeAsConditionData().DoubleValue;
                }, EventTypes.ChannelCondition);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }

            Assert.Equal(1.5, value);
        }

        /// <summary>
        /// The subjects page's Test asks for the query in its query dialog; run, the matches dialog lists the tag that
        /// the query names (before, the query dialog never opened and Test did nothing).
        /// </summary>
        [Fact]
        public void TheSubjectsTestRunsTheQueryAndShowsTheMatchingTag()
        {
            string tag = "Gold " + Guid.NewGuid().ToString("N").Substring(0, 6);
            bool asked = false;
            TestDialogViewModel matches = null;
            RunConsole(async run =>
            {
                var tags = await OpenPage<TagsTableViewModel>(run, ViewType.Tags);
                run.Answer = form => Save(form, tag);
                tags.Actions.First(x => x.ActionType == UserActionType.Create).Execute(null);

                var subjects = await OpenPage<SubjectsTableViewModel>(run, ViewType.Subjects);
                run.Answer = form =>
                {
                    var view = form.Controls.OfType<Control>().SelectMany(All).OfType<TestQueryView>().First();
                    var query = (TestQueryViewModel)((IView)view).ViewModel;
                    asked = true;
                    // typed into the query box, as a user does
                    ((Garvanex.Controls.UserControls.CscTextBox)view.Controls.Find("_text", true).First()).TextEdit.EditValue = "a car of " + tag;
                    run.Answer = next =>
                    {
                        matches = (TestDialogViewModel)((IView)next.Controls.OfType<Control>().SelectMany(All).OfType<TestDialogView>().First()).ViewModel;
                        next.Close();
                    };
                    query.OkCommand.Execute(null);
                };
                subjects.Actions.First(x => x.Name == "Test").Execute(null);
                for (var i = 0; i < 200 && (matches == null || matches.TestMultiPageViewModel.TagsPageViewModel.TagsGridViewModel.Items.Count == 0); i++)
                {
                    await Task.Delay(100);
                }
            });

            Assert.True(asked, "Test asked for no query");
            Assert.True(matches != null, "Test showed no matches");
            Assert.Contains(matches.TestMultiPageViewModel.TagsPageViewModel.TagsGridViewModel.Items, x => x.Title == tag);
        }

        /// <summary>
        /// The subjects test's query is refused while one runs, so two runs don't mix their rows in the matches; once
        /// its grids are filled it can run again (before, it stayed enabled while the matches were looked up).
        /// </summary>
        [Fact]
        public void TheSubjectsTestQueryIsRefusedWhileOneRuns()
        {
            bool enabledWhileRunning = true, enabledAfter = false;
            RunConsole(async run =>
            {
                var matches = new TestDialogViewModel().TestMultiPageViewModel;
                matches.QueryCommand.Execute(null);
                enabledWhileRunning = matches.QueryCommand.CanExecute(null);
                for (var i = 0; i < 100 && !matches.QueryCommand.CanExecute(null); i++)
                {
                    await Task.Delay(100);
                }

                enabledAfter = matches.QueryCommand.CanExecute(null);
            });

            Assert.False(enabledWhileRunning, "the query could run again while one ran");
            Assert.True(enabledAfter, "the query stayed refused after its run");
        }

        private static T Page<T>(Form form) => ((ICSObjectViewModel)((ViewDialogForm)form).ViewModel).PageViewModelInfos.Values.Select(x => x.ViewModel).OfType<T>().First();

        private static System.Collections.Generic.IEnumerable<Control> All(Control control) => new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(All));

        /// <summary>
        /// Runs the console with the dialogs that a new event or action opens answered as a user would: the type picker
        /// takes the first of the kinds given, a source or target selector the seed's Entrance channel (id 5).
        /// </summary>
        private static void RunPicking(Func<ConsoleRun, Task> drive, params object[] kinds)
        {
            EventHandler<DialogUtils.DialogShowingEventArgs> pick = (sender, e) =>
            {
                var model = (e.Form as ViewDialogForm)?.ViewModel;
                if (model is SingleItemSelectorViewModel<CategorizedItemGridItem> picker)
                {
                    picker.Current = picker.Items.First(x => kinds.Any(kind => Equals(x.Id, kind)));
                    picker.OkCommand.Execute(null);
                    e.Cancel = true;
                }
                else if (model is GridSelectorViewModelBase selector)
                {
                    selector.Current = selector.Items.Cast<ICSObject>().First(x => x is DeviceChannel && x.Id == 5);
                    selector.OkCommand.Execute(null);
                    e.Cancel = true;
                }
            };
            DialogUtils.DialogShowing += pick;
            try
            {
                RunConsole(drive);
            }
            finally
            {
                DialogUtils.DialogShowing -= pick;
            }
        }

        private static void RunConsole(Func<ConsoleRun, Task> drive)
        {
            var failures = ConsoleDriver.Run(drive);
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
        }
    }
}
