/*
 * Main application window hosting MainView. A static constructor registers display names for
 * several enums before the form type is first used. The instance constructor creates both view
 * models and publishes the MainViewModel through Globals. On Load the form restores its window
 * state, binds its title to MainFormViewModel.Text, subscribes to refresh requests, and starts the
 * update and license checks without awaiting them. On Closed it undoes that subscription, disposes
 * the main view model and stores the window state; on Disposed it clears the global reference.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Utils;
using Csc.Data;
using static Csc.Data.Localization.Utils;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.MainView;
using Csc.Views;
using DatabaseType = Garvanex.Shell.Views.Common.ExternalDatabases.DatabaseType;
using MainProperties = Garvanex.Shell.Properties.Settings;
using Properties = Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views
{
    public class MainFormView : RestorableXtraForm, IView
    {
        #region Fields

        /// <summary>
        /// Fixed at construction; the ViewModel setter discards assignments, so this instance is
        /// always the one returned.
        /// </summary>
        private readonly MainFormViewModel _viewModel;
        
        private MainView.MainView _main;
        private System.ComponentModel.IContainer components;

        #endregion

        /// <summary>
        /// Runs once per application domain, before the first MainFormView is created. Cloud
        /// connector status and config mode names come from localized resources.
        /// </summary>
        static MainFormView()
        {
            EnumDisplayNameCache.TryAdd(CloudConnectorClient.StatusType.Ok, Properties.Resources.CloudConnectorClient_StatusType_Ok);
            EnumDisplayNameCache.TryAdd(CloudConnectorClient.StatusType.NoUPnPEnabled, Properties.Resources.CloudConnectorClient_StatusType_NoUPnPEnabled);
            EnumDisplayNameCache.TryAdd(CloudConnectorClient.StatusType.PortsNotAssigned, Properties.Resources.CloudConnectorClient_StatusType_PortsNotAssigned);
            EnumDisplayNameCache.TryAdd(CloudConnectorClient.StatusType.FailedToMapHttpPort, Properties.Resources.CloudConnectorClient_StatusType_FailedToMapHttpPort);
            EnumDisplayNameCache.TryAdd(CloudConnectorClient.StatusType.FailedToMapHttpsPort, Properties.Resources.CloudConnectorClient_StatusType_FailedToMapHttpsPort);
            EnumDisplayNameCache.TryAdd(CloudConnectorClient.StatusType.FailedToMapVmsPort, Properties.Resources.CloudConnectorClient_StatusType_FailedToMapVmsPort);

            // Database type names are fixed product spellings, except None, which is localized.
            EnumDisplayNameCache.TryAdd(DatabaseType.BuiltIn, "Built-in");
            EnumDisplayNameCache.TryAdd(DatabaseType.MySql, "MySQL");
            EnumDisplayNameCache.TryAdd(DatabaseType.PostgreSql, "PostgreSQL");
            EnumDisplayNameCache.TryAdd(DatabaseType.SqlServer, "SQL Server");
            EnumDisplayNameCache.TryAdd(DatabaseType.Sqlite, "SQLite");
            EnumDisplayNameCache.TryAdd(DatabaseType.None, Properties.Resources.None);

            EnumDisplayNameCache.TryAdd(VMSManagedDevices.Serialization.Data.RtspStreamType.Tcp, "RTSP Unicast (TCP)");
            EnumDisplayNameCache.TryAdd(VMSManagedDevices.Serialization.Data.RtspStreamType.Udp, "RTSP Unicast (UDP)");
            EnumDisplayNameCache.TryAdd(VMSManagedDevices.Serialization.Data.RtspStreamType.Multicast, "RTSP Multicast (UDP)");
            
            EnumDisplayNameCache.TryAdd(CentralServer.Server.ConfigMode.Disabled, Properties.Resources.ConfigMode_Disabled);
            EnumDisplayNameCache.TryAdd(CentralServer.Server.ConfigMode.Custom, Properties.Resources.ConfigMode_Custom);
            EnumDisplayNameCache.TryAdd(CentralServer.Server.ConfigMode.Centralized, Properties.Resources.ConfigMode_Centralized);
        }

        #region Constructors

        public MainFormView()
        {
            InitializeComponent();
            Icon = Garvanex.Controls.UiGlobals.DefaultDialogIcon;
            Tools.ParseControl(this);

            _viewModel = new MainFormViewModel();
            _main.ViewModel = new MainViewModel();
            
            Load += MainFormView_Load;
            Closed += MainFormView_Closed;
            
            // Other code reaches the main view model through this global until
            // MainFormView_Disposed resets it to null.
            Globals.MainViewModel = (MainViewModel)_main.ViewModel;
            Disposed += MainFormView_Disposed;
        }


        #endregion

        private void MainFormView_Disposed(object sender, EventArgs e)
        {
            Globals.MainViewModel = null;
        }

        #region Properties

        public object ViewModel
        {
            get
            {
                return _viewModel;
            }
            // Empty setter: assignments are ignored to satisfy IView while keeping _viewModel
            // unchanged.
            set
            {                
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Offers an update prompt when the connected server is older than the version published at
        /// a configured location. The user's answer is remembered per server in
        /// UpdateNotificationSettings.
        /// </summary>
        private async Task CheckForUpdates(Session session)
        {
            // The whole check sits in a try with an empty catch, so any failure in fetching,
            // parsing, showing the dialog or saving ends it without a message.
            try
            {
                // Only sessions with system folder access on a server with the Video role are
                // checked.
                if (!session.IsSystemFolderAccessible || !session.Server.Roles.HasFlag(ServerRoles.Video))
                {
                    return;
                }

                // The key is uppercased before being compared with, or stored as, a notification
                // Guid, so stored entries are matched in one case.
                var serverGuid = session.Server.Key.ToUpper();
                // An entry for this server with a null Version means "never check for updates",
                // which the Ignore answer below records.
                if (Globals.ConsoleApplication.UpdateNotificationSettings.UpdateNotifications.Any(x => x.Guid == serverGuid && x.Version == null))
                {
                    return;
                }

                // A missing connection or version info yields null through the null-conditional
                // chain and ends the check.
                var versionInfo = session.Connection?.ServerVersionInfo;
                // Both this version and the fetched one go through NewVersion(3), so they are
                // compared in the same form.
                var versionOnServer = versionInfo?.ProductVersion.NewVersion(3);
                if (versionOnServer == null)
                {
                    return;
                }

                // If ToUi returns the bracketed key unchanged, no source location is configured
                // and nothing is fetched.
                var source = Garvanex.Controls.UiGlobals.ToUi("[ProductWebLatestVersionLocation]");
                var infoUrl = Garvanex.Controls.UiGlobals.ToUi("[ProductWebLatestVersionInfoURL]");
                if (source == "[ProductWebLatestVersionLocation]")
                {
                    return;
                }

                // The fetched text must parse as a Version; anything else ends the check silently.
                var latestVersionString = await Csc.Infrastructure.Bindings.Helpers.ReadContent(source);
                if (!Version.TryParse(latestVersionString, out var latestVersion))
                {
                    return;
                }

                latestVersion = latestVersion.NewVersion(3);
                var latestVersionStr = latestVersion.ToString();                
                // An entry with exactly this latest version means the user already chose to skip
                // it. A newer published version no longer matches, so the prompt returns.
                if (Globals.ConsoleApplication.UpdateNotificationSettings.UpdateNotifications.Any(x => x.Guid == serverGuid && x.Version == latestVersionStr))
                {
                    return;
                }

                // For example, a server at 5.2.1 with 5.3.0 published goes on to the prompt, while
                // 5.3.0 against 5.3.0 stops here.
                if (versionOnServer >= latestVersion)
                {                    
                    return;
                }

                // The info line with a link is shown only when the info URL key resolves to a
                // value.
                var infoText = infoUrl == "[ProductWebLatestVersionInfoURL]" ? null : string.Format(Properties.Resources.ConsoleApplication_CheckForUpdates_UpdateAvailableMessageFormat, DxHtmlTools.Link(infoUrl));

                // The standard Abort/Retry/Ignore buttons are relabeled as skip, remind later and
                // never check. Button2 (Retry, remind later) is the default.
                var response = (DialogResult)DialogUtils.ShowMessageBox(Properties.Resources.ConsoleApplication_CheckForUpdates_UpdateAvailableCaption, string.Format(Properties.Resources.ConsoleApplication_CheckForUpdates_UpdateAvailableHeaderFormat, versionOnServer, latestVersion), infoText, MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2, buttonsText: new System.Collections.Generic.Dictionary<DialogResult, string>
                {
                    { DialogResult.Abort , Properties.Resources.ConsoleApplication_CheckForUpdates_Skip_this_update },
                    { DialogResult.Retry , Properties.Resources.ConsoleApplication_CheckForUpdates_Remind_me_later },
                    { DialogResult.Ignore , Properties.Resources.ConsoleApplication_CheckForUpdates_Never_check_for_updates }
                });

                // Remind later stores nothing, so the same prompt can appear on the next load.
                if (response == DialogResult.Retry)
                {
                    return;
                }

                // Skip records this server and version, which the check above then matches, and
                // saves the settings at once.
                if (response == DialogResult.Abort)
                {
                    Globals.ConsoleApplication.UpdateNotificationSettings.UpdateNotifications.Add(new UpdateNotification() { Guid = serverGuid, Version = latestVersionStr });
                    Globals.ConsoleApplication.UpdateNotificationSettings.Save();
                }
                else if (response == DialogResult.Ignore)
                {
                    // A null Version is the "never check" marker matched by the first settings
                    // check.
                    Globals.ConsoleApplication.UpdateNotificationSettings.UpdateNotifications.Add(new UpdateNotification() { Guid = serverGuid, Version = null });
                    Globals.ConsoleApplication.UpdateNotificationSettings.Save();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Raised through Globals.Events; recomputes the main form view model, whose Text supplies
        /// the window title.
        /// </summary>
        private void Events_RefreshRequested(object sender, EventArgs e)
        {
            ((MainFormViewModel)ViewModel).Update();
        }

        /// <summary>
        /// Runs when the window closes and tears down what MainFormView_Load and the constructor
        /// set up.
        /// </summary>
        private void MainFormView_Closed(object sender, EventArgs e)
        {
            // Unsubscribed first so no refresh reaches the form while its view models are being
            // released.
            Globals.Events.RefreshRequested -= Events_RefreshRequested;

            _main.MainViewModel?.Dispose();
            _main.ViewModel = null;
            // Stores the current window state in the settings object for MainFormView_Load to
            // restore next time.
            MainProperties.Default.MainFormRestoreWindowState = WindowRestoreState;
        }

        private void MainFormView_Load(object sender, EventArgs e)
        {
            var viewModel = (MainFormViewModel)ViewModel;
            // Must be restored before the IsSet check below, which decides whether to fall back to
            // a maximized window.
            WindowRestoreState = MainProperties.Default.MainFormRestoreWindowState;

            ControlBindings.AddBinding(this, x => x.Text, viewModel, x => x.Text);

            // IsSet is false when no state was saved, as on a first start.
            if (!WindowRestoreState.IsSet)
            {
                // The working area first, where no window manager maximizes the window (Xvfb).
                Bounds = Screen.FromControl(this).WorkingArea;
                WindowState = FormWindowState.Maximized;
            }

            Globals.Events.RefreshRequested += Events_RefreshRequested;

            // Neither task is awaited: Load returns at once and both checks continue
            // asynchronously. CheckForUpdates handles its own exceptions.
            CheckForUpdates(Globals.CurrentSession);
            CheckExceedingLicenses();
        }
        
        /// <summary>
        /// Skipped without system folder access; otherwise the license check is delegated to the
        /// shared utility for the current session.
        /// </summary>
        private async Task CheckExceedingLicenses()
        {
            if (!Globals.CurrentSession.IsSystemFolderAccessible)
            {
                return;
            }

            await Garvanex.Shell.Views.Common.Utils.CheckExceedingLicenses(Globals.CurrentSession);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: MainView is the only child control, and its placement and the form's
        /// texts come from the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFormView));
            this._main = new Garvanex.Shell.Views.MainView.MainView();
            this.SuspendLayout();
            // 
            // _main
            // 
            resources.ApplyResources(this._main, "_main");
            this._main.Name = "_main";
            // 
            // MainFormView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._main);
            this.DoubleBuffered = true;
            this.Name = "MainFormView";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
