/*
 * Builds a three-page cloud connector dialog (local server, connection, status) in one nav bar
 * group, each page tied to its nav item by index. Loading fetches the cloud service URL
 * asynchronously and then completes the task LoadTask returns, so pages can wait for it. Closing
 * cancels the shared CancellationToken. Apply saves only the connection page into one update
 * request and sends it, and moving to the status page starts a connection test.
 */
using Garvanex.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.NavBar;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews;
using Csc.Views;
using Csc.Infrastructure.Bindings;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Csc.Data;

namespace Garvanex.Shell.Views.MainView.CloudConnector
{
	public class CloudConnectorViewModel : MultiPageViewModel
	{
		private string _cloudUrl;

		/// <summary>
		/// Pages share this token; it is cancelled on Closing and stays cancelled afterwards.
		/// </summary>
		public CancellationToken CancellationToken => _cancellationTokenSource.Token;

		/// <summary>
		/// Each Loading replaces this source, so LoadTask must be called after Loading starts to
		/// get the task that completes.
		/// </summary>
		private TaskCompletionSource<bool> _loadTaskCompletionSource = new TaskCompletionSource<bool>();
		private readonly CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();

		public CloudConnectorViewModel()
		{
			Groups.Add(new NavBarGroupViewModel { Image = ImageHelper.GetImage16(ImageType.ServerConnections), Text = Resources.CloudConnectorViewModel_Cloud_connector });

			Items.Add(new NavBarItemViewModel
			{
				Text = Resources.CloudConnectorViewModel_Local_server,
				Image = UiGlobals.ImageStore16[ImageType.Server],
				Group = Groups[0],
				Value = 0
			});
			// Items[0], Items[1] and Items[2] pair with pages in the order they are added.
			Pages.Add(LocalServerSettingsPageViewModel = new LocalServerSettingsPageViewModel(this) { NavBarItem = Items[0] });

			Items.Add(new NavBarItemViewModel
			{
				Text = Resources.CloudConnectorViewModel_Connection,
				Image = UiGlobals.ImageStore16[ImageType.ServerConnections],
				Group = Groups[0],
				Value = 1
			});
			Pages.Add(ConnectionSettingsPageViewModel = new ConnectionSettingsPageViewModel(this) { NavBarItem = Items[1] });

			Items.Add(new NavBarItemViewModel
			{
				Text = "Status",
				Image = UiGlobals.ImageStore16[ImageType.ConnectionAvailable],
				Group = Groups[0],
				Value = 2
			});
			Pages.Add(CloudStatusPageViewModel = new CloudStatusPageViewModel(this) { NavBarItem = Items[2] });

			RegisterSubModel(() => LocalServerSettingsPageViewModel);
			RegisterSubModel(() => ConnectionSettingsPageViewModel);
			RegisterSubModel(() => CloudStatusPageViewModel);
			PropertyChanged += CloudConnectorViewModel_PropertyChanged;
			Loading += CloudConnectorViewModel_Loading;
		}

		public override bool Closing(bool result)
		{
			// Closing always returns true, so it never blocks the dialog from closing.
			_cancellationTokenSource.Cancel();

			return true;
		}
	
		public LocalServerSettingsPageViewModel LocalServerSettingsPageViewModel { get; }
		public ConnectionSettingsPageViewModel ConnectionSettingsPageViewModel { get; }
		public CloudStatusPageViewModel CloudStatusPageViewModel { get; }
	
		[NotifyPropertyChanged(false)]
		public String CloudUrl
		{
			get => _cloudUrl;
			set => SetField2(ref _cloudUrl, value);
		}

	
		public override bool Apply()
		{
			UpdateRequest updateRequest = new UpdateRequest();
			ConnectionSettingsPageViewModel.Save(updateRequest);

			// With nothing to save, Apply succeeds without contacting the server.
			if (!updateRequest.UpdateRequestObjects.Any())
			{
				return true;
			}

			var updateResults = Views.Common.Utils.UpdateObjects(updateRequest.UpdateRequests);
			if (updateResults == null)
			{
				return false;
			}

			// Any count mismatch between requests and results counts as failure.
			if (updateResults.Count != updateRequest.UpdateRequests.Count)
			{
				return false;
			}

			// One null result or any error code other than errNOERROR fails the whole apply.
			if (updateResults.Any(updateResult => updateResult == null || updateResult.ErrorCode != CentralServer.MsgErrors.errNOERROR))
			{
				return false;
			}

			return true;
		}
		
		public override void Cancel()
		{
		}

		public Task LoadTask() => _loadTaskCompletionSource.Task;

		private async void CloudConnectorViewModel_Loading(object sender, EventArgs e)
		{
			var loadTaskCompletionSource = new TaskCompletionSource<bool>();
			_loadTaskCompletionSource = loadTaskCompletionSource;

			try
			{
				var cloudUrl = await Globals.CurrentSession.DataManager.DoAsync(x => x.GetCloudServiceUrl());
				// A URL already set before the fetch returns is kept and not overwritten.
				if (CloudUrl == null)
				{
					CloudUrl = cloudUrl;
				}
			}
			catch (Exception ex)
			{
				// Shown here; the load still completes, as the status page's waiters catch only
				// cancellation.
				DialogUtils.ShowExceptionDialog(ex);
			}

			// Completing the local copy means a run that finishes late does not complete the
			// source of a newer Loading.
			loadTaskCompletionSource.TrySetResult(true);
		}
	    private void CloudConnectorViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
	    {
		    // The status page is tested only when ActiveItemIndex changes and the active page is
		    // the status page.
		    if ((e.PropertyName == nameof(ActiveItemIndex)) && (Pages[ActivePageIndex] == CloudStatusPageViewModel))
		    {
			    CloudStatusPageViewModel.TestCloudConnectionCommand.Execute(null);
		    }
	    }
    }
}
