/*
 * Holds one grid row for a server's installation task and derives its display text and sort key.
 * Update copies a server record and a status snapshot into the row after checking that both belong
 * to the row's Id. When the status reports no target version, Update falls back to the configured
 * upgrade package version. An InstallationTaskRequest set from outside takes priority in both
 * Status and StatusSort, so the row shows the sent command until that request is cleared.
 */
#region Using Directives

using Csc.Infrastructure.Bindings;
using System;
using System.Collections.Generic;
using CentralServer;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Csc.Data;

#endregion

namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
    public class UpgradeTaskGridItem : PropertyChangedNotifier
    {
        #region Constructors

        public UpgradeTaskGridItem(int objectId)
        {
            this.Id = objectId;
            // Rows start with no image, and Update switches them to Info.
            ImageType = ImageType.None;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Set by the table view model when a command is sent. While it is non-null, that view
        /// model refuses any command for the row and Status shows the command.
        /// </summary>
        public InstallationTaskRequest InstallationTaskRequest { get; set; }

        public string Connection { get; private set; }

        public int? ConnectionResult { get; private set; }

        public int Id { get; private set; }

        public ImageType ImageType { get; private set; }

        public InstallationStates? InstallationState { get; private set; }

        public string Status
        {
            get
            {
                if (InstallationTaskRequest != null)
                {
                    return InstallationTaskRequest.Command.FormatWith(Globals.Formatters.EnumDisplayNameFormatter);
                }

                // Any state other than Timeout is shown by its display name, and so is a missing
                // state. For Timeout, a Result of 0 or 1 still shows Timeout, while any other
                // result, for example 5, shows the incomplete-installation text.
                if (InstallationState != InstallationStates.Timeout)
                {
                    return InstallationState.FormatWith(Globals.Formatters.EnumDisplayNameFormatter);
                }

                if (Result == 0 || Result == 1)
                {
                    return InstallationStates.Timeout.FormatWith(Globals.Formatters.EnumDisplayNameFormatter);
                }

                return Resources.InstallationStatus_InstallationIncomplete;
            }
        }

        public int StatusSort
        {
            get
            {
                if (InstallationTaskRequest != null)
                {
                    // Pending commands sort by their numeric value minus 100, so a command with
                    // value 2 sorts as -98.
                    return (int)InstallationTaskRequest.Command - 100;
                }

                if (InstallationState != InstallationStates.Timeout)
                {
                    return (int)InstallationState.GetValueOrDefault();
                }

                if (Result == 0 || Result == 1)
                {
                    return (int)InstallationStates.Timeout;
                }

                // Timeout rows with any other result sort after all the others.
                return Int32.MaxValue;
            }
        }

        public int? InstallationStateResult { get; private set; }

        public string InstallationStateResultText { get; private set; }

        public string Message { get; private set; }

        public int? ProductArchitecture { get; private set; }

        public Version ProductVersion { get; private set; }

        public int? Progress { get; private set; }

        public Version TargetVersion { get; private set; }

        public string Title { get; private set; }

        public int? Result { get; private set; }

        #endregion Properties

        #region Public Methods

        public void Update(InstallationServerStatus status, CentralServer.Server server, Dictionary<InstallationPackages, InstallationPackageData> installationPackages)
        {
            this.ImageType = ImageType.Info;

            // A server or status for another object is rejected. Either one may be null, and then
            // only the other is checked.
            if (server != null && this.Id != server.Id)
            {
                throw new InvalidOperationException();
            }

            if (status != null && this.Id != status.ObjectId)
            {
                throw new InvalidOperationException();
            }

            #region Connection

            if (status != null)
            {
                this.Connection = 
                    status.ConnectionResult == 0 ? 
                    Resources.ServersTableItem_Connected : 
                    String.Format(Resources.ServersTableItem_Disconnected_Format, 
                                    InstallationServerStatus.GetErrorMessage(status.ConnectionResult),
                                    status.ConnectionResult.FormatWith(Globals.Formatters.HexFormatter));
            }
            else
            {
                this.Connection = Resources.UpgradeTaskGridItem_Update_Unknown;
            }

            #endregion Connection

            this.Title = server?.Title;
            this.ConnectionResult = status?.ConnectionResult;
            this.InstallationState = status?.InstalationState;
            this.InstallationStateResult = status?.InstalationStateResult;
            this.InstallationStateResultText = status?.Get(x => InstallationServerStatus.GetErrorMessage(x.InstalationStateResult));
            // Architecture and product version change only on a successful connection, so a
            // disconnected server keeps the last values seen.
            if (status != null && status.ConnectionResult == 0)
            {
                ProductArchitecture = status.ProductArchitecture;
                ProductVersion = status.ProductVersion;
            }
            // A progress of 0 becomes null, as does a missing status.
            Progress = status?.Progress == 0 ? null : status?.Progress;
            // A non-zero remote result code wins; otherwise the installation state result is used.
            // For example, RemoteResultCode 0 with state result 5 gives Result 5.
            Result = status?.RemoteResultCode == 0 ? (int?)status.InstalationStateResult : status?.RemoteResultCode;
            // Precedence runs as follows: non-blank remote text first, then the error text for a
            // non-zero remote code, then the error text for a state result other than 0 or 1. If
            // none of these applies, the message is null.
            Message =
                status == null ? null :
                ( 
                  !String.IsNullOrWhiteSpace(status.RemoteMessageText) ? status.RemoteMessageText :
                  (
                    status.RemoteResultCode != 0 ? InstallationServerStatus.GetErrorMessage(status.RemoteResultCode) :
                        (
                            status.InstalationStateResult == 1 || status.InstalationStateResult == 0 ? null : InstallationServerStatus.GetErrorMessage(status.InstalationStateResult)
                        )
                  )
                );
            // An empty target version is treated as no target.
            this.TargetVersion = status?.TargetVersion?.IsEmpty() == true ? null : status?.TargetVersion;
            // Without a reported target, the version of the upgrade package matching the row's
            // architecture is used, for example the 64-bit package for a 64-bit server. Any other
            // architecture, a missing entry or an unparsable version leaves the target null.
            if (this.TargetVersion == null && installationPackages != null)
            {
                if ((ProductArchitecture == 32 && installationPackages.TryGetValue(InstallationPackages.CscServerUpgradePackage32, out var installationPackageData)) ||
                    (ProductArchitecture == 64 && installationPackages.TryGetValue(InstallationPackages.CscServerUpgradePackage64, out installationPackageData)))
                {
                    if (installationPackageData != null && Version.TryParse(installationPackageData.Version, out var version))
                    {
                        this.TargetVersion = version;
                    }
                }
            }
        }

        #endregion Public Methods
    }
}
