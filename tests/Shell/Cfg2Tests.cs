/*
 * Drives the console's Configuration pages through ConsoleDriver.Run and checks that objects made
 * there are saved, listed and reopened with what was entered. Each test opens a page with OpenPage
 * and sets run.Answer to a handler that fills in or reads the dialog opened by the action that
 * follows. It then runs the page's create command or Edit, refreshes the table and reads the row
 * or the session's cached object. The failures list Run returns is asserted empty first, then the
 * values captured inside the run. Titles carry a random six-character suffix, so a lookup by title
 * finds only this run's object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.AccessControlConfig;
using Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions;
using Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions.Editors;
using Garvanex.Shell.Views.DetailViews.AccessControlConfig.Legacy;
using Garvanex.Shell.Views.DetailViews.BolidOrionConfig;
using Garvanex.Shell.Views.DetailViews.DataSourceProfile;
using Garvanex.Shell.Views.DetailViews.OnvifServer;
using Garvanex.Shell.Views.DetailViews.SharedChannel;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.TableViews.Configuration.AccessControl;
using Garvanex.Shell.Views.TableViews.Configuration.DataSources;
using Garvanex.Shell.Views.TableViews.Configuration.OnvifServers;
using Garvanex.Shell.Views.TableViews.Configuration.SharedChannels;
using Xunit;
using static Garvanex.Shell.Tests.Shell.ConsoleDriver;

namespace Garvanex.Shell.Tests.Shell
{
    /// <summary>
    /// Behind the licence: jobs of the Configuration pages from Maps to Control panels.
    /// </summary>
    public class Cfg2Tests
    {
        /// <summary>
        /// A data source profile whose encoding and line ending are chosen on its Configuration page is saved with
        /// them (the page's sample view reformatted on each change and failed on the transaction marks the profile
        /// has no mapping for, which ended the console).
        /// </summary>
        [Fact]
        public void ADataSourceProfileIsSavedWithItsEncoding()
        {
            // Guid "N" format is 32 hex digits with no dashes, so the first six give a short
            // suffix that keeps the title unique across runs.
            string title = "Profile " + Guid.NewGuid().ToString("N").Substring(0, 6);
            // Stays null when no row has the title; the second assert reports that before
            // CharacterSet is read.
            CentralServer.DataSourceProfile saved = null;
            var failures = ConsoleDriver.Run(async run =>
            {
                var table = await OpenPage<DataSourcesTableViewModel>(run, ViewType.DataSources);
                // Set before the new item command runs, so the dialog that command opens is
                // handled here.
                run.Answer = form =>
                {
                    var viewModel = (BaseObjectViewModel)((ViewDialogForm)form).ViewModel;
                    viewModel.ActiveViewType = PageViewType.DataSourceProfileConfiguration;
                    // The editor belongs to the configuration page's view model, reached through
                    // PageViewModelInfos once that page is active.
                    var editor = ((DataSourceProfileConfigurationViewModel)viewModel.PageViewModelInfos[PageViewType.DataSourceProfileConfiguration].ViewModel).DataProfileEditor;
                    editor.CodePage = 437;
                    editor.LineEndingType = "\r\n";
                    // Pumps the message loop for one second, about 50 passes of DoEvents with a 20
                    // ms sleep, so the sample view's reformatting queued by the two changes runs,
                    // and can fail, before Save.
                    for (var started = DateTime.Now; DateTime.Now - started < TimeSpan.FromSeconds(1); System.Threading.Thread.Sleep(20))
                    {
                        Application.DoEvents();
                    }

                    Save(form, title);
                };
                // The command is picked by its text, the new item title the model helpers give
                // DataSourceProfile; Single throws if no action, or more than one, has that text.
                table.Actions.Single(x => x.Text == Garvanex.Shell.Data.ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.DataSourceProfile).NewItemCommandTitle).Execute(null);
                await table.RefreshAsync();
                var row = table.Items.FirstOrDefault(x => x.Title == title);
                // The profile is read from the session's cache by the row's id, so the assertion
                // can decode its configuration with GetConfigAsPos.
                saved = row == null ? null : Globals.CurrentSession.DataReader.GetCachedItem<CentralServer.DataSourceProfile>(row.Id);
            });

            // Joining with new lines puts each failure on its own line of the assertion message.
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            Assert.True(saved != null, "the new profile is not listed");
            Assert.Equal(437, saved.GetConfigAsPos().CharacterSet);
        }

        /// <summary>
        /// A shared channel made for a video platform keeps its sharing type and stream address: Edit reopens it with
        /// them (the server kept no type, so it reopened as a generic target with an empty address).
        /// </summary>
        [Fact]
        public void ASharedChannelReopensWithItsTypeAndAddress()
        {
            string url = "rtmp://localhost/live/" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // Nullable so that, if the read callback never runs, the comparison with Youtube below
            // fails on null.
            SharedChannelTypes? type = null;
            string reopened = null;
            var failures = CreateAndReopenSharedChannel(SharedChannelTypes.Youtube, details => details.Url = url, details =>
            {
                type = details.SharedChannelType;
                reopened = details.Url;
            });

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            Assert.Equal(SharedChannelTypes.Youtube, type);
            Assert.Equal(url, reopened);
        }

        /// <summary>
        /// A generic shared channel saved with authentication on and a user name reopens with them (Save wrote no
        /// credentials for any type).
        /// </summary>
        [Fact]
        public void AGenericSharedChannelKeepsItsUserName()
        {
            string user = "operator" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string reopened = null;
            var failures = CreateAndReopenSharedChannel(SharedChannelTypes.Generic, details =>
            {
                // The random user name also ends the address, so the address is unique too.
                details.Url = "rtmp://localhost/live/" + user;
                details.UseAuthentication = true;
                details.Username = user;
                details.Password = "secret";
            }, details => reopened = details.Username);

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            Assert.Equal(user, reopened);
        }

        /// <summary>
        /// Creates a shared channel of the given type from a channel on the Shared channels page, filled in by
        /// <paramref name="fill"/>, then reopens it with Edit and hands its details to <paramref name="read"/>.
        /// </summary>
        private static List<string> CreateAndReopenSharedChannel(SharedChannelTypes type, Action<SharedChannelDetailViewModel> fill, Action<SharedChannelDetailViewModel> read)
        {
            return ConsoleDriver.Run(async run =>
            {
                var table = await OpenPage<SharedChannelsTableViewModel>(run, ViewType.SharedChannels);
                // Ids listed before the create; the new channel is then found as the only row not
                // among them, since no title is set to search by.
                var listed = table.Items.Select(x => x.Id).ToList();
                // GetData returns the channels grouped in nested dictionaries; the first one
                // across all groups is the source, and First throws if the configuration has none.
                var channel = Globals.CurrentSession.DataReader.GetData(new[] { CSObjectTypes.DeviceChannel }).Values.SelectMany(x => x.Values.Cast<ICSObject>()).First();
                run.Answer = form =>
                {
                    var dialog = (SharedChannelDialogViewModel)((ViewDialogForm)form).ViewModel;
                    var details = dialog.SharedChannelViewModel.SharedChannelDetailViewModel;
                    details.SharedChannelType = type;
                    details.SourceChannel.Value = channel.Id;
                    // fill runs after the type and source channel are set and before OK, so its
                    // values are the last changes made before saving.
                    fill(details);
                    dialog.OkCommand.Execute(null);
                };
                table.Actions.First(x => x.ActionType == UserActionType.Create).Execute(null);
                await table.RefreshAsync();
                // Replaces the first handler for the Edit dialog: it hands the reopened details to
                // read and closes the form without saving.
                run.Answer = form =>
                {
                    read(((SharedChannelDialogViewModel)((ViewDialogForm)form).ViewModel).SharedChannelViewModel.SharedChannelDetailViewModel);
                    form.Close();
                };
                // Single throws if the create added no row or more than one.
                Edit(table, table.Items.Single(x => !listed.Contains(x.Id)));
            });
        }

        /// <summary>
        /// A new access control config of a type that connects by address shows that type's connection fields under
        /// the type (the place for them stayed empty), and is saved and listed with the host given there; a Bolid
        /// Orion config is listed with its host and port (its row left them empty).
        /// </summary>
        [Fact]
        public void AnAccessControlConfigShowsItsConnectionFields()
        {
            string title = "ACS " + Guid.NewGuid().ToString("N").Substring(0, 6);
            bool shown = false;
            // host stays null when its row is missing; orion then becomes ":", because row?.Host
            // and row?.Port give null and null concatenates as empty.
            string host = null, orion = null;
            // Closing a new config asks to complete its definitions: later.
            EventHandler<DialogUtils.DialogShowingEventArgs> later = (sender, e) =>
            {
                // Matched by type name: a message box gets DialogResult.No and is cancelled, so no
                // modal box blocks the run; any other dialog is left alone.
                if (e.Form.GetType().Name == "MessageBoxForm")
                {
                    e.Form.DialogResult = DialogResult.No;
                    e.Cancel = true;
                }
            };
            // The event is static, so the handler is removed in finally, and it does not outlive
            // this test even when Run throws.
            DialogUtils.DialogShowing += later;
            // Declared outside try so the asserts after finally can read it.
            List<string> failures;
            try
            {
                failures = ConsoleDriver.Run(async run =>
                {
                    var table = await OpenPage<AccessControlTableViewModel>(run, ViewType.AccessControl);
                    run.Answer = form =>
                    {
                        var viewModel = (AccessControlConfigViewModel)((ViewDialogForm)form).ViewModel;
                        viewModel.AccessControlType = AccessControlTypes.Gallagher;
                        // Half a second of pumping, about 25 passes, lets the form lay out the
                        // Gallagher connection fields before they are looked up.
                        for (var started = DateTime.Now; DateTime.Now - started < TimeSpan.FromSeconds(0.5); System.Threading.Thread.Sleep(20))
                        {
                            Application.DoEvents();
                        }

                        var field = All(form).FirstOrDefault(x => x.Name == "_host");
                        // The field must be visible with a positive height, and the placeholder's
                        // height must exceed the field's bottom edge, measured in the field's
                        // parent's coordinates; a field placed past that height leaves shown
                        // false.
                        shown = field != null && field.Visible && field.Height > 0 && All(form).First(x => x.Name == "_placeHolder").Height > field.Bottom;
                        // The cast throws if this type's config model is not a
                        // LegacyConfigViewModel.
                        var legacy = (LegacyConfigViewModel)viewModel.ConfigModel;
                        legacy.Host = "localhost";
                        legacy.Port = 8443;
                        viewModel.Title = title;
                        viewModel.OkCommand.Execute(null);
                    };
                    table.Actions.Single(x => x.Text == Garvanex.Shell.Data.ServerModelHelpers.GetCsObjectInfo(ObjectTypeNames.ACCESS_CONTROL).NewItemCommandTitle).Execute(null);
                    await table.RefreshAsync();
                    host = table.Items.FirstOrDefault(x => x.Title == title)?.Host;
                    // The Bolid Orion dialog has its own view model with Host and Port of its own,
                    // so it gets a separate handler.
                    run.Answer = form =>
                    {
                        var viewModel = (BolidOrionConfigViewModel)((ViewDialogForm)form).ViewModel;
                        viewModel.Title = title + " Orion";
                        viewModel.Host = "localhost";
                        viewModel.Port = 4000;
                        viewModel.OkCommand.Execute(null);
                    };
                    table.Actions.Single(x => x.Text == Garvanex.Shell.Data.ServerModelHelpers.GetCsObjectInfo(ObjectTypeNames.BOLID_ORION).NewItemCommandTitle).Execute(null);
                    await table.RefreshAsync();
                    var row = table.Items.FirstOrDefault(x => x.Title == title + " Orion");
                    // With host localhost and port 4000 the row gives "localhost:4000".
                    orion = row?.Host + ":" + row?.Port;
                });
            }
            finally
            {
                DialogUtils.DialogShowing -= later;
            }

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            Assert.True(shown, "the host field does not show");
            Assert.Equal("localhost", host);
            Assert.Equal("localhost:4000", orion);
        }

        /// <summary>
        /// An Inner Range Integriti config saved with an API key reopens with it (the key's field was bound to nothing,
        /// so the key was neither saved nor shown).
        /// </summary>
        [Fact]
        public void AnInnerRangeConfigKeepsItsApiKey()
        {
            string title = "Integriti " + Guid.NewGuid().ToString("N").Substring(0, 6);
            string reopened = null;
            EventHandler<DialogUtils.DialogShowingEventArgs> later = (sender, e) =>
            {
                if (e.Form.GetType().Name == "MessageBoxForm")
                {
                    e.Form.DialogResult = DialogResult.No;
                    e.Cancel = true;
                }
            };
            DialogUtils.DialogShowing += later;
            List<string> failures;
            try
            {
                failures = ConsoleDriver.Run(async run =>
                {
                    var table = await OpenPage<AccessControlTableViewModel>(run, ViewType.AccessControl);
                    run.Answer = form =>
                    {
                        var viewModel = (AccessControlConfigViewModel)((ViewDialogForm)form).ViewModel;
                        // The type is set first and the form pumped, so the Inner Range fields,
                        // _apiKey among them, exist before they are filled in.
                        viewModel.AccessControlType = AccessControlTypes.InnerRangeIntegriti;
                        for (var started = DateTime.Now; DateTime.Now - started < TimeSpan.FromSeconds(0.5); System.Threading.Thread.Sleep(20))
                        {
                            Application.DoEvents();
                        }

                        ((Garvanex.Controls.UserControls.CscTextBox)All(form).First(x => x.Name == "_apiKey")).Edit.EditValue = "key " + title;
                        ((Garvanex.Controls.UserControls.CscTextBox)All(form).First(x => x.Name == "_host")).Edit.EditValue = "localhost";
                        // The key and host above go into the text boxes' editors rather than the
                        // view model, so they reach the config only through the controls'
                        // bindings; Title and OK then go through the view model.
                        viewModel.Title = title;
                        viewModel.OkCommand.Execute(null);
                    };
                    table.Actions.Single(x => x.Text == Garvanex.Shell.Data.ServerModelHelpers.GetCsObjectInfo(ObjectTypeNames.ACCESS_CONTROL).NewItemCommandTitle).Execute(null);
                    await table.RefreshAsync();
                    run.Answer = form =>
                    {
                        // Reads the editor's shown text, so the key must be both saved and shown
                        // for the assert to pass.
                        reopened = ((Garvanex.Controls.UserControls.CscTextBox)All(form).First(x => x.Name == "_apiKey")).Edit.Text;
                        form.Close();
                    };
                    Edit(table, table.Items.Single(x => x.Title == title));
                });
            }
            finally
            {
                DialogUtils.DialogShowing -= later;
            }

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            Assert.Equal("key " + title, reopened);
        }

        /// <summary>
        /// An action in an access control config's definitions shows, beside its icon, the name of the kind of object it
        /// acts on (it showed the word "Type" for every kind).
        /// </summary>
        [Fact]
        public void AnAccessControlActionShowsTheKindItActsOn()
        {
            string title = "ACS " + Guid.NewGuid().ToString("N").Substring(0, 6);
            string shown = null;
            EventHandler<DialogUtils.DialogShowingEventArgs> later = (sender, e) =>
            {
                if (e.Form.GetType().Name == "MessageBoxForm")
                {
                    e.Form.DialogResult = DialogResult.No;
                    e.Cancel = true;
                }
            };
            DialogUtils.DialogShowing += later;
            List<string> failures;
            try
            {
                failures = ConsoleDriver.Run(async run =>
                {
                    var session = Globals.CurrentSession;
                    // Definitions holds SecurityDefinitions encoded as a parameter block with one
                    // action of type Door, so the definitions table below has exactly one
                    // ActionItem to select.
                    var config = new AccessControlConfig
                    {
                        Id = session.IdGenerator.GetNextId(),
                        Title = title,
                        FolderId = session.SafeDefaultFolderId,
                        AccessControlType = AccessControlTypes.Gallagher,
                        Definitions = ParameterHelper.Encode(new SecurityDefinitions { Actions = { new SecurityAction { Type = ResourceType.Door, Token = "open", Title = "Open", Params = new string[0] } } })
                    };
                    // Written straight to the configuration as one UpdateRequest before OpenPage,
                    // so the list the page loads can contain it without a create dialog.
                    session.DataManager.UpdateObjects(DatabaseType.Configuration, new List<CentralServer.UpdateRequest> { new CentralServer.UpdateRequest { UpdateRequestObjects = { config.ToUpdateRequestObject() } } });
                    var table = await OpenPage<AccessControlTableViewModel>(run, ViewType.AccessControl);
                    run.Answer = form =>
                    {
                        var viewModel = (AccessControlConfigViewModel)((ViewDialogForm)form).ViewModel;
                        viewModel.ActiveViewType = PageViewType.AccessControlDefinitions;
                        var items = viewModel.DefinitionsPageViewModel.ItemsTable;
                        // Selecting the only ActionItem shows it in an ActionEditorView; Single
                        // throws if there are none or several.
                        items.Current = items.Items.OfType<Item.ActionItem>().Single();
                        for (var started = DateTime.Now; DateTime.Now - started < TimeSpan.FromSeconds(0.5); System.Threading.Thread.Sleep(20))
                        {
                            Application.DoEvents();
                        }

                        // All runs twice: first to find the single ActionEditorView, then to find
                        // the _type control inside it, so a _type control elsewhere on the form is
                        // not taken.
                        shown = All(All(form).OfType<ActionEditorView>().Single()).First(x => x.Name == "_type").Text;
                        form.Close();
                    };
                    Edit(table, table.Items.Single(x => x.Title == title));
                });
            }
            finally
            {
                DialogUtils.DialogShowing -= later;
            }

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            // The shown text must end with '>' and then the name the model helpers give
            // ResourceType.Door, so that name is the last thing shown.
            Assert.EndsWith(">" + Garvanex.Shell.Data.ServerModelHelpers.GetCsObjectInfo(ResourceType.Door).Name, shown);
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control control)
        {
            // Yields the control itself, then each child's subtree in order, depth first; the
            // sequence is lazy, so First stops at the first match.
            return new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(All));
        }

        /// <summary>
        /// An ONVIF server saved again with only a new title, its password box left unticked, keeps the password it was
        /// made with (the save wrote the empty box over it).
        /// </summary>
        [Fact]
        public void AnOnvifServerKeepsItsPasswordWhenSavedWithoutANewOne()
        {
            string title = "Onvif " + Guid.NewGuid().ToString("N").Substring(0, 6);
            string password = null;
            var failures = ConsoleDriver.Run(async run =>
            {
                var table = await OpenPage<OnvifServersTableViewModel>(run, ViewType.OnvifServers);
                run.Answer = form =>
                {
                    // The ONVIF details are the single OnvifServerDetailViewModel among all of the
                    // dialog's page view models, whichever page is active.
                    var details = ((ICSObjectViewModel)((ViewDialogForm)form).ViewModel).PageViewModelInfos.Values.Select(x => x.ViewModel).OfType<OnvifServerDetailViewModel>().Single();
                    details.ServerId = Globals.CurrentSession.Server.Id;
                    details.Username = "onvif";
                    details.ListenPort = 8081;
                    details.Password = "Onvif#Pass2024";
                    Save(form, title);
                };
                // The default create action is taken when there are several.
                table.Actions.First(x => x.ActionType == UserActionType.Create && x.IsDefault).Execute(null);
                await table.RefreshAsync();
                // The second save changes only the title; the password box stays as the reopened
                // dialog shows it.
                run.Answer = form => Save(form, title + " renamed");
                Edit(table, table.Items.Single(x => x.Title == title));
                await table.RefreshAsync();
                // Read after a refresh from the server object behind the renamed row, so it
                // reflects the second save.
                password = ((CentralServer.OnvifServer)table.Items.Single(x => x.Title == title + " renamed").Resource).Password;
            });

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            Assert.Equal("Onvif#Pass2024", password);
        }
    }
}
