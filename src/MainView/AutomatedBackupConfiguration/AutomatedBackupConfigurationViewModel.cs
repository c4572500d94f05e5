/*
 * Sets up a two-page navigation dialog for automated backup: one tool-box group holding a
 * configuration item with Value 0 and a status item with Value 1, each tied to its page view
 * model. Any page's PropertyChanged makes the base recompute its state. The Loading event fetches
 * the backup configuration from the current session's data manager.
 */
using System;

using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.NavBar;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;
using Csc.Data;

namespace Garvanex.Shell.Views.MainView.AutomatedBackupConfiguration
{
	public class AutomatedBackupConfigurationViewModel : MultiPageViewModel
	{
		private readonly AutomatedBackupConfigurationPageViewModel _configurationViewModel;
		private readonly AutomatedBackupStatusPageViewModel _statusViewModel;

		public AutomatedBackupConfigurationViewModel()
		{
			Groups.Add(new NavBarGroupViewModel { Image = ImageHelper.GetImage16(ImageType.ToolBox), Text = Resources.AutomatedBackupConfigurationViewModel_Caption });
			// Groups[0] and Items[0] or Items[1] are indexes that rely on the order of the Add
			// calls above and below.
			Items.Add(new NavBarItemViewModel { Text = Resources.AutomatedBackupConfigurationPageViewModel_Text, Image = UiGlobals.ImageStore16[ImageType.NetworkDeviceBackup], Group = Groups[0], Value = 0 });
			Items.Add(new NavBarItemViewModel { Text = Resources.AutomatedBackupStatusPageViewModel_Text, Image = UiGlobals.ImageStore16[ImageType.NetworkDevice], Group = Groups[0], Value = 1 });

			// Pages are added in the same order as the items, and each receives this dialog as its
			// owner.
			Pages.Add(_configurationViewModel = new AutomatedBackupConfigurationPageViewModel(this) { NavBarItem = Items[0] });
			Pages.Add(_statusViewModel = new AutomatedBackupStatusPageViewModel(this) { NavBarItem = Items[1] });

			// Both pages are subscribed, so a property change on either one triggers UpdateState.
			foreach (PageViewModel pageViewModel in Pages)
				pageViewModel.PropertyChanged += pageViewModel_PropertyChanged;

			Loading += AutomatedBackupConfigurationViewModel_Loading;
		}

		private void AutomatedBackupConfigurationViewModel_Loading(object sender, EventArgs e)
		{
			// Each time Loading fires, the fetched data replaces the previous value.
			AutoBackupConfigurationData = Globals.CurrentSession.DataManager.Do(x => x.GetAutoBackupConfiguration());
		}

		public AutoBackupConfigurationData AutoBackupConfigurationData { get; private set; }

		void pageViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			UpdateState();
		}
	}
}
