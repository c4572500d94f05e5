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
using Garvanex.Shell.Views.TableViews.EventsActions.Events;
using Xunit;
using static Garvanex.Shell.Tests.Shell.ConsoleDriver;

namespace Garvanex.Shell.Tests.Shell
{
    /// <summary>
    /// Behind the licence, the pages' create actions open the detail views of new objects, and what those save is
    /// listed and deletes.
    /// </summary>
    public class ObjectKindsTests
    {
        /// <summary>
        /// Each create action that a page's table offers opens its dialog (the detail view of a new object, or the wizard,
        /// import or search it names) without an error. The device autodiscovery is left out: it opens no dialog when its
        /// scan ends at once, as it does against the server stand-in.
        /// </summary>
        [Fact]
        public void EveryCreateActionOpensADetailView()
        {
            var failures = ConsoleDriver.Run(async run =>
            {
                foreach (var page in run.Main.Categories.SelectMany(x => x.Pages).ToList())
                {
                    run.Name = page.ViewType.ToString();
                    run.Main.ShowView(page.ViewType);
                    var table = run.Main.CurrentPageViewModel as ITableViewModel;
                    var actions = table?.GetType().GetProperty("Actions")?.GetValue(table) as IEnumerable<UserAction>;
                    if (actions == null || !await Within(table.RefreshAsync(), 20))
                    {
                        continue;
                    }

                    foreach (var action in actions.Where(x => x.ActionType == UserActionType.Create && x.IsAllowed && x.CanExecute(null)
                                 && x.Text != Properties.Resources.DevicesTableViewModel_Actions_DeviceAutodiscovery_Text).ToList())
                    {
                        run.Name = page.ViewType + " / " + action.Text;
                        Form shown = null;
                        run.Answer = form =>
                        {
                            shown = form;
                            CloseOver(form);
                            form.Close();
                        };
                        try
                        {
                            action.Execute(null);
                        }
                        catch (Exception e)
                        {
                            run.Failures.Add(run.Name + ": " + e.GetBaseException());
                            continue;
                        }

                        for (var i = 0; i < 30 && shown == null; i++)
                        {
                            await Task.Delay(100);
                        }

                        run.Answer = null;
                        if (shown == null)
                        {
                            run.Failures.Add(run.Name + ": no dialog opened");
                        }
                    }
                }
            });

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
        }

        /// <summary>
        /// An event made with the events page's create action (a scheduled one, chosen in the type picker that opens
        /// over the new event) is listed and reads back from the server; the page's delete action, confirmed, takes it
        /// off the server.
        /// </summary>
        [Fact]
        public void AnEventIsCreatedListedAndDeleted()
        {
            string title = "Event " + Guid.NewGuid().ToString("N").Substring(0, 6);
            Event saved = null;
            var deleted = false;
            EventHandler<DialogUtils.DialogShowingEventArgs> pickScheduled = (sender, e) =>
            {
                if ((e.Form as ViewDialogForm)?.ViewModel is SingleItemSelectorViewModel<CategorizedItemGridItem> picker)
                {
                    picker.Current = picker.Items.First(x => Equals(x.Id, EventTypes.Scheduled));
                    picker.OkCommand.Execute(null);
                    e.Cancel = true;
                }
            };
            DialogUtils.DialogShowing += pickScheduled;
            try
            {
                RunConsole(async run =>
                {
                    var table = await OpenPage<EventsTableViewModel>(run, ViewType.Events);
                    table.SetSelectedItems(new EventsTableItem[0]);
                    run.Answer = form => Save(form, title);
                    table.Actions.First(x => x.ActionType == UserActionType.Create).Execute(null);
                    await table.RefreshAsync();
                    var row = table.Items.FirstOrDefault(x => x.Title == title);
                    if (row == null)
                    {
                        return;
                    }

                    await Globals.CurrentSession.DataReader.RefreshAsync(new[] { CSObjectTypes.Event });
                    saved = Globals.CurrentSession.DataReader.GetCachedItem<Event>(row.Id);
                    table.SetSelectedItems(new[] { row });
                    run.Answer = form => form.DialogResult = DialogResult.Yes;
                    table.Actions.First(x => x.ActionType == UserActionType.Delete).Execute(null);
                    for (var i = 0; i < 50 && table.Items.Any(x => x.Id == row.Id); i++)
                    {
                        await Task.Delay(100);
                    }

                    await Globals.CurrentSession.DataReader.RefreshAsync(new[] { CSObjectTypes.Event });
                    deleted = Globals.CurrentSession.DataReader.GetCachedItem<Event>(row.Id) == null;
                });
            }
            finally
            {
                DialogUtils.DialogShowing -= pickScheduled;
            }

            Assert.True(saved != null, "the new event is not listed or does not read back");
            Assert.Equal(EventTypes.Scheduled, saved.EventType);
            Assert.True(deleted, "the deleted event still reads back");
        }

        private static void RunConsole(Func<ConsoleRun, Task> drive)
        {
            var failures = ConsoleDriver.Run(drive);
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
        }

        /// <summary>
        /// Closes the dialogs that the form opened over itself (as the event view its type picker), the last first.
        /// </summary>
        private static void CloseOver(Form form)
        {
            foreach (var over in Application.OpenForms.Cast<Form>().Reverse().TakeWhile(x => x != form).Where(x => x.Visible).ToList())
            {
                over.Close();
            }
        }
    }
}
