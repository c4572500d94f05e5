/*
 * Resource view model for a control panel. Each Load starts a background fetch of the admin
 * control-panel items and publishes the result through a task completion source, which
 * GetControlPanelItemsAsync hands to callers. New control panels default to the server id in
 * BuiltInResources.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using ControlPanels.Managed;
using ControlPanelItem = ControlPanels.Managed.ControlPanelItem;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Properties;
using Newtonsoft.Json;

namespace Garvanex.Shell.Views.DetailViews.ControlPanel
{
	public class ControlPanelViewModel : ResourceViewModel<CentralServer.ControlPanel>
	{
		/// <summary>
		/// RunContinuationsAsynchronously keeps awaiting callers' continuations off the worker
		/// thread that sets the result.
		/// </summary>
		private TaskCompletionSource<Dictionary<string, ControlPanelItem>> _tcs = new TaskCompletionSource<Dictionary<string, ControlPanelItem>>(TaskCreationOptions.RunContinuationsAsynchronously);

		public ControlPanelViewModel() : base(DatabaseType.System)
		{
			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ControlPanelItems));
		}

		protected override void Load(CentralServer.ControlPanel resource, ObjectResult response)
		{
			base.Load(resource, response);
			// Not awaited, so Load returns while the items are fetched in the background.
			LoadAdminItems(CancellationToken);
		}

		private async void LoadAdminItems(CancellationToken cancellationToken)
		{
			// A source that is still pending is reused, so callers already waiting on it receive
			// this load's items.
			TaskCompletionSource<Dictionary<string, ControlPanelItem>> tcs = _tcs.Task.IsCompleted ? new TaskCompletionSource<Dictionary<string, ControlPanelItem>>() : _tcs;
			// Each load swaps in a fresh source once the previous one is completed. Callers already
			// awaiting a completed source still get the previous result.
			_tcs = tcs;

			try
			{
			await Task.Run(() =>
			{
				try
				{
					// Runs on a pool thread. A failure in the session lookup or in the call is
					// stored on tcs instead of escaping.
					RemoteCoreTransport.GetControlPanelAdmin(Globals.CurrentSession.Connection.GetCurrentSession().AdminSession).GetItems(0u, out Dictionary<string, ControlPanelItem> items);
					tcs.TrySetResult(items);
				}
				catch (OperationCanceledException)
				{
					tcs.TrySetCanceled();
				}
				catch (Exception ex)
				{
					tcs.TrySetException(ex);
				}
			}, cancellationToken);
			}
			catch (OperationCanceledException)
			{
				// Reached when the token is already cancelled before the task body runs.
				tcs.TrySetCanceled();
			}
		}

		public async Task<Dictionary<string, ControlPanelItem>> GetControlPanelItemsAsync()
		{
			// Awaits whichever source is current at call time; before the first load finishes,
			// this waits for it.
			return await _tcs.Task;
		}

		protected override CentralServer.ControlPanel GetNewItem()
		{
			var result = base.GetNewItem();
			result.ServerId = BuiltInResources.CenralServerId;
			return result;
		}
	}
}
