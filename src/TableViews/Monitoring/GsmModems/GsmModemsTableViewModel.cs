/*
 * Builds the rows of the GSM modem monitoring table from two server queries. First it loads the
 * modem entities, then the server statuses limited to GSM modems. Each modem status becomes a row,
 * and a status whose id has no loaded modem gets a placeholder titled Unknown. Modems left without
 * any status are added afterwards with no status, and all rows are sorted by ItemType and then
 * Title. The Notifications action and the edit command share one command, which opens the status
 * dialog for the current row.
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

namespace Garvanex.Shell.Views.TableViews.Monitoring.GsmModems
{
	/// <summary>
	/// Table view for GSM modems.
	/// </summary>
	public class GsmModemsTableViewModel : MonitoringResourceTableViewModel<GsmModemsResourceTableItem>
	{
		#region Private fields

		/// <summary>
		/// The same instance serves the Notifications action and GetEditCommandForItem, so both
		/// paths run ExecuteShowNotificationsCommand.
		/// </summary>
		private readonly HardCommand<GsmModemsResourceTableItem> _defaultCommand;

		#endregion

		#region Constructors
		/// <summary>
		/// Default constructor.
		/// </summary>
		public GsmModemsTableViewModel()
		{
			_defaultCommand = new HardCommand<GsmModemsResourceTableItem>(ExecuteShowNotificationsCommand, item => true);
			// The action passes Current, and CanExecuteShowNotificationsCommand keeps it disabled
			// unless exactly one row with a status is selected.
			Actions.Add(new UserAction(() => { _defaultCommand.Execute(this.Current); }, CanExecuteShowNotificationsCommand) { Text = Properties.Resources.TableView_Notifications, ActionType = UserActionType.Other, Tag = ActionTags.View });
			this.IsEnabled = Globals.Features.Contains(Csc.Data.Feature.GsmModems);
		}

		#endregion

		#region Overrides
		/// <summary>
		/// Every row gets the shared command, so editing any row opens its notifications rather
		/// than an editor.
		/// </summary>
		protected override ICommand GetEditCommandForItem(GsmModemsResourceTableItem item)
		{
			return _defaultCommand;
		}

		protected async override Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
		{
			//gettind gsm modem data from the server
			var entitySet = await this.GetServerDataAsync(new List<CSObjectTypes> { CSObjectTypes.GsmModem, CSObjectTypes.Separator }, cancellationToken);
			// A null entity set ends the load before statuses are requested.
			if (entitySet == null)
			{
				return null;
			}
			//finding gsm modems and resources
			var gsmModems = entitySet.GetReadOnlyEntityMap<GsmModem>();
			var resources = entitySet.GetReadOnlyEntityMap<Resource>();

			List<GsmModemsResourceTableItem> resultItemList = new List<GsmModemsResourceTableItem>();

			//reading generic statuses and adding them to list
			var serverStatuses = await Globals.CurrentSession.DataManager.DoAsync(session => session.GetServerStatuses(serverStatusRequestFlags: ServerStatusRequestFlags.GsmModems), cancellationToken);
			// Starts with every loaded modem id, and ids are removed as statuses match them. For
			// example, with modems 1, 2 and 3 and statuses for ids 1 and 5, this loop yields a row
			// for 1 and an Unknown row for 5, then 2 and 3 are added below with no status.
			HashSet<int> gsmModemIds = new HashSet<int>(gsmModems.Select(x => x.Key));
			// When no statuses come back, the loop is skipped and every modem is still listed
			// through the no-status pass.
			if (serverStatuses != null)
			{
				foreach (var serverStatus in serverStatuses)
				{
					foreach (var status in serverStatus.GsmModemStatuses)
					{
						if (!gsmModems.TryGetValue(status.Id, out var modem))
						{
							// The placeholder id is not in the map and was never in the set, so
							// nothing is removed for it.
							modem = new GsmModem { Id = status.Id, Title = Properties.Resources.Unknown };
						}
						else
						{
							// A modem reported under several server statuses gets one row per
							// status, and removing an id a second time does nothing.
							gsmModemIds.Remove(modem.Id);
						}
						var gsmModemItem = new GsmModemsResourceTableItem(modem, serverStatus.ResourceId, status);
						resultItemList.Add(gsmModemItem);
					}
				}
			}
			//adding gsm modems with no statuses
			foreach (var id in gsmModemIds)
			{
				if (gsmModems.TryGetValue(id, out var modem))
				{
					// No status is available, so the server column takes the modem's own ServerId
					// instead of a status ResourceId.
					var gsmModemItem = new GsmModemsResourceTableItem(modem, modem.ServerId, null);
					resultItemList.Add(gsmModemItem);
				}
			}
			var response = new GetDataResponse(resultItemList
				.OrderBy(x => x.ItemType)
				.ThenBy(x => x.Title)
				.ToList());

			return response;
		}
		#endregion

		#region Private methods
		private bool CanExecuteShowNotificationsCommand()
		{
			return SelectedCount == 1 && Current != null && Current.GenericStatus != null;
		}

		private void ExecuteShowNotificationsCommand(GsmModemsResourceTableItem item)
		{
			// The command's can-execute accepts every item, and the edit path bypasses
			// CanExecuteShowNotificationsCommand, so a row without a status is rejected here.
			if (item.GenericStatus == null) { return; }
			GenericStatusDialogUtils.ShowGenericStatusDialog(item.Title, item.GenericStatus);
		}

		#endregion
	}
}
