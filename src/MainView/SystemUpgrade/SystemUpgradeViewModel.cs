/*
 * Holds the system-upgrade screen: a navigation group with its pages and a grid of per-server
 * upgrade status. The constructor builds the pages and hooks each page's property changes to a
 * state update. RefreshData loads installation packages, server and HLS server data, and
 * installation status in parallel, then rebuilds the grid and reuses rows that already exist.
 * Refresh requests made while a refresh is running are merged into one further pass.
 */
namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
	using Csc.Data;
	using Csc.Infrastructure.Bindings;
	using Garvanex.Shell.Properties;
	using Csc.Views;
	using CentralServer;

	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Threading;
	using System.Threading.Tasks;
	using Garvanex.Controls;
	using Garvanex.Controls.NavBar;
	using Csc.Infrastructure;
	using Csc.Infrastructure.Serialization;
	using Garvanex.Shell.Helpers;

	public class SystemUpgradeViewModel : MultiPageViewModel
	{
		private readonly CancellationTokenSource _source = new CancellationTokenSource();

		[NotifyPropertyChanged(false)]
		public bool IsRefreshingData
		{
			get { return RefreshCount > 0; }
		}

		public int RefreshCount { get; private set; }

		public Dictionary<InstallationPackages, InstallationPackageData> InstallationPackages { get; private set; } = new Dictionary<InstallationPackages, InstallationPackageData>();

		public BaseFileLocationsPageViewModel FileLocationsPageViewModel { get; }

		public BindingList<UpgradeTaskGridItem> UpgradeTasks { get; } = new BindingList<UpgradeTaskGridItem>();

		public SystemUpgradeViewModel()
		{
			Groups.Add(
				new NavBarGroupViewModel
				{
					Image = ImageHelper.GetImage16(ImageType.Upgrade),
					Text = Resources.UpgradeSettingsViewModel_Caption
				});

			// index keeps each item's Value equal to its position in Items, so Items[index] is
			// always the item just added: the basic license gives 0 and 1 for the task pages and 2
			// for file locations, and any other license puts file locations at 0.
			var index = 0;

			if (Globals.CurrentSession.License.Type == LicenseTypes.NwBasic)
			{
				Items.Add(new NavBarItemViewModel {Text = Resources.UpgradeSettingsViewModel_UpgradeSettingsViewModel_UpgradeTasks, Image = UiGlobals.ImageStore16[ImageType.Upgrade], Group = Groups[0],Value = index});
				Pages.Add(new UpgradeTasksPageViewModel(this, UpgradeType.Upgrade)
					{ NavBarItem = Items[index] });
				index++;

				Items.Add(new NavBarItemViewModel { Text = Resources.UpgradeSettingsViewModel_UpgradeSettingsViewModel_HotFixTasks, Image = UiGlobals.ImageStore16[ImageType.HotFix], Group = Groups[0], Value = index });
				Pages.Add(new UpgradeTasksPageViewModel(this, UpgradeType.HotFix)
				{ NavBarItem = Items[index] });
				index++;
			}

			Items.Add(new NavBarItemViewModel { Text = Resources.UpgradeSettingsPageViewModel_Text, Image = UiGlobals.ImageStore16[ImageType.Configure], Group = Groups[0], Value = index});
			FileLocationsPageViewModel = BaseFileLocationsPageViewModel.CreateViewModel(true);
			FileLocationsPageViewModel.NavBarItem = Items[index];
			Pages.Add(FileLocationsPageViewModel);

			foreach (var page in Pages)
			{
				page.PropertyChanged += pageViewModel_PropertyChanged;
			}
		}

		public void CheckFilePackages()
		{
			FileLocationsPageViewModel.Validate();

			// A valid configuration returns silently; only an invalid one warns and raises
			// validation on this view model.
			if (FileLocationsPageViewModel.IsValid)
			{
				return;
			}

			DialogUtils.ShowWarning("Upgrade packages are misconfigured.");

			((ValidatableViewModel)this).Validate();
			((ValidatableViewModel)this).RaiseValidationError();
		}

		public async void RefreshData()
		{
			// Only the first caller sees zero and runs the loop; later callers just raise the
			// count and return, and the loop picks them up in its finally block.
			if (RefreshCount++ > 0)
			{
				return;
			}

			var cancellationToken = _source.Token;

			while (RefreshCount > 0)
			{
				try
				{
					var packagesTask = Globals.CurrentSession.DataManager.DoAsync(s => s.GetInstallationPackages(), cancellationToken);
					var dataTask = Globals.CurrentSession.DataReader.RefreshAsync(new List<CSObjectTypes>
						{CSObjectTypes.Server, CSObjectTypes.HlsServer}, cancellationToken);
					var installationStatusTask = Globals.CurrentSession.DataManager.DoAsync(s => s.GetInstallationStatus(), cancellationToken);

					// All three requests run at once; the later awaits only unwrap the results of
					// tasks that have already finished.
					await Task.WhenAll(packagesTask, dataTask, installationStatusTask);

					var packages = await packagesTask;
					await dataTask;
					var status = await installationStatusTask;

					InstallationPackages = packages;

					// A null status empties the grid and ends this pass; the loop goes on only if
					// more refreshes were requested.
					if (status == null)
					{
						UpgradeTasks.Clear();
						continue;
					}

					var list = new List<UpgradeTaskGridItem>();
					var cache = Globals.CurrentSession.DataReader.Cache;
					// Existing rows are keyed by Id so they are reused and keep their identity;
					// duplicate ids would make ToDictionary throw, and the catch below ends that
					// pass.
					var servers = UpgradeTasks.ToDictionary(x => x.Id);

					foreach (var serverInfo in status.ServerStatuses)
					{
						if (!servers.TryGetValue(serverInfo.ObjectId, out var gridItem))
						{
							gridItem = new UpgradeTaskGridItem(serverInfo.ObjectId);
						}

						// server stays null when the cache has no entry for that id.
						cache.TryGetItem<Server>(serverInfo.ObjectId, out var server);

						list.Add(gridItem);

						gridItem.Update(serverInfo, server, InstallationPackages);
						gridItem.InstallationTaskRequest = null;
					}

					// Servers missing from the new status drop out of the grid, and the rows are
					// ordered by Title.
					UpgradeTasks.Reset(list.OrderBy(x => x.Title));
				}
				catch (Exception)
				{
	            }
				finally
				{
					// Any number of requests made during a pass collapse into one more pass: a
					// count of 3 becomes 1 and loops again, while 1 becomes 0 and ends the loop,
					// whether or not the pass threw.
					RefreshCount = RefreshCount > 1 ? 1 : 0;

					Update();
				}
			}
		}

		private void pageViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			UpdateState();
		}
	}
}
