/*
 * Backs the mail servers table by loading both MailServer and ReplicationMailServer objects,
 * wrapping each in a row and sorting by item type, then title. It offers create, test, edit and
 * delete actions, and the table is enabled only when the SmtpNotifications feature is present. The
 * test action runs a dialog and then a server request. A shared _executing flag, refreshed through
 * Update, keeps the action disabled while a test is running.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using MailServer = CentralServer.MailServer;

namespace Garvanex.Shell.Views.TableViews.EventsActions.MailServers
{
    [Id("{99CA42BA-1573-4921-8500-6DCB2FFB2B6A}")]
    public class MailServersTableViewModel : EventsActionsTableViewModel<MailServersTableItem>
    {
        /// <summary>
        /// True from the start of a test until its finally block; CanExecuteTestMailServerCommand
        /// reads it to block a second concurrent test.
        /// </summary>
        bool _executing;

        public MailServersTableViewModel()
            : base(true)
        {
            // The create action is the default action, and it is restricted to the MailServer
            // object type.
            Actions.Add(new UserAction(ExecuteCreateGlobalEventCommand)
            {
                Text = ServerModelHelpers.GetCsObjectInfo(CentralServer.CSObjectTypes.MailServer).NewItemCommandTitle,
                ActionType = UserActionType.Create,
                IsDefault = true,
                Restrictions =
                {
                    new ObjectTypesRestriction(CentralServer.CSObjectTypes.MailServer)
                }
            });

            // Enablement comes from CanExecuteTestMailServerCommand: exactly one selected row and
            // no test already running.
            Actions.Add(new UserAction(ExecuteTesMailServerCommand, CanExecuteTestMailServerCommand)
            {
                Text = "Test",
                ActionType = UserActionType.Other,
                Restrictions =
                {
                    new ObjectTypesRestriction(CentralServer.CSObjectTypes.MailServer)
                }
            });

            AddDefaultEditAction();
            AddDefaultDeleteAction();

            IsEnabled = Globals.Features.Contains(Feature.SmtpNotifications);
        }

        /// <summary>
        /// Both object types are requested in one call. A null server result yields a null
        /// response, and otherwise rows are ordered by ItemType and then by Title.
        /// </summary>
        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, System.Threading.CancellationToken cancellationToken)
        {
            var servers = await GetServerDataAsync(new List<CentralServer.CSObjectTypes> {CentralServer.CSObjectTypes.MailServer, CentralServer.CSObjectTypes.ReplicationMailServer}, cancellationToken);
            if (servers == null)
                return null;

            var items = servers.GetReadOnlyEntityMap<MailServer>().Select(x => new MailServersTableItem(x.Value)).ToList();

            return new GetDataResponse(items.OrderBy(x => x.ItemType).ThenBy(x => x.Title).ToList());
        }

        /// <summary>
        /// Zero or several selected rows disable the test, which lets the execute method use Single
        /// safely.
        /// </summary>
        bool CanExecuteTestMailServerCommand()
        {
            return !_executing && GetSelectedItems().Count() == 1;
        }

        /// <summary>
        /// The list is refreshed only when the create dialog reports that its changes were applied.
        /// </summary>
        async void ExecuteCreateGlobalEventCommand()
        {
            var actionContext = Common.Utils.CreateResource<MailServer>(new ResourceContext {ParentGroup = Context.ParentGroup});

            if (actionContext.IsApplied)
                await RefreshAsync();
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Task run and exceptions is reported to user.")]
        async void ExecuteTesMailServerCommand()
        {
            // The flag is set and Update is called before the dialog opens, so the Test action is
            // already disabled while the user fills it in.
            _executing = true;
            Update();

            try
            {
                using (var cancellationTokenSource = new System.Threading.CancellationTokenSource())
                {
                    var ct = cancellationTokenSource.Token;

                    var mailServer = (MailServer) GetSelectedItems().Single().CsObject;

                    // The dialog view model is created on first use and the same instance is
                    // reused on later tests.
                    var viewModel = _testMailServerViewModel ?? (_testMailServerViewModel = new TestMailServerViewModel());
                
                    var result = DialogUtils.ShowDialogView(new TestMailServerView {ViewModel = viewModel});

                    // A cancelled or closed dialog returns early; the finally block still clears
                    // _executing.
                    if (!result.HasValue || result.Value == false) return;

                    var request = new CentralServer.TestMailServerRequest
                    {
                        MailServerId = mailServer.Id,
                        Body = viewModel.Body,
                        Email = viewModel.To,
                        Subject = viewModel.Subject
                    };

                    // The request goes to the server chosen in the dialog (viewModel.ServerId),
                    // not to one derived from the selected mail server.
                    var task = ServerHelpers.ExecuteAsync(viewModel.ServerId,
                        s => s.TestMailServer(request), ct);

                    // The progress UI gets the token source so the user can cancel; cancellation
                    // ends in the empty OperationCanceledException handler.
                    await DialogUtils.DoWithUiProgressAsync(task, "Test", "Test in progress", cts:cancellationTokenSource);

                    var r = await task;
                    // An Error of 0 counts as success; blank lines are dropped, so an empty
                    // ErrorText leaves a one-line message.
                    if (r.Error == 0)
                    {
                        DialogUtils.ShowInformation("Mail server test succeeded", String.Join("\r\n", new[] {"Mail server test succeeded", r.ErrorText}.Where(x => !String.IsNullOrWhiteSpace(x))), "Mail server test");
                    }
                    else
                    {
                        // The numeric error is formatted by ResultFormatter and followed by
                        // ErrorText when that is not blank.
                        DialogUtils.ShowWarning("Mail server test failed", String.Join("\r\n", new[] {Conversion.FormatWith(r.Error, Globals.Formatters.ResultFormatter), r.ErrorText}.Where(x => !String.IsNullOrWhiteSpace(x))), "Mail server test");
                    }
                }
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception e)
            {
                DialogUtils.ShowError("Mail server test failed", String.Join("\r\n", new[] { e.Message }.Where(x => !String.IsNullOrWhiteSpace(x))), "Mail server test");
            }
            finally
            {
                _executing = false;
                Update();
            }
        }

        TestMailServerViewModel _testMailServerViewModel;
    }
}
