/*
 * Builds the rows of the MQTT client monitoring table from the loaded client entities and from
 * server statuses limited to MQTT clients. Only clients that appear in some server status get a
 * row. A status whose id has no loaded client gets a placeholder titled Unknown, and configured
 * clients with no status are not listed. Rows are sorted by ItemType and then Title. The
 * Notifications action and the edit command share one command that opens the status dialog for a
 * row.
 */
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Bindings.Commands.Generic;
using Garvanex.Shell.Views.TableViews.Monitoring.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;


namespace Garvanex.Shell.Views.TableViews.Monitoring.MqttClients
{
	/// <summary>
	/// Table view for mqtt clients.
	/// </summary>
	public class MqttClientsTableViewModel : MonitoringResourceTableViewModel<MqttClientsResourceTableItem>
	{
		#region Private fields

		/// <summary>
		/// Shared by the Notifications action and GetEditCommandForItem, so both open the same
		/// status dialog.
		/// </summary>
		private readonly HardCommand<MqttClientsResourceTableItem> _defaultCommand;

		#endregion

		#region Constructors
		/// <summary>
		/// Default constructor.
		/// </summary>
		public MqttClientsTableViewModel()
		{
			_defaultCommand = new HardCommand<MqttClientsResourceTableItem>(ExecuteShowNotificationsCommand, item => true);
			Actions.Add(new UserAction(() => { _defaultCommand.Execute(this.Current); }, CanExecuteShowNotificationsCommand) { Text = Properties.Resources.TableView_Notifications, ActionType = UserActionType.Other, Tag = ActionTags.View });
			// The view is enabled only when the MqttClients feature is in the global feature list.
			this.IsEnabled = Globals.Features.Contains(Csc.Data.Feature.MqttClients);
		}

		#endregion
		/// <summary>
		/// Every row gets the shared command, so editing a row shows its notifications.
		/// </summary>
		protected override ICommand GetEditCommandForItem(MqttClientsResourceTableItem item)
		{
			return _defaultCommand;
		}

		protected async override Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
		{
			//getting mqtt data from the server
			var entitySet = await this.GetServerDataAsync(new List<CSObjectTypes> { CSObjectTypes.MqttClient, CSObjectTypes.Separator}, cancellationToken);
			// A null entity set ends the load before statuses are requested.
			if(entitySet == null)
			{
				return null;
			}
			//finding mqtt clients and resources
			var mqttClients = entitySet.GetReadOnlyEntityMap<MqttClient>();
			var resources = entitySet.GetReadOnlyEntityMap<Resource>();

			List<MqttClientsResourceTableItem> resultItemList = new List<MqttClientsResourceTableItem>();

			//reading generic statuses and adding them to list
			var serverStatusList = await Globals.CurrentSession.DataManager.DoAsync(session => session.GetServerStatuses(serverStatusRequestFlags: ServerStatusRequestFlags.MqttClients), cancellationToken);
			// A null status list yields an empty table, because rows are created only inside this
			// loop.
			if(serverStatusList != null)
			{
				foreach(var serverStatus in serverStatusList)
				{
					foreach(var status in serverStatus.MqttClientStatuses)
					{
						if (!mqttClients.TryGetValue(status.Id, out var mqttClient))
						{
							// The placeholder keeps a row for a reported client that is missing
							// from the loaded entities.
							mqttClient = new MqttClient { Id = status.Id, Title = Properties.Resources.Unknown };
						}
						// The server column takes the ResourceId of the status that reported the
						// client, so a client reported by two servers appears twice.
						var mqttClientItem = new MqttClientsResourceTableItem(mqttClient, serverStatus.ResourceId, status);
						resultItemList.Add(mqttClientItem);
					}
				}
			}

			var response = new GetDataResponse(resultItemList
				.OrderBy(x => x.ItemType)
				.ThenBy(x => x.Title)
				.ToList());

			return response;
		}
		#region Private methods
		private bool CanExecuteShowNotificationsCommand()
		{
			// The action needs exactly one selected row, and that row must carry a status for the
			// dialog to show.
			return SelectedCount == 1 && Current != null && Current.GenericStatus != null;
		}

		private void ExecuteShowNotificationsCommand(MqttClientsResourceTableItem item)
		{
			// The command's can-execute accepts every item, so a row without a status is rejected
			// here on the edit path.
			if (item.GenericStatus == null) { return; }
			GenericStatusDialogUtils.ShowGenericStatusDialog(item.Title, item.GenericStatus);
		}

		#endregion
	}
}
