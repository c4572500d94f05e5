/*
 * Drives the grid of server installation tasks and the Download, Install, Cancel and reset
 * commands over the selected rows. Each CanExecute check tests the selection against row state,
 * pending requests and the parent's installation packages. Executing a command builds one
 * InstallationTaskRequest per eligible row, marks that row pending and sends the request to the
 * session's data manager, one row at a time. Afterwards the parent is asked to refresh data so the
 * rows get fresh status. The package is chosen from the upgrade type and the server's
 * architecture.
 */
#region Using Directives

using System;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Bindings.Commands.Generic;
using Csc.Views.Grids;
using CentralServer;
using System.ComponentModel;
using Csc.Infrastructure.Utililities;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using Garvanex.Shell.Properties;

#endregion

namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
    public class UpgradeTasksTableViewModel : BaseGridViewModel<UpgradeTaskGridItem>
    {
        #region Fields

        private readonly UpgradeTasksPageViewModel _parent;

        #endregion

        #region Constructors

        public UpgradeTasksTableViewModel(UpgradeTasksPageViewModel parent, BindingList<UpgradeTaskGridItem> itemsSource)
            : base(itemsSource)
        {
            this._parent = parent;

            // Download and Install take the upgrade type as their command parameter; Cancel and
            // reset take none.
            this.ResetConfigurationCommand = new HardCommand(ExecuteResetConfigurationCommand, CanExecuteResetConfigurationCommand);
            this.DownloadCommand = new HardCommand<UpgradeType>(ExecuteDownloadCommand, CanExecuteDownloadCommand);
            this.InstallCommand = new HardCommand<UpgradeType>(ExecuteInstallCommand, CanExecuteInstallCommand);
            this.CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
            // Every list change notification re-runs Update.
            this.Items.ListChanged += Items_ListChanged;
        }

        #endregion

        #region Events

        private void Items_ListChanged(object sender, ListChangedEventArgs e)
        {
            Update();
        }

        #endregion

        #region Properties

        public ICommand CancelCommand { get; private set; }

        public ICommand DownloadCommand { get; private set; }

        public ICommand InstallCommand { get; private set; }

        public ICommand ResetConfigurationCommand { get; private set; }

        #endregion Properties

        #region Methods

        protected override void OnRefreshed()
        {
            // Raises a list reset so bound views reread every row after a refresh.
            this.ItemsSource.ResetBindings(false);
        }

        private bool CanExecuteCancelCommand()
        {
            // Cancel ignores the upgrade type, so Unknown is passed.
            return this.CanExecuteCommand(InstallationTaskCommands.Cancel, UpgradeType.Unknown);
        }

        private bool CanExecuteCommand(InstallationTaskCommands parameter, UpgradeType upgradeType)
        {
            var items = this.GetSelectedItems().ToList();
            // With nothing selected, only Cancel is allowed; Download and Install need at least
            // one row.
            if (items.Count == 0)
            {
                if (parameter == InstallationTaskCommands.Cancel)
                {
                    return true;
                }
                return false;
            }

            // Every selected row must pass, so a single failing row disables the command for the
            // whole selection.
            foreach (var item in items)
            {
                // A row with a request in flight or without a known state blocks every command,
                // Cancel included.
                if (item.InstallationTaskRequest != null)
                {
                    return false;
                }

                if (!item.InstallationState.HasValue)
                {
                    return false;
                }

                switch (parameter)
                {
                    case InstallationTaskCommands.Download:
                        {
                            // Download needs Idle rows whose package is usable.
                            if (item.InstallationState.Value != InstallationStates.Idle)
                            {
                                return false;
                            }

                            if (!CanUpload(item, upgradeType))
                            {
                                return false;
                            }
                        }
                        break;

                    case InstallationTaskCommands.Install:
                        {
                            // Install also accepts rows whose upload is done.
                            if (item.InstallationState.Value != InstallationStates.Idle && item.InstallationState.Value != InstallationStates.UploadDone)
                            {
                                return false;
                            }

                            if (!CanUpload(item, upgradeType))
                            {
                                return false;
                            }

                            // Consistency check in Upgrade case
                            if (upgradeType == UpgradeType.Upgrade && item.TargetVersion.NewVersion(3) > Globals.CurrentSession.ServerVersionInfo.ProductVersion.NewVersion(3))
                            {
                                // An upgrade is refused when the row's target version, taken
                                // through NewVersion(3), is newer than the connected server's
                                // product version taken the same way.
                                return false;
                            }
                        }
                        break;
                }
            }

            return true;
        }

        private bool CanExecuteDownloadCommand(UpgradeType upgradeType)
        {
            return CanExecuteCommand(InstallationTaskCommands.Download, upgradeType);
        }

        private bool CanExecuteInstallCommand(UpgradeType upgradeType)
        {
            var items = this.GetSelectedItems().ToList();
            // Install works on exactly one selected row.
            if (items.Count != 1)
            {
                return false;
            }

            return CanExecuteCommand(InstallationTaskCommands.Install, upgradeType);
        }

        private bool CanExecuteResetConfigurationCommand()
        {
            var items = this.GetSelectedItems().ToList();
            // Reset also needs exactly one selected row, which GetItemsForReset narrows to a
            // connected Idle or Timeout row. If the row is filtered out, the loop checks nothing
            // and the method returns true. A Timeout row passes the filter but fails the Idle
            // check below.
            if (items.Count != 1)
            {
                return false;
            }

            foreach (var item in GetItemsForReset())
            {
                if (item.InstallationTaskRequest != null)
                {
                    return false;
                }

                if (item.InstallationState != InstallationStates.Idle)
                {
                    return false;
                }
            }

            return true;
        }

        private bool CanUpload(UpgradeTaskGridItem item, UpgradeType upgradeType)
        {
            // The checks run in this order: package table present, package known for the row,
            // entry present, no validation message for that package on the file-locations page,
            // entry non-null, non-blank path, parsable version.
            if (this._parent.Parent.InstallationPackages == null)
            {
                return false;
            }
     
            var installationPackage = GetInstallationPackage(item, upgradeType);
            if (installationPackage == InstallationPackages.Unknown)
            {
                return false;
            }

            InstallationPackageData installationPackageData;
            if (!this._parent.Parent.InstallationPackages.TryGetValue(installationPackage, out installationPackageData))
            {
                return false;
            }

            if (this._parent.Parent.FileLocationsPageViewModel.PackageValidationMessages.GetValueOrDefault(installationPackage) != null)
            {
                return false;
            }

            if (installationPackageData == null)
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(installationPackageData.Path))
            {
                return false;
            }

            Version version;
            if (!Version.TryParse(installationPackageData.Version, out version))
            {
                return false;
            }

            if (upgradeType == UpgradeType.Upgrade)
            {
                // Consistency check in Upgrade case
                if (item.ProductVersion >= version)
                {
                    // For an upgrade, the package must be newer than the installed product:
                    // package 5.2 over product 5.1 passes, while equal versions fail.
                    return false;
                }
            }

            return true;
        }

        private void ExecuteCancelCommand()
        {
            ExecuteCommand(InstallationTaskCommands.Cancel, UpgradeType.Unknown);
            // ExecuteCommand is async void, so it returns here at its first unfinished await, and
            // this Update runs before all requests are sent. ExecuteCommand calls Update again
            // once its loop ends.
            this.Update();
        }

        /// <summary>
        /// Sends the command for each selected row in turn and awaits each server call before
        /// moving to the next row. Rows that are already pending or have no known architecture are
        /// skipped without notice. So is any row whose package is missing or unusable, or, for an
        /// upgrade, not newer than the installed version.
        /// </summary>
        private async void ExecuteCommand(InstallationTaskCommands parameter, UpgradeType upgradeType)
        {
            var items = this.GetSelectedItems().ToList();
            foreach (var item in items)
            {
                if (item.InstallationTaskRequest != null)
                {
                    continue;
                }

                if (item.ProductArchitecture == null)
                {
                    continue;
                }

                InstallationTaskRequest request;
                switch (parameter)
                {
                    case InstallationTaskCommands.Download:
                    case InstallationTaskCommands.Install:
                        {
                            if (this._parent.Parent.InstallationPackages == null)
                            {
                                continue;
                            }

                            var package = GetInstallationPackage(item, upgradeType);
                            InstallationPackageData installationPackageData;
                            if (!this._parent.Parent.InstallationPackages.TryGetValue(package, out installationPackageData))
                            {
                                continue;
                            }

                            if (installationPackageData == null)
                            {
                                continue;
                            }

                            if (string.IsNullOrWhiteSpace(installationPackageData.Path))
                            {
                                continue;
                            }

                            Version version;
                            if (!Version.TryParse(installationPackageData.Version, out version))
                            {
                                continue;
                            }

                            // For HotFix the request targets the row's current product version,
                            // and the package version is only validated. For Upgrade and any other
                            // type, the target is the package version.
                            var targetVersion = version;
                            switch (upgradeType)
                            {
                                case UpgradeType.Upgrade:
                                    {
                                        // Consistency check in Upgrade case
                                        if (item.ProductVersion >= version)
                                        {
                                            continue;
                                        }
                                    }
                                    break;

                                case UpgradeType.HotFix:
                                    {
                                        targetVersion = item.ProductVersion;
                                    }
                                    break;
                            }

                            request = new InstallationTaskRequest
                             {
                                 ObjectId = item.Id,
                                 Command = parameter,
                                 TargetArhitecture = item.ProductArchitecture.Value,
                                 TargetVersion = targetVersion,
                                 PackageType = package
                             };
                        }
                        break;

                    case InstallationTaskCommands.Cancel:
                        {
                            // A cancel request carries only the object and the command.
                            request = new InstallationTaskRequest
                             {
                                 ObjectId = item.Id,
                                 Command = parameter
                             };
                        }
                        break;

                    default:
                        {
                            continue;
                        }
                }

                // The row is marked pending and refreshed in the grid before the call, so its
                // commands stay disabled and Status shows the command while the request is out.
                item.InstallationTaskRequest = request;

                var index = this.Items.IndexOf(item);
                if (index >= 0)
                {
                    this.Items.ResetItem(index);
                }

                await Globals.CurrentSession.DataManager.DoAsync(x => x.ManageInstallationTask(request));
            }

            this.Update();
            // After the loop the parent is asked to refresh data so the rows get their new status.
            this._parent.Parent.RefreshData();
        }

        private void ExecuteDownloadCommand(UpgradeType upgradeType)
        {
            ExecuteCommand(InstallationTaskCommands.Download, upgradeType);
            this.Update();
        }

        private void ExecuteInstallCommand(UpgradeType upgradeType)
        {
            ExecuteCommand(InstallationTaskCommands.Install, upgradeType);
            this.Update();
        }

        private void ExecuteResetConfigurationCommand()
        {
            // Nothing is reset unless the user answers Yes.
            if ((DialogResult)Csc.Infrastructure.Bindings.DialogUtils.ShowConfirmation(Resources.UpgradeTasksTableViewModel_ExecuteResetConfigurationCommand_Question,
                                           Resources.UpgradeTasksTableViewModel_ExecuteResetConfigurationCommand_Description, Resources.UpgradeTasksTableViewModel_ExecuteResetConfigurationCommand_Caption,
                                           MessageBoxIcon.Question, "{AADF9FF5-D988-4FE6-A1A0-EA15BC409CA0}") != DialogResult.Yes)
            {
                return;
            }

            var items = GetItemsForReset();
            foreach (var item in items)
            {
                // Each reset is a synchronous data manager call, made for each row the CanExecute
                // check saw through the same filter.
                Globals.CurrentSession.DataManager.Do(x => x.ResetRemoteServer(item.Id));
            }

            this.Update();
            this._parent.Parent.RefreshData();
        }

        private static InstallationPackages GetInstallationPackage(UpgradeTaskGridItem item, UpgradeType upgradeType)
        {
            // Only Upgrade or HotFix with architecture 32 or 64 yields a package; anything else
            // stays Unknown, which CanUpload rejects. For example, HotFix on 64 gives the 64-bit
            // hot-fix package, and a null architecture gives Unknown.
            InstallationPackages result = InstallationPackages.Unknown;

            switch (upgradeType)
            {
                case UpgradeType.Upgrade:
                    switch (item.ProductArchitecture)
                    {
                        case 32:
                            result = InstallationPackages.CscServerUpgradePackage32;
                            break;

                        case 64:
                            result = InstallationPackages.CscServerUpgradePackage64;
                            break;
                    }
                    break;

                case UpgradeType.HotFix:
                    switch (item.ProductArchitecture)
                    {
                        case 32:
                            result = InstallationPackages.CscServerHotFixPackage32;
                            break;

                        case 64:
                            result = InstallationPackages.CscServerHotFixPackage64;
                            break;
                    }
                    break;
            }

            return result;
        }

        private IList<UpgradeTaskGridItem> GetItemsForReset()
        {
            // Keeps only the selected rows that are connected (ConnectionResult 0) and in the Idle
            // or Timeout state.
            var items = GetSelectedItems().Where(
                        x => x.ConnectionResult == 0 &&
                             (x.InstallationState == InstallationStates.Idle ||
                              x.InstallationState == InstallationStates.Timeout)).ToList();

            return items;
        }

        #endregion Methods
    }
}
