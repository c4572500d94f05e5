/*
 * Table model for OPC client configurations, enabled only when the OpcClients feature is present.
 * Rows are built from the server's OpcClientConfig entities and sorted by item type then title,
 * and the standard create, delete and edit actions are registered. A test action runs a
 * server-side check of the single selected configuration; a private busy flag keeps that action
 * unavailable while a test is running, and the result code or the exception message is shown in an
 * information dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.TableViews.EventsActions.Opc;
using CentralServer;
using Csc.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Opc
{
    [Id("{A5BC56B0-73FF-4B8E-8334-5F5FB7FD3187}")]
    public class OpcTableViewModel : ConfigurationResourceTableViewModel<OpcTableItem>
    {
        /// <summary>
        /// Set for the whole of a test run and cleared in its finally block.
        /// </summary>
        private bool _busy;

        public OpcTableViewModel()
            : base(true, true)
        {
            this.Actions.Add(new UserAction(ExecuteCreateOpcClientCommand)
            {
                Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.OpcClientConfig).NewItemCommandTitle,
                ActionType = UserActionType.Create,
                IsDefault = true,
                Restrictions = 
				{
					new ObjectTypesRestriction(CSObjectTypes.OpcClientConfig),
				}
            });
            this.AddDefaultDeleteAction();
            this.AddDefaultEditAction();
            this.Actions.Add(new UserAction(this.ExecuteTestOpcClientCommand, this.CanExecuteTestOpcClientCommand)
            {
                Text = Resources.TableViewModel_Actions_Test_Text,
                ActionType = UserActionType.Other,
                BindingOption = BindingOptions.HasSelectedObject
            });

            // The table is disabled unless Globals.Features contains OpcClients.
            this.IsEnabled = Globals.Features.Contains(Feature.OpcClients);
        }

        public void ExecuteCreateOpcClientCommand()
        {
            // The new configuration is created in the current context's parent group, and the
            // outcome is handed to ProcessResult.
            var result = Views.Common.Utils.CreateResource<OpcClientConfig>(new ResourceContext { ParentGroup = this.Context.ParentGroup });
            this.ProcessResult(result);
        }

        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            // Requests OPC client configurations together with ServerRights; a null response is
            // returned as null rather than an empty list.
            var res = await this.GetServerDataAsync(new List<CSObjectTypes> { CSObjectTypes.OpcClientConfig, ServerRights }, cancellationToken);
            if (res == null)
            {
                return null;
            }

            var opcClientConfigs = res.GetReadOnlyEntityMap<OpcClientConfig>();

            var items = new List<OpcTableItem>();
            items.AddRange(
                from x in opcClientConfigs
                select new OpcTableItem(x.Value));

            return new GetDataResponse(items.OrderBy(x => x.ItemType).ThenBy(x => x.Title).ToList());
        }

        private bool CanExecuteTestOpcClientCommand()
        {
            // Requires exactly one selected row and no test already running.
            return this.Current != null && this.SelectedCount == 1 && !this._busy;
        }

        private async void ExecuteTestOpcClientCommand()
        {
            this._busy = true;
            try
            {
                // The configuration is read from the session cache by the current row's Id, and
                // its ServerId picks the server connection that runs the test.
                var opcClient = Globals.CurrentSession.DataReader.GetCachedItem<OpcClientConfig>(this.Current.Id);
                var connection = await Globals.GetConnectionAsync(opcClient.ServerId);
                int err;
                // UseRef holds the connection reference only around the connect and test calls.
                using (connection.UseRef())
                {
                    await connection.EnsureConnectionAsync();
                    err = await connection.DataManager.DoAsync(x => x.TestOpcClient(opcClient.Id));
                }

                // A result of 0 counts as passed; any other value is shown both as the raw number
                // and through the result formatter.
                if (err == 0)
                {
                    DialogUtils.ShowInformation(Resources.OpcTableViewModel_ExecuteTestOpcClientCommand_OPC_client_test,
                    Resources.OpcTableViewModel_ExecuteTestOpcClientCommand_OPC_client_test_passed);
                }
                else
                {
                    DialogUtils.ShowInformation(Resources.OpcTableViewModel_ExecuteTestOpcClientCommand_OPC_client_test,
                        string.Format(Resources.OpcTableViewModel_ExecuteTestOpcClientCommand_OPC_client_test_returned_format, err, err.FormatWith(Globals.Formatters.ResultFormatter)));
                }
            }
            catch (Exception ex)
            {
                // Any failure, from the cache lookup to the test call, is reported as an
                // information dialog with the exception message instead of propagating.
                DialogUtils.ShowInformation(Resources.OpcTableViewModel_ExecuteTestOpcClientCommand_OPC_client_test, ex.Message);
            }
            finally
            {
                // Clearing the flag and calling Update let the test action become available again.
                this._busy = false;
                this.Update();
            }
        }
    }
}
