/*
 * Drives the desktop console from process start to exit. Start parses switches, configures UI
 * culture and strings, and loads or resets persisted settings. It then runs the private Run loop
 * on the WinForms message loop. Each Run round creates a connection and calls Login, which shows
 * the login forms, gathers external OAuth credentials, and handles two-factor, password-change,
 * license and local-server failures. The round then writes the login context back to settings,
 * initializes a Session and shows the main form modally. SwitchServer and failed initialization
 * feed the next round through Globals.QuickConnectionData and Globals.ShowLogin.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Clt.TwoFactorAuthentication;
using CentralServer;
using Ralsavel.Diagnostics;
using VMS;
using Csc;
using Garvanex.Controls;
using Garvanex.Controls.Grids;
using Garvanex.Controls.UserControls;
using Csc.Data;
using Csc.Infrastructure;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.CommandLine;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Localization;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Common.Login;
using Garvanex.Shell.Views.PasswordChange;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.Wizards.InitialSetup;
using Csc.Views;
using ConnectionType = Garvanex.Shell.Views.Common.Login.ConnectionType;
using Trace = Ralsavel.Diagnostics.Trace;
using OAuth2ClientAuthData = VMS.OAuth2ClientAuthData;

namespace Garvanex.Shell
{
    /// <summary>
    /// Holds the per-process state read from command-line switches and the open reconnect dialog,
    /// and exposes the settings groups owned by its ConsoleAppSettingsManager. Start creates the
    /// single instance and publishes it in Globals.ConsoleApplication.
    /// </summary>
    internal class ConsoleApplication
    {
        #region Types

        /// <summary>
        /// Switches recognized by ParseArguments. The CommandArgument attribute gives the literal
        /// text that ArgumentParser matches for each value.
        /// </summary>
        private enum ArgumentType
        {
            [CommandArgument(Argument = "/firstrun")]
            FirstRun,
            [CommandArgument(Argument = "/resetuserconfig")]
            ResetUserConfig
        }

        #endregion

        #region Fields

        /// <summary>
        /// Set by /firstrun. It makes Start reset settings instead of loading them, makes Run
        /// connect to localhost as admin, and forces the quick setup wizard after login.
        /// </summary>
        private bool _isFirstRun;
        /// <summary>
        /// Non-null only while ShowReconnecting has its modal dialog open. It guards against
        /// opening a second reconnect dialog and is the handle HideReconnecting uses to close the
        /// open one.
        /// </summary>
        private ReconnectingViewModel _reconnectingViewModel;
        /// <summary>
        /// Set by /resetuserconfig. Start then resets and saves settings and returns before any
        /// message loop runs.
        /// </summary>
        private bool _resetUserConfig;

        #endregion

        #region Constructors

        public ConsoleApplication(ConsoleAppSettingsManager settingsManager)
        {
            // The manager is required because every settings property of this class forwards to
            // it.
            SettingsManager = settingsManager ?? throw new ArgumentNullException(nameof(settingsManager));
        }

        #endregion

        /// <summary>
        /// These forwarders return the settings groups created once in the
        /// ConsoleAppSettingsManager constructor, so callers always get the same instances for the
        /// life of the manager.
        /// </summary>
        public DialogSettings DialogSettings => SettingsManager.DialogSettings;

        public MonitoringSettings MonitoringSettings => SettingsManager.MonitoringSettings;

        public AuditSettings AuditSettings => SettingsManager.AuditSettings;

        public TableSettings TableSettings => SettingsManager.TableSettings;

        public UpdateNotificationSettings UpdateNotificationSettings => SettingsManager.UpdateNotificationSettings;

        #region Properties

        internal Garvanex.Shell.Properties.Settings Settings => SettingsManager.Settings;

        /// <summary>
        /// Assigned once in the constructor. Start keeps its own reference to the same manager for
        /// the reset path and the final save.
        /// </summary>
        internal ConsoleAppSettingsManager SettingsManager { get; }

        #endregion

        #region Public methods

        /// <summary>
        /// Asks the server for the current user's password policy and, unless it forbids a change,
        /// shows the change-password dialog. Returns the new password when the dialog is confirmed.
        /// Returns null when changing is not allowed or the dialog is cancelled; Login uses null to
        /// fall back to the previous password.
        /// </summary>
        public static async Task<string> ChangePasswordAsync(CscConnection connection)
        {
            if (connection == null)
            {
                throw new ArgumentNullException(nameof(connection));
            }

            // The policy call runs on the thread pool through Task.Run so the UI thread keeps
            // pumping while the server answers; the continuation resumes on the captured context
            // to show dialogs.
            var userPasswordPolicies = await Task.Run(() => connection.GetCurrentSession().Client.GetUserPasswordPolicies());

            // A null policy result permits the change, because only an explicit true blocks it.
            if (userPasswordPolicies?.UserCannotChangePassword == true)
            {
                Csc.Infrastructure.Bindings.DialogUtils.ShowWarning(
                    Garvanex.Shell.Properties.Resources.ConsoleApplication_ChangePassword_Password_change_not_allowed,
                    Garvanex.Shell.Properties.Resources.ConsoleApplication_ChangePassword_Password_change_not_allowed_text,
                    Garvanex.Shell.Properties.Resources.ConsoleApplication_ChangePassword_Unable_to_change_password);
                return null;
            }
            var changePasswordDialogViewModel = new ChangePasswordDialogViewModel(connection);
            // The dialog result, reduced to a bool by Coerce, decides whether the new password is
            // read from the view model at all.
            return DialogUtils.ShowDialogView(new ChangePasswordView
            {
                ViewModel = changePasswordDialogViewModel
            }).Coerce() ? $"{changePasswordDialogViewModel.NewPassword1}" : null;
        }

        /// <summary>
        /// Shows reminders about the session's license, choosing a branch by which dates the
        /// license carries: subscription expiry first, then a plain expiration date, then end of
        /// support. Nothing is shown when the session or its license is null or when no date is
        /// set. Dates are compared in server time by converting the local clock, and displayed
        /// after converting back to UI time.
        /// </summary>
        public void CheckLicenseStatus(Session session)
        {
            if (session?.License is null) { return; }
            if (session.License.ExpirationDate.HasValue && session.License.IsSubscriptionEnabled)
            {
                // Example: an expiration 5.6 days ahead gives TotalDays 5.6 and daysLeft 5 after
                // truncation, and takes the warning branch. 20 days ahead takes the information
                // branch, and 45 days ahead shows nothing. An already passed date gives a negative
                // span and also takes the warning branch.
                var timeLeft = session.License.ExpirationDate.Value - ConversionHelpers.FromUiToServerTime(DateTime.Now);
                var daysLeft = (int)timeLeft.TotalDays;
                if (timeLeft.TotalDays <= 7)
                {
                    DialogUtils.ShowWarning(
                        Garvanex.Shell.Properties.Resources.MainFormView_CheckLicenseStatus_SubscriptionExpirationWarning,
                        string.Format(
                            Garvanex.Shell.Properties.Resources.MainFormView_CheckLicenseStatus_SubscriptionExpirationMessage2,
                            ConversionHelpers.FromServerToUiTime(session.License.ExpirationDate)
                                .FormatWith(Globals.Formatters.ShortDateFormatter),
                            daysLeft),
                        Garvanex.Shell.Properties.Resources.Dialog_Caption_Warning);
                }
                else if (timeLeft.TotalDays <= 30)
                {
                    // Only the reminder for more than 7 and at most 30 days can be snoozed. Its
                    // group joins a fixed prefix with the server key, so snoozing it on one server
                    // silences neither other servers nor the other reminder kinds.
                    DialogUtils.ShowInformation(
                        Garvanex.Shell.Properties.Resources.MainFormView_CheckLicenseStatus_SubscriptionExpirationWarning,
                        string.Format(
                            Garvanex.Shell.Properties.Resources.MainFormView_CheckLicenseStatus_SubscriptionExpirationMessage,
                            ConversionHelpers.FromServerToUiTime(session.License.ExpirationDate)
                                .FormatWith(Globals.Formatters.ShortDateFormatter),
                            daysLeft),
                        Garvanex.Shell.Properties.Resources.Dialog_Caption_Information,
                        snoozeGroupName: $"{{80FDB101-45C4-4E11-90DD-7B251EC6D4E6}}-{session.Server.Key}");
                }
            }
            else if (session.License.ExpirationDate.HasValue)
            {
                // Taken when an expiration date exists but subscription is off. The returned
                // result tells whether the snoozable notice was actually displayed.
                var result = DialogUtils.ShowInformation(
                    Garvanex.Shell.Properties.Resources.MainFormView_CheckLicenseStatus_Trial_version,
                    string.Format(Garvanex.Shell.Properties.Resources.MainFormView_CheckLicenseStatus_Trial_version_message,
                        ConversionHelpers.FromServerToUiTime(session.License.ExpirationDate)
                            .FormatWith(Globals.Formatters.ShortDateFormatter)),
                    Garvanex.Shell.Properties.Resources.Dialog_Caption_Information,
                    snoozeGroupName: $"{{AEB68C0C-2C08-46E1-8851-A5FE1C6E4949}}-{session.Server.Key}");
                // The stronger warning for 7 days or less is considered only when the notice was
                // shown, so snoozing the notice also suppresses this warning.
                if (result.Shown)
                {
                    if ((session.License.ExpirationDate.Value - ConversionHelpers.FromUiToServerTime(DateTime.Now)).TotalDays <= 7)
                    {
                        DialogUtils.ShowWarning(
                            Garvanex.Shell.Properties.Resources.MainFormView_CheckLicenseStatus_License_expiration_warning,
                            string.Format(
                                Garvanex.Shell.Properties.Resources
                                    .MainFormView_CheckLicenseStatus_License_expiration_warning_message,
                                ConversionHelpers.FromServerToUiTime(session.License.ExpirationDate)
                                    .FormatWith(Globals.Formatters.ShortDateFormatter)),
                            Garvanex.Shell.Properties.Resources.Dialog_Caption_Warning);
                    }
                }
            }
            else if (session.License.EndOfSupportDate.HasValue)
            {
                // End of support is checked only when there is no expiration date. A negative span
                // means support has already ended; that reminder offers a single one-day snooze
                // choice.
                var expireTimeLeft = session.License.EndOfSupportDate.Value - ConversionHelpers.FromUiToServerTime(DateTime.Now);
                if (expireTimeLeft < TimeSpan.Zero)
                {
                    DialogUtils.ShowInformation(
                        Garvanex.Shell.Properties.Resources.MainFormView_CheckLicenseStatus_License_maintenance_expired,
                        Garvanex.Shell.Properties.Resources
                            .MainFormView_CheckLicenseStatus_License_subscription_expired_message,
                        Garvanex.Shell.Properties.Resources.Dialog_Caption_Warning,
                        MessageBoxIcon.Warning,
                        snoozeGroupName: $"{{1F8234BD-B90C-4BEC-912B-00E95BF82372}}-{session.Server.Key}",
                        snoozeIntervals: new List<SnoozeInterval>
                        {
                            new SnoozeInterval
                            {
                                Type = SnoozeIntervalType.Day,
                                Message = Garvanex.Shell.Properties.Resources.Dialog_Option_DoNotRemindToday
                            }
                        });
                }
                else if (expireTimeLeft.TotalDays <= 30)
                {
                    // Within 30 days before end of support, a separate reminder with its own
                    // snooze group is shown, also snoozable for a day. More than 30 days ahead
                    // shows nothing.
                    DialogUtils.ShowInformation(
                        Garvanex.Shell.Properties.Resources.MainFormView_CheckLicenseStatus_License_maintenance_expiration_warning,
                        string.Format(
                            Garvanex.Shell.Properties.Resources.MainFormView_CheckLicenseStatus_License_subscription_expiration_warning_message,
                            ConversionHelpers.FromServerToUiTime(session.License.EndOfSupportDate)
                                .FormatWith(Globals.Formatters.ShortDateFormatter)),
                        Garvanex.Shell.Properties.Resources.Dialog_Caption_Warning,
                        MessageBoxIcon.Warning,
                        snoozeGroupName: $"{{728501A3-175B-46A6-81B9-63D38E1FF470}}-{session.Server.Key}",
                        snoozeIntervals: new List<SnoozeInterval>
                        {
                            new SnoozeInterval
                            {
                                Type = SnoozeIntervalType.Day,
                                Message = Garvanex.Shell.Properties.Resources.Dialog_Option_DoNotRemindToday
                            }
                        });
                }
            }
        }

        /// <summary>
        /// Applies the preferred culture to the current thread and to the binding helpers'
        /// synchronization context, then builds the global UI string table. Start calls this before
        /// settings work and before the message loop, so every later form sees the chosen culture
        /// and strings.
        /// </summary>
        public static void ConfigureUi()
        {
            var culture = CultureInfoConfiguration.GetPreferredCultureInfo();
            Trace.Write("Setting locale {0} ({1})", culture.LCID, culture.Name);
            Thread.CurrentThread.CurrentUICulture = culture;
            Csc.Infrastructure.Bindings.Helpers.SynchronizationContextUiCulture = culture;
            Clt.Localization.NativeLocaleHelper.UpdateLocale();
            // Keys are passed through UiGlobals.Tag and compared case-insensitively, so later
            // lookups must use the same tagged form.
            var strings = Clt.Localization.Helpers.GetTable().ToDictionary(x => UiGlobals.Tag(x.Key), x => x.Value, StringComparer.OrdinalIgnoreCase);
            // Keys come from the invariant resource set, but each value is fetched with GetString,
            // which resolves against the UI culture set above; this is why the culture must be
            // applied first. Non-string resources are dropped by the Where filter.
            var resStrings = Oem.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, true).ToDictionary()
                .Where(x => x.Value is string).ToDictionary(x => UiGlobals.Tag(x.Key), x => Oem.ResourceManager.GetString(x.Key), StringComparer.OrdinalIgnoreCase);
            // The resource strings are merged into the native table before ExpandStrings runs, so
            // expansion sees both sets.
            strings.AddFrom(resStrings);
            UiGlobals.ExpandStrings(strings);
            UiGlobals.Strings = strings;
            // The best-fit width cap for grid columns is the measured width of sixty 'W'
            // characters in the default font, rounded up to whole pixels.
            Garvanex.Controls.Grids.CustomGrid.CscGridColumn.DefaultMaxBestFitWidth = (int)Math.Ceiling(Garvanex.Controls.Helpers.Utils.MeasureString(new string('W', 60), Garvanex.Controls.Helpers.ControlStyles.DefaultFont, 860).Width);
            // Dialogs are kept on one screen, taken from the main form's screen.
            DialogUtils.KeepScreen = true;
            DialogUtils.Screen = Views.Common.Utils.GetMainFormScreen();
            Trace.Write("Application has configured ui");
        }

        /// <summary>
        /// Connects and authorizes the given connection, looping until it has an admin session
        /// (returns true) or the user gives up (returns false). Each round starts from a
        /// disconnected state, may show the login form, may gather external credentials, then waits
        /// for authorization under a cancellable progress dialog. Failures re-enter the loop. When
        /// options forbid changing connection data, the loop ends at the bottom after one
        /// unsuccessful round.
        /// </summary>
        public static async Task<bool> Login(CscConnection connection, LoginContext context, LoginOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            // When true, the next round skips the login form and retries with the connection as it
            // is. It is set only after a successful password change.
            var connectionDataChanged = false;
            var quickConnect = options.QuickConnect;
            // Remembers the last password typed in the login form, so a cancelled password change
            // can put it back on the connection.
            var password = string.Empty;

            while (true)
            {
                // Every round first drops any previous link and waits for the Disconnected state,
                // so a new Connect never overlaps an older attempt.
                connection.Disconnect();
                await connection.WaitConnectionStateAsync(ConnectionState.Disconnected);

                if (!connectionDataChanged && options.IsChangeAllowed)
                {
                    // prepare connection data...
                    ConnectionData connectionData = null;

                    // Quick connect applies only to the first round. The stored data is used
                    // without a form, relying on fields Run already copied onto the connection,
                    // and the flag is cleared so any retry shows the form.
                    if (quickConnect)
                    {
                        connectionData = context.ConnectionData;
                        quickConnect = false;
                    }

                    // Without quick-connect data the login form is shown. A null result means the
                    // user cancelled, and the loop exits with false.
                    if (connectionData == null)
                    {
                        // open login form - user requested to change connection data
                        var loginData = GetLoginData(context, options);
                        if (loginData == null)
                        {
                            // login view cancelled
                            break;
                        }

                        // Every connection field is copied from the form's result, including the
                        // cloud and reverse-port values, so nothing from an earlier server carries
                        // over.
                        connectionData = loginData.ConnectionData;
                        connection.Host = connectionData.Host;
                        connection.User = connectionData.User;
                        connection.Password = connectionData.Password;
                        connection.CloudAccessToken = connectionData.CloudAccessToken;
                        connection.ServerUid = connectionData.ServerUid;
                        connection.IsCloudConnection = connectionData.ConnectionType == ConnectionType.Cloud;
                        connection.CloudConnectionMode = connectionData.CloudConnectionMode;
                        connection.ReverseConnectionPort = connectionData.CloudConnectionReversePort;
                        connection.ReverseConnectionExternalPort = connectionData.CloudConnectionReverseExternalPort;
                        // Server authorization lets the server check the typed credentials. Any
                        // other type makes the block below fetch credentials from an external
                        // OAuth provider first.
                        connection.AutoAuthorize = loginData.AuthorizationType == AuthorizationType.Server;
                        password = connectionData.Password;
                    }
                }

                // Cleared here so one password change skips the form for a single round only.
                connectionDataChanged = false;

                // External credentials come from a separate connect that stops at
                // ReadyForCredentials. That link is dropped, and the real connect below uses the
                // returned user and password.
                if (!connection.AutoAuthorize)
                {
                    // get user credentials from external authorization service...
                    var credentials = await GetExternalUserCredentials(connection, context, options, cancellationToken);
                    // disconnect from server before attempting new connection
                    connection.Disconnect();
                    // A null result (cancel, provider error or no providers) restarts the round
                    // from the disconnect step.
                    if (credentials == null)
                    {
                        continue;
                    }

                    // update connection user credentials
                    connection.User = credentials.Username;
                    connection.Password = credentials.Password;
                    // Marking the connection auto-authorized makes later rounds reuse these
                    // credentials instead of asking the provider again, until the login form sets
                    // the flag anew.
                    connection.AutoAuthorize = true;
                }

                // try to connect to server
                connection.Connect();
                ServerSession result;
                // The progress dialog's cancel button cancels only the wait. The handler aborts
                // the connection and restarts the round.
                using (var progress = new UiProgress
                {
                    MarqueeText = Garvanex.Shell.Properties.Resources.ReconnectingViewModel_Caption,
                    Caption = Garvanex.Shell.Properties.Resources.ReconnectingViewModel_Caption,
                    IsCancellable = true
                })
                {
                    // ShowAsync is not awaited, so the dialog stays up while the connection wait
                    // runs. CloseAsync in finally always removes it, including after a cancel.
                    progress.ShowAsync();
                    try
                    {
                        try
                        {
                            result = await connection.WaitConnectionAsync(ConnectionState.Authorized).WaitAsync(progress.CancellationToken);
                        }
                        catch (OperationCanceledException)
                        {
                            connection.Abort();
                            continue;
                        }
                    }
                    finally
                    {
                        await progress.CloseAsync();
                    }
                }

                // connected successfully so check for client update only now - prevent downloading if no credentials were entered
                if (result.IsConnected && options.CheckForUpdates)
                {
                    // The update check waits until credentials were accepted, so nothing is
                    // downloaded for a failed login. When the user accepts an upgrade, the
                    // connection is closed and result becomes the session reported after
                    // disconnecting.
                    if (UpgradeClient(connection))
                    {
                        connection.Disconnect();
                        result = await connection.WaitConnectionStateAsync(ConnectionState.Disconnected);
                    }
                }

                // A two-factor requirement opens the code dialogs. A returned token is stored on
                // the connection and the admin session is recreated with it. Cancelling drops the
                // connection and starts a new round.
                if (result.Result == ServerErrorCode.TwoFactorAuthRequired)
                {
                    var authToken = await ProcessTwoFactorAuthenticationAsync(connection, cancellationToken: cancellationToken);
                    if (authToken != null)
                    {
                        connection.TwoFactorAuthToken = authToken;
                        await connection.RecreateAdminSession();
                    }
                    else
                    {
                        connection.Disconnect();
                        await connection.WaitConnectionStateAsync(ConnectionState.Disconnected);
                        connectionDataChanged = false;
                        continue;
                    }
                }

                // An invalid password offers a password change, and either way the connection is
                // dropped and the round restarts. With a new password the form is skipped once and
                // the connection retries directly; without one the form appears again.
                if (result.Result == ServerErrorCode.InvalidPassword)
                {
                    var newPassword = await ChangePasswordAsync(connection);
                    if (newPassword != null)
                    {
                        // reconnecting with new password
                        password = newPassword;
                    }

                    connection.Disconnect();
                    await connection.WaitConnectionStateAsync(ConnectionState.Disconnected);
                    // After a cancelled change this restores the password last typed in the form,
                    // which is the empty string when the round used quick-connect data.
                    connection.Password = password;
                    connectionDataChanged = newPassword != null;
                    continue;
                }

                // Anything short of a connected, succeeded session with an admin session counts as
                // failure. The message is the server's error text, or a generic connection-failed
                // text when the code itself reports success.
                if (!result.IsConnected || result.Result != ServerErrorCode.Succeeded || connection.DataManager?.HasAdminSession != true)
                {
                    var errorMessage = result.Result != ServerErrorCode.Succeeded ? CSException.GetErrorMessage(result.Result) : Garvanex.Shell.Properties.Resources.ConsoleApplication_Login_Connection_Failed;
                    var resultMessage = errorMessage;

                    // disconnect from server to stop active Connection
                    connection.Disconnect();
                    result = await connection.WaitConnectionStateAsync(ConnectionState.Disconnected);

                    // License and local-server problems show their own dialogs; the generic
                    // warning appears only when neither handler claimed the result.
                    if (!ProcessConnectionResult(connection))
                    {
                        DialogUtils.ShowWarning(resultMessage);
                    }
                }

                // This is the only path that returns true. Reaching the bottom otherwise means
                // another round or, when changes are forbidden, a final false.
                if (result.IsConnected)
                {
                    if (result.Result == ServerErrorCode.Succeeded)
                    {
                        if (connection.DataManager?.HasAdminSession == true)
                        {
                            return true;
                        }
                    }
                }

                if (!options.IsChangeAllowed)
                {
                    break;
                }
            }

            return false;
        }

        /// <summary>
        /// Runs the two-factor exchange entirely through modal dialogs and returns an already
        /// completed task. The task holds the auth token on success, or null when the user cancels,
        /// sending the code fails, or the entered code is rejected. Cancelling the code dialog with
        /// TryAgain set returns to the request dialog so a new code can be sent.
        /// </summary>
        public static Task<string> ProcessTwoFactorAuthenticationAsync(
            CscConnection connection,
            bool temporary = false,
            CancellationToken cancellationToken = default)
        {
            if (connection == null)
            {
                throw new ArgumentNullException(nameof(connection));
            }
            SendCodeResponse sendCodeResponse;
            TwoFactorAuthCodeViewModel twoFactorAuthenticationViewModel;
            while (true)
            {
                var twoFactorAuthRequestViewModel = new TwoFactorAuthRequestViewModel
                {
                    Connection = connection,
                    Caption = connection.ConnectedHost,
                    IsTemporary = temporary
                };
                var result = DialogUtils.ShowDialogView(new TwoFactorAuthRequestView
                {
                    ViewModel = twoFactorAuthRequestViewModel
                }).Coerce();
                sendCodeResponse = twoFactorAuthRequestViewModel.SendCodeResponse;
                // A null send response also ends here, because its null ErrorCode compares unequal
                // to 0.
                if (!result || sendCodeResponse?.ErrorCode != 0)
                {
                    return Task.FromResult<string>(null);
                }
                twoFactorAuthenticationViewModel = new TwoFactorAuthCodeViewModel
                {
                    Connection = connection,
                    SendCodeResponse = sendCodeResponse,
                    Caption = connection.ConnectedHost
                };
                if (DialogUtils.ShowDialogView(new TwoFactorAuthCodeView
                {
                    ViewModel = twoFactorAuthenticationViewModel
                }).Coerce())
                {
                    // Error 0 means the code view model accepted the code. The token returned is
                    // the one carried by the send response, not one from the code dialog.
                    if (twoFactorAuthenticationViewModel.Error == 0)
                    {
                        return Task.FromResult(sendCodeResponse.AuthToken);
                    }
                    DialogUtils.ShowError(CSException.GetErrorMessage(twoFactorAuthenticationViewModel.Error));
                    return Task.FromResult<string>(null);
                }
                if (!twoFactorAuthenticationViewModel.TryAgain)
                {
                    break;
                }
            }
            return Task.FromResult<string>(null);
        }

        /// <summary>
        /// Process entry point for the console UI, where order matters. Switches are parsed before
        /// ConfigureUi and settings work, and the reset switch exits after saving defaults. The
        /// WinForms synchronization context must be installed before PostAsync so the posted Run
        /// executes on the message loop that Application.Run starts.
        /// </summary>
        public static void Start(string[] args)
        {
            var settingsManager = new ConsoleAppSettingsManager();
            var consoleApplication = new ConsoleApplication(settingsManager);
            consoleApplication.ParseArguments(args);
            ConfigureUi();
            // handle parametrized arguments
            if (consoleApplication._resetUserConfig)
            {
                // Reset(false) clears UpgradeRequired, so a later Initialize reloads these fresh
                // values instead of upgrading old ones.
                settingsManager.Reset(false);
                settingsManager.Save();
                return;
            }

            if (consoleApplication._isFirstRun)
            {
                // First run starts from defaults rather than loading any earlier user
                // configuration.
                settingsManager.Reset(false);
                settingsManager.Save();
            }
            else
            {
                // A normal start upgrades or reloads each settings group and falls back to
                // defaults for any group that fails to load.
                settingsManager.Initialize();
            }
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

            // Published globally so SwitchServer and other code can reach the application through
            // Globals.ConsoleApplication.
            Globals.ConsoleApplication = consoleApplication;

            // Run is posted rather than called so it starts inside the message loop. When it
            // finishes or throws, Application.Exit ends the loop and Application.Run returns.
            SynchronizationContext.Current.PostAsync(async () =>
            {
                try
                {
                    await Globals.ConsoleApplication.Run();
                }
                finally
                {
                    Application.Exit();
                }
            });
            Application.Run();
            // Settings are saved once more after the message loop ends, so changes made during the
            // session persist.
            settingsManager.Save();
        }

        /// <summary>
        /// Runs the license-specific setup wizard on a central server whose system folder is
        /// reachable from this machine. Returns true to continue into the main form: when the
        /// wizard does not apply, the license type has no wizard, or the wizard ends without
        /// starting the client. Returns false only when the wizard result reports the client was
        /// started, which makes Run(Session) skip the main form.
        /// </summary>
        public static bool StartQuickSetupWizard()
        {
            if (!Globals.CurrentSession.IsCentralServer)
            {
                return true;
            }
            if (!Globals.CurrentSession.IsSystemFolderAccessible)
            {
                // this is remote client or non admin user and no data accessible on local system - skip this
                return true;
            }

            WizardViewModel wizardViewModel;
            switch (Globals.License.Type)
            {
                case LicenseTypes.Free:
                    wizardViewModel = new FreeFullHdWizardViewModel();
                    break;

                case LicenseTypes.SmallBusiness:
                    wizardViewModel = new SmallBusinessWizardViewModel();
                    break;

                case LicenseTypes.Enterprise:
                    wizardViewModel = new EnterpriseWizardViewModel();
                    break;

                default:
                    return true;
            }

            wizardViewModel.Start();
            var wizardView = new WizardView
            {
                ViewModel = wizardViewModel
            };
            using (var dialog = DialogUtils.CreateDialog(
                wizardView,
                new DialogOptions(snapToViewFormSize: true, startPosition: FormStartPosition.CenterParent,
                    formBehavior: null)))
            {
                DialogUtils.ShowDialog(dialog);
            }

            // IsClientStarted is read from the wizard's result only after the modal dialog has
            // closed.
            return !((WizardViewModelResult)wizardViewModel.Result).IsClientStarted;
        }

        /// <summary>
        /// Lets the user pick another saved server while logged in. Edits to the connection list
        /// are written to shared settings even when the dialog is cancelled. A confirmed choice is
        /// cloned, optionally given the current user's credentials, stored in
        /// Globals.QuickConnectionData, and the current session is closed. Run consumes that data
        /// at the start of its next round.
        /// </summary>
        public void SwitchServer()
        {
            var context = Globals.ConsoleApplication.GetLoginContext();
            // BindingList wraps context.Connections, and the two-way manager mirrors it into grid
            // items, so grid edits reach the list saved below. Adding and removing rows through
            // the manager is disabled.
            var connectionsSource = new BindingList<ConnectionData>(context.Connections);
            var connectionsTarget = new BindingList<ConnectionGridItem>();
            new TwoWayBindingListSynchronizationManager<ConnectionData, ConnectionGridItem>(connectionsSource, connectionsTarget, c => new ConnectionGridItem(c), c => c.ConnectionData)
            {
                AllowAdd = false,
                AllowRemove = false
            }.Start();

            // find currently connected server to preselect it
            var connectionData = context.ConnectionData;
            // The current server is matched by Id first. Failing that, a default connection
            // matches by host and type, and a cloud connection by access token, server UID and
            // type; any other case leaves nothing preselected.
            var connectedConnectionGridItem = connectionsTarget.FirstOrDefault(x => x.ConnectionData.Id == connectionData?.Id);
            if (connectedConnectionGridItem == null)
            {
                connectedConnectionGridItem = connectionData?.ConnectionType == ConnectionType.Default
                    ? connectionsTarget.FirstOrDefault(x =>
                        x.ConnectionData.Host == connectionData.Host && x.ConnectionData.ConnectionType == connectionData.ConnectionType)
                    : connectionData?.ConnectionType == ConnectionType.Cloud
                        ? connectionsTarget.FirstOrDefault(x =>
                            x.ConnectionData.CloudAccessToken == connectionData.CloudAccessToken &&
                            x.ConnectionData.ServerUid == connectionData.ServerUid &&
                            x.ConnectionData.ConnectionType == connectionData.ConnectionType)
                        : null;
            }

            var connectionsViewModel = new ConnectionsViewModel(connectionsTarget)
                                       {
                                           Caption = Garvanex.Shell.Properties.Resources.TableCaption_Connections,
                                           Current = connectedConnectionGridItem,
                                           KeepCurrentUser = Globals.KeepCurrentUser,
                                       };
            var view = new QuickConnectionView
            {
                ViewModel = connectionsViewModel
            };
            var result = DialogUtils.ShowDialogView(view).Coerce();
            SettingsManager.SharedSettings.Connections = context.Connections;

            if (!result)
            {
                // no new server was selected - stay on current server
                return;
            }
            // The keep-user choice is remembered globally and preset the next time the dialog
            // opens.
            Globals.KeepCurrentUser = connectionsViewModel.KeepCurrentUser;

            if (connectionsViewModel.Current == null)
            {
                return;
            }

            // Cloning keeps the saved entry unchanged when its credentials are overwritten with
            // the current ones.
            var nextConnectionData = connectionsViewModel.Current.ConnectionData.Clone();
            if (connectionsViewModel.KeepCurrentUser)
            {
                nextConnectionData.User = Globals.CurrentSession.Connection.User;
                nextConnectionData.Password = Globals.CurrentSession.Connection.Password;
            }

            Globals.QuickConnectionData = nextConnectionData;
            Globals.CloseCurrentSession();
        }

        /// <summary>
        /// Builds a fresh login context from persisted settings. The stored connection is cloned
        /// and the lists are copied, so the login forms can change them freely; nothing reaches
        /// settings until Run writes the context back.
        /// </summary>
        internal LoginContext GetLoginContext()
        {
            var loginContext = new LoginContext
            {
                AuthorizationType = SettingsManager.Settings.LoginAuthorizationType,
                AuthenticationProviderId = SettingsManager.Settings.LoginAuthenticationProviderId,
                Server = SettingsManager.Settings.LoginServer,
                User = SettingsManager.Settings.LoginUser,
                LoginViewKind = SettingsManager.Settings.LoginViewKind,
                Servers = SettingsManager.Settings.LoginServerMruList?.ToList() ?? new List<string>(),
                ConnectionData = SettingsManager.Settings.Connection?.Clone(),
                Connections = SettingsManager.SharedSettings?.Connections?.ToList() ?? new List<ConnectionData>()
            };

            // Each MRU server without a matching default-type connection gets a new entry named
            // after its host, so both login views offer the same servers. Example: MRU ["a","b"]
            // with one default connection for "a" adds only an entry for "b".
            foreach (var loginDataServer in loginContext.Servers)
            {
                if (!loginContext.Connections.Any(x => x.Host == loginDataServer && x.ConnectionType == ConnectionType.Default))
                {
                    loginContext.Connections.Add(new ConnectionData { Host = loginDataServer, Name = loginDataServer });
                }
            }

            return loginContext;
        }

        /// <summary>
        /// Shows the main form for an initialized session and blocks until it closes. Connected and
        /// Disconnected events drive the reconnect dialog. The handlers are removed in finally so
        /// this object stays subscribed to the session only while the form runs.
        /// </summary>
        internal void Run(Session session)
        {
            try
            {
                session.Connected += CurrentSession_Connected;
                session.Disconnected += CurrentSession_Disconnected;
                // An already inactive session gets the reconnect dialog posted rather than shown,
                // because that dialog is modal and would block here before the main form opens.
                if (!session.IsActive)
                {
                    Csc.Infrastructure.Bindings.Helpers.Post(Globals.SynchronizationContext, ShowReconnecting);
                }

                CheckLicenseStatus(session);

                // On first run the wizard always runs, and a false result, meaning the client was
                // started from the wizard, skips the main form.
                if (_isFirstRun)
                {
                    if (!StartQuickSetupWizard())
                    {
                        return;
                    }
                }
                else if (!Globals.IsDebug)
                {
                    // When Globals.IsDebug is false, a configuration without any channel or camera
                    // resource also opens the wizard. Its result is ignored and the main form
                    // follows.
                    if (!session.DataReader.GetCache<Resource>(DatabaseType.Configuration).Values
                            .Any(x => x.Type == ResourceType.Channel || x.Type == ResourceType.Camera))
                    {
                        StartQuickSetupWizard();
                    }
                }

                // UiSessionHandler spans the main form's lifetime; both are disposed when the
                // modal form returns.
                using (new Globals.UiSessionHandler(session))
                using (var mainFormView = new Views.MainFormView())
                {
                    DialogUtils.ShowDialog(mainFormView);
                }
            }
            finally
            {
                if (session != null)
                {
                    session.Connected -= CurrentSession_Connected;
                    session.Disconnected -= CurrentSession_Disconnected;
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Fired by the session when the link is restored; closes any open reconnect dialog.
        /// </summary>
        private void CurrentSession_Connected(object sender, EventArgs e)
        {
            HideReconnecting();
        }

        /// <summary>
        /// Opens the reconnect dialog on every disconnect; ShowReconnecting ignores repeats while a
        /// dialog is already open.
        /// </summary>
        private void CurrentSession_Disconnected(object sender, EventArgs e)
        {
            ShowReconnecting();
        }

        /// <summary>
        /// Obtains a user name and password for the connection through an OAuth2 provider. It
        /// connects only as far as ReadyForCredentials and lists the providers the server offers
        /// for the local callback URL. It then lets the user choose one, runs the browser sign-in,
        /// and trades the returned parameters for credentials, asking for a security token when
        /// needed. Returns null after any cancel or reported error, while cancellation from the
        /// caller's token propagates.
        /// </summary>
        private static async Task<Credentials> GetExternalUserCredentials(CscConnection connection, LoginContext context, LoginOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                connection.Connect();

                ServerSession result;
                using (var progress = new UiProgress
                {
                    MarqueeText = Garvanex.Shell.Properties.Resources.ReconnectingViewModel_Caption,
                    Caption = Garvanex.Shell.Properties.Resources.ReconnectingViewModel_Caption,
                    IsCancellable = true
                })
                {
                    progress.ShowAsync();
                    try
                    {
                        try
                        {
                            // Only ReadyForCredentials is awaited because no credentials exist
                            // yet; Login drops this link afterwards.
                            result = await connection.WaitConnectionAsync(ConnectionState.ReadyForCredentials).WaitAsync(progress.CancellationToken);
                            // Failure handling mirrors Login: disconnect, let the license and
                            // local-server handlers try first, and otherwise show the server or
                            // generic error text.
                            if (!result.IsServerConnected || result.Result != ServerErrorCode.Succeeded)
                            {
                                var errorMessage = result.Result != ServerErrorCode.Succeeded ? CSException.GetErrorMessage(result.Result) : Garvanex.Shell.Properties.Resources.ConsoleApplication_Login_Connection_Failed;
                                connection.Disconnect();
                                await connection.WaitConnectionStateAsync(ConnectionState.Disconnected);
                                if (!ProcessConnectionResult(connection))
                                {
                                    DialogUtils.ShowWarning(errorMessage);
                                }
                                return null;
                            }
                        }
                        catch (OperationCanceledException)
                        {
                            connection.Abort();
                            return null;
                        }
                    }
                    finally
                    {
                        await progress.CloseAsync();
                    }
                }
                
                // The authenticator is disposed when this block ends, so every provider step has
                // to finish inside it.
                using (var oAuth = new OAuthAuthenticator("/oauth2/v1/callback"))
                {
                    var providers = connection.GetOAuth2Clients(oAuth.CallbackUrl);
                    if (providers.Count == 0)
                    {
                        DialogUtils.ShowWarning(Garvanex.Shell.Properties.Resources.ConsoleApplication_GetExternalUserCredentials_AuthProvidersNotConfigured);
                        return null;
                    }
                    OAuth2ClientAuthData provider;
                    // With several providers, the selector preselects the one used last, found by
                    // the provider id in the context. A cancelled selector or an empty selection
                    // returns null. A single provider is used without asking.
                    if (providers.Count > 1)
                    {
                        var providersViewModel = new Views.Common.SingleItemSelectorViewModel<OAuth2ClientAuthData>(() => providers)
                        {
                            Current = providers.FirstOrDefault(x => x.ProviderId == context.AuthenticationProviderId),
                            Caption = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_AuthProviders,
                        };
                        if (!DialogUtils.ShowDialogView(new ViewWrapper
                        {
                            View = new OAuthProviderGridSelectorView
                            {
                                ViewModel = providersViewModel, TableCaption = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_AuthProviders
                            },
                            ViewHeaderControlMode = CscViewHeaderControl.ViewHeaderControlMode.HideTitle
                        }).Coerce() || providersViewModel.Current == null)
                        {
                            return null;
                        }
                        provider = providersViewModel.Current;
                    }
                    else
                    {
                        provider = providers.Single();
                    }
                    // Storing the chosen provider id in the context lets Run persist it, so the
                    // next login preselects the same provider.
                    context.AuthenticationProviderId = provider.ProviderId;
                    // The linked source combines the caller's token with cancellation from the
                    // progress dialog, which DoWithUiProgressAsync receives.
                    using (var cts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken))
                    {
                        string responseUrl;
                        try
                        {
                            var oAuthTask = oAuth.AuthenticateAsync(provider.AuthUrl, cts.Token);
                            await DialogUtils.DoWithUiProgressAsync(oAuthTask,
                                string.Format(Garvanex.Shell.Properties.Resources.ConsoleApplication_ExternalAuth_Progress_Caption_Format, provider.ProviderName),
                                string.Format(Garvanex.Shell.Properties.Resources.ConsoleApplication_ExternalAuth_Progress_Text_Format, provider.ProviderName), cts);
                            // The task was already handed to the progress helper. Awaiting it
                            // again yields the callback URL or rethrows its failure.
                            responseUrl = await oAuthTask;
                        }
                        catch (OperationCanceledException)
                        {
                            // Cancellation through the linked source (the caller or the progress
                            // dialog) returns null. Any other cancellation is rethrown and reaches
                            // the outer handler, which rethrows it too.
                            if (cts.IsCancellationRequested)
                            {
                                return null;
                            }
                            throw;
                        }
                        if (responseUrl == null)
                        {
                            return null;
                        }
                        // The callback's query parameters become a dictionary. If either the
                        // OAuth2 error or error_description parameter is present, the method stops
                        // with a warning.
                        var responseUri = new Uri(responseUrl);
                        var responseUriParameters = UriHelpers.GetUriParameters(responseUri);
                        var responseUriParametersDictionary = responseUriParameters.ToDictionary();
                        var responseErrorString = responseUriParametersDictionary.GetValueOrDefault("error");
                        var responseErrorDescription = responseUriParametersDictionary.GetValueOrDefault("error_description");
                        if (responseErrorString != null || responseErrorDescription != null)
                        {
                            DialogUtils.ShowWarning(responseErrorString, responseErrorDescription, "Login failed");
                            return null;
                        }
                        string securityToken = null;
                        // The counter limits re-prompts after an access denial. Trace: the server
                        // asks for a token and the user enters one, then the server denies access
                        // and the counter drops from 2 to 1, so the token dialog opens again. A
                        // second denial drops it to 0 and shows the error. A denial before any
                        // token was entered shows the error at once.
                        for (var counter = 2;;)
                        {
                            Credentials credentials;
                            // Non-null credentials end the loop whatever error code came with
                            // them.
                            var errorCode = connection.RequestCredentialsFromOAuth2AuthData(responseUriParametersDictionary, securityToken, out credentials);
                            if (credentials != null)
                            {
                                return credentials;
                            }
                            // The code is compared as an unsigned value because the cases are
                            // written as 32-bit hex literals.
                            switch (unchecked((uint)errorCode))
                            {
                                case 0x80070005: // access denied
                                    if (securityToken != null && --counter > 0)
                                    {
                                        goto case 0x81060041; // ask for token again
                                    }

                                    DialogUtils.ShowWarning(CSException.GetErrorMessage(errorCode));
                                    return null;

                                case 0x81060041: // security token required
                                    var viewModel = new UserSecurityTokenInputViewModel();
                                    if (!DialogUtils.ShowDialogView(
                                        new UserSecurityTokenInputView
                                        {
                                            ViewModel = viewModel
                                        }).Coerce())
                                    {
                                        return null;
                                    }

                                    // The entered token is sent on the next pass along with the
                                    // same callback parameters.
                                    securityToken = viewModel.TokenText;
                                    continue;

                                default:
                                    DialogUtils.ShowWarning(CSException.GetErrorMessage(errorCode));
                                    return null;
                            }
                        }
                    }
                }
            }
            catch (OperationCanceledException)
            {
                // OperationCanceledException is caught and rethrown ahead of the general handler
                // below, so a cancellation never turns into an error dialog.
                throw;
            }
            catch (CSException error)
            {
                // Server errors show their mapped message and other exceptions show the exception
                // dialog. Both return null, so Login restarts its round.
                DialogUtils.ShowWarning(CSException.GetErrorMessage(error.ErrorCode));
                return null;
            }
            catch (Exception error)
            {
                DialogUtils.ShowExceptionDialog(error);
                return null;
            }
        }

        private static bool GetIsLocalConnection(string host)
        {
            try
            {
                var index = host.IndexOf(":", StringComparison.Ordinal);
                return IpHelper.GetIsIsLoopbackAddress(index < 0 ? host : host.Substring(0, index));
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Shows the login form and returns the chosen authorization type and connection data, or
        /// null on cancel. The default view edits host, user and the MRU list, while the advanced
        /// view picks from saved connections. A view can ask to switch to the other kind; the loop
        /// then reopens at the same screen position.
        /// </summary>
        private static LoginData GetLoginData(LoginContext context, LoginOptions options)
        {
            Point? formLocation = null;
            var loginView1Model = new LoginView1Model
            {
                Host = context.Server,
                Username = context.User,
                Password = string.Empty,
                IsServerChangeAllowed = options.IsServerChangeAllowed,
                IsUserChangeAllowed = options.IsUserChangeAllowed,
            };
            foreach (var server in context.Servers)
            {
                loginView1Model.ServerList.Add(server);
            }

            // Without stored connection data, the advanced view starts on localhost, with user
            // admin when none is stored.
            var loginView2Model = new LoginView2Model(context.Connections)
                                  {
                                      AuthorizationType = context.AuthorizationType,
                                      ConnectionData = context.ConnectionData ?? new ConnectionData() { Host = "localhost", Name = "localhost" },
                                      Username = context.ConnectionData?.User ?? "admin",
                                      Password = context.ConnectionData?.Password,
                                      IsServerChangeAllowed = options.IsServerChangeAllowed,
                                      IsUserChangeAllowed = options.IsUserChangeAllowed
                                  };

            while (true)
            {
                switch (context.LoginViewKind)
                {
                    case LoginViewKind.Default:
                        // Clearing ViewKind first keeps a switch request from an earlier pass from
                        // reopening the other view.
                        loginView1Model.Result.ViewKind = null;
                        var loginView1 = new LoginView1 { ViewModel = loginView1Model };
                        var viewWrapper1 = new ViewWrapper { View = loginView1, ViewHeaderControlMode = CscViewHeaderControl.ViewHeaderControlMode.CaptionSuperTitle, Caption = Garvanex.Shell.Properties.Resources.Utils_GetLoginData_Caption };
                        using (var dialog = new ViewDialog
                        {
                            Control = viewWrapper1,
                            ShowInTaskbar = true,
                            AutoSize = true,
                            StartPosition = FormStartPosition.CenterScreen
                        })
                        {
                            // After a view switch, the new dialog opens exactly where the previous
                            // one closed.
                            if (formLocation != null)
                            {
                                dialog.StartPosition = FormStartPosition.Manual;
                                dialog.Location = formLocation.Value;
                            }
                            DialogUtils.ShowDialog(dialog);
                            // The MRU list is rebuilt from the view's list after every close, even
                            // a cancelled one, so removals made in the view persist. AddServer
                            // skips blanks and duplicates and keeps at most MaxCount entries.
                            context.Servers.Clear();
                            context.AddServers(loginView1Model.ServerList);
                            if (loginView1Model.Result.IsSuccess)
                            {
                                var connectionData = loginView1Model.Result.ConnectionData;
                                context.AuthorizationType = loginView1Model.AuthorizationType;
                                context.User = connectionData.User;
                                context.Server = connectionData.Host;
                                // The successful host is added to the MRU list; a host already
                                // listed keeps its position.
                                context.AddServer(connectionData.Host);
                                return new LoginData
                                {
                                    AuthorizationType = loginView1Model.AuthorizationType,
                                    ConnectionData = loginView1Model.Result.ConnectionData,
                                };
                            }
                            else
                            {
                                // A non-null ViewKind on an unsuccessful result means the user
                                // asked for the other view. LoginViewKind is updated, so Run also
                                // persists the choice.
                                if (loginView1Model.Result.ViewKind != null)
                                {
                                    context.LoginViewKind = loginView1Model.Result.ViewKind.Value;
                                    formLocation = dialog.Location;
                                    continue;
                                }
                                return null;
                            }
                        }


                    case LoginViewKind.Advanced:
                        loginView2Model.Result.ViewKind = null;
                        var loginView2 = new LoginView2 { ViewModel = loginView2Model };
                        var viewWrapper2 = new ViewWrapper { View = loginView2, ViewHeaderControlMode = CscViewHeaderControl.ViewHeaderControlMode.CaptionSuperTitle, Caption = Garvanex.Shell.Properties.Resources.Utils_GetLoginData_Caption };
                        using (var dialog = new ViewDialog
                        {
                            Control = viewWrapper2,
                            ShowInTaskbar = true,
                            AutoSize = true,
                            StartPosition = FormStartPosition.CenterScreen
                        })
                        {
                            if (formLocation != null)
                            {
                                dialog.StartPosition = FormStartPosition.Manual;
                                dialog.Location = formLocation.Value;
                            }
                            DialogUtils.ShowDialog(dialog);

                            if (loginView2Model.Result.IsSuccess)
                            {
                                var connectionData = loginView2Model.Result.ConnectionData;
                                // The advanced view stores its connection in the context, so Run
                                // persists it as the last connection. Unlike the default view, it
                                // leaves Server, User and the MRU list untouched.
                                context.ConnectionData = connectionData;
                                context.AuthorizationType = loginView2Model.AuthorizationType;
                                return new LoginData
                                {
                                    AuthorizationType = loginView2Model.AuthorizationType,
                                    ConnectionData = loginView2Model.Result.ConnectionData,
                                };
                            }
                            else
                            {
                                if (loginView2Model.Result.ViewKind != null)
                                {
                                    context.LoginViewKind = loginView2Model.Result.ViewKind.Value;
                                    formLocation = dialog.Location;
                                    continue;
                                }
                                return null;
                            }
                        }


                    default:
                        // Any LoginViewKind other than the two handled values throws.
                        throw new ArgumentOutOfRangeException(nameof(context.LoginViewKind), context.LoginViewKind, null);
                }
            }
        }

        /// <summary>
        /// Closes the open reconnect dialog, telling it whether the restored connection has an
        /// admin session. Does nothing when no dialog is open.
        /// </summary>
        private void HideReconnecting()
        {
            var isAdmin = Globals.CurrentSession?.Connection?.GetCurrentSession().AdminSession != null;
            _reconnectingViewModel?.Close(isAdmin);
        }

        /// <summary>
        /// Sets the switch flags from the command line. Parsed values other than the two switches
        /// fall through the switch unchanged, and repeating a switch only sets the same flag again.
        /// </summary>
        private void ParseArguments(string[] args)
        {
            var parser = new ArgumentParser<ArgumentType>();
            for (var i = 0; i < args.Length; ++i)
            {
                switch (parser.GetArgument(args[i]))
                {
                    case ArgumentType.FirstRun:
                        _isFirstRun = true;
                        break;

                    case ArgumentType.ResetUserConfig:
                        _resetUserConfig = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Turns a comma- or space-separated list of feature names into distinct Feature values.
        /// Names match case-insensitively, and unknown names are skipped. Example: "a, A  b" yields
        /// a and b once each, provided both name Feature members. An empty string, which Run passes
        /// when no setting exists, gives an empty list.
        /// </summary>
        private static List<Feature> ParseFeatures(string data)
        {
            var result = new HashSet<Feature>();
            try
            {
                var texts = data.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var text in texts)
                {
                    if (Enum.TryParse(text, true, out Feature key))
                    {
                        result.Add(key);
                    }
                }
            }
            catch
            {
                // ignored
            }

            return result.ToList();
        }

        /// <summary>
        /// Gives the specific handlers a chance to explain a failed connection, the license handler
        /// first. True means one of them already showed its own dialog.
        /// </summary>
        private static bool ProcessConnectionResult(CscConnection connection)
        {
            if (TryProcessBadLicense(connection))
            {
                return true;
            }

            if (TryProcessLocalServer(connection))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Main application loop. Each round resets globals, creates a connection, logs in,
        /// persists the login context, initializes a session and shows the main form. Exceptions in
        /// a round are traced and never escape. The finally block always terminates the session and
        /// forces a full garbage collection, and the loop repeats only when Globals.ShowLogin is
        /// true afterwards.
        /// </summary>
        private async Task Run()
        {
            while (true)
            {
                Globals.Reset();
                // On first run the connection targets localhost as admin; otherwise it uses the
                // last saved server and user. In both cases the empty password is replaced by the
                // connection data below or by the login form.
                try
                {
                    // create and login to server
                    using (var connection = _isFirstRun
                        ? await CscConnection.CreateConnectionAsync(
                            "localhost", "admin", "", "", false)
                        : await CscConnection.CreateConnectionAsync(
                            SettingsManager.Settings.LoginServer, SettingsManager.Settings.LoginUser, "", "", false))
                    using (var reference = connection.UseRef())
                    {
                        // prepare login
                        var loginOptions = LoginOptions.GetConsoleOptions();
                        var loginContext = GetLoginContext();

                        var connectionData = loginContext.ConnectionData;
                        // Data left by SwitchServer is consumed once. Quick connect is enabled
                        // only when that data carries a password; otherwise the login form opens
                        // with it as the context's connection.
                        if (Globals.QuickConnectionData != null)
                        {
                            connectionData = Globals.QuickConnectionData;
                            Globals.QuickConnectionData = null;
                            loginOptions.QuickConnect = connectionData.Password != null;
                            loginContext.ConnectionData = connectionData;
                        }
                        // Copying the data onto the connection here is what a quick connect in
                        // Login relies on, since that path skips the form and sets no fields
                        // itself.
                        if (connectionData != null)
                        {
                            connection.Host = connectionData.Host;
                            connection.User = connectionData.User;
                            connection.Password = connectionData.Password;
                            connection.CloudAccessToken = connectionData.CloudAccessToken;
                            connection.ServerUid = connectionData.ServerUid;
                            connection.IsCloudConnection = connectionData.ConnectionType == ConnectionType.Cloud;
                            connection.CloudConnectionMode = connectionData.CloudConnectionMode;
                            connection.ReverseConnectionPort = connectionData.CloudConnectionReversePort;
                            connection.ReverseConnectionExternalPort = connectionData.CloudConnectionReverseExternalPort;
                        }

                        var loginResult = await Login(connection, loginContext, loginOptions);

                        // The login context is written back whether or not login succeeded, so MRU
                        // entries, the chosen view and the provider survive a cancelled login.
                        SettingsManager.Settings.LoginAuthorizationType = loginContext.AuthorizationType;
                        SettingsManager.Settings.LoginAuthenticationProviderId = loginContext.AuthenticationProviderId;
                        SettingsManager.Settings.LoginServer = loginContext.Server;
                        SettingsManager.Settings.LoginUser = loginContext.User;
                        SettingsManager.Settings.LoginServerMruList = loginContext.Servers;
                        SettingsManager.Settings.LoginViewKind = loginContext.LoginViewKind;
                        SettingsManager.Settings.Connection = loginContext.ConnectionData;
                        SettingsManager.SharedSettings.Connections = loginContext.Connections;
                        var screen = DialogUtils.GetActiveScreen();
                        var mainFormRestoreWindowState = SettingsManager.Settings.MainFormRestoreWindowState;
                        // If the saved main-window bounds belong to a screen other than the active
                        // one, the restore state is replaced by a maximized window on the active
                        // screen's working area.
                        if (mainFormRestoreWindowState.IsSet && screen != null)
                        {
                            var bounds = mainFormRestoreWindowState.Bounds;
                            if (!Equals(Screen.FromRectangle(bounds), screen))
                            {
                                SettingsManager.Settings.MainFormRestoreWindowState = new WindowRestoreState
                                                                                      {
                                                                                          Bounds = screen.WorkingArea,
                                                                                          WindowState = FormWindowState.Maximized
                                                                                      };
                            }
                        }
                        SettingsManager.Save();

                        // A failed or cancelled login ends the loop only after settings are saved,
                        // which lets Start exit.
                        if (!loginResult)
                        {
                            break;
                        }

                        // create session proxy
                        using (var session = new Session(connection))
                        {
                            // Feature overrides come from the development settings; a missing
                            // value becomes an empty string and thus an empty list.
                            session.OverrideFeatures(
                                ParseFeatures(SettingsManager.Settings?.DevelopmentSettings?.AllowedFeatures ?? string.Empty),
                                ParseFeatures(SettingsManager.Settings?.DevelopmentSettings?.DisabledFeatures ?? string.Empty));
                            // The session is published globally before initialization and stays
                            // set while the main form runs, until TerminateSession in finally.
                            Globals.CurrentSession = session;
                            Exception error = null;
                            using (var progress = new UiProgress())
                            {
                                progress.MarqueeText = Garvanex.Shell.Properties.Resources.Ui_Reading_data;
                                progress.Caption = Garvanex.Shell.Properties.Resources.Ui_Reading_data;
                                progress.IsCancellable = true;
                                progress.ShowAsync();
                                try
                                {
                                    // Initialization errors are captured instead of thrown, so the
                                    // progress dialog closes before any warning is shown.
                                    try
                                    {
                                        await session.InitializeAsync(progress.CancellationToken);
                                    }
                                    catch (Exception e)
                                    {
                                        error = e;
                                    }
                                }
                                finally
                                {
                                    await progress.CloseAsync();
                                }
                            }
                            // A failed initialization aborts the connection and sets ShowLogin, so
                            // the loop returns to login. A cancel from the progress dialog is
                            // silent; other errors show their message.
                            if (error != null)
                            {
                                // connection is offline, request user login again
                                connection.Abort();
                                Globals.ShowLogin = true;
                                if (!(error is OperationCanceledException))
                                {
                                    DialogUtils.ShowWarning(error.Message ?? string.Empty);
                                }
                            }
                            else
                            {
                                // Automatic reconnect is switched on only for a fully initialized
                                // session, just before the main form takes over.
                                connection.AutoReconnect = true;
                                Run(session);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Trace.Write(ex);
                }
                finally
                {
                    Globals.TerminateSession();
                    // Finalizers are awaited after the collection, so objects from this round are
                    // finalized before the loop decides whether to start another.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }

                if (!Globals.ShowLogin)
                {
                    break;
                }
            }
        }

        private static bool RunManageLicenseWizard()
        {
            return RunWizard("/managelicense");
        }

        private static bool RunManageServerWizard()
        {
            return RunWizard("/configureserver");
        }

        /// <summary>
        /// Starts VMSWizards.exe from the directory of the executing assembly with the given switch
        /// and returns without waiting. False means the process could not be started.
        /// </summary>
        private static bool RunWizard(string arguments)
        {
            try
            {
                Process.Start(new ProcessStartInfo(
                    Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? string.Empty,
                        "VMSWizards.exe"), arguments));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Shows the reconnect dialog modally unless one is already open. When it closes with a
        /// false result, the current session is closed. The field is cleared afterwards so a later
        /// disconnect can open the dialog again.
        /// </summary>
        private void ShowReconnecting()
        {
            if (_reconnectingViewModel != null)
            {
                return;
            }

            _reconnectingViewModel = new ReconnectingViewModel();
            var view = new ReconnectingView
            {
                ViewModel = _reconnectingViewModel
            };
            using (var dialog = DialogUtils.CreateDialog(view))
            {
                dialog.MaximizeBox = false;
                DialogUtils.ShowDialog(dialog);
            }

            if (!_reconnectingViewModel.Result)
            {
                Globals.CloseCurrentSession();
            }

            _reconnectingViewModel = null;
        }

        /// <summary>
        /// Handles two specific failure codes of a rejected connection. For a local, non-cloud
        /// server, the dialog's Cancel button is relabelled as the manage-license command and
        /// starts the license wizard; remote servers get a plain OK box. Returns true when either
        /// code matched, so no generic warning follows.
        /// </summary>
        private static bool TryProcessBadLicense(CscConnection connection)
        {
            var isLocal = !connection.IsCloudConnection && GetIsLocalConnection(connection.Host);
            switch ((uint)connection.Result)
            {
                case 0x81360040:
                    if (isLocal)
                    {
                        if (DialogUtils.ShowMessageBox(
                                Garvanex.Shell.Properties.Resources.ConsoleApplication_Invalid_license_Caption, Garvanex.Shell.Properties.Resources.ConsoleApplication_Invalid_license_Header,
                                Garvanex.Shell.Properties.Resources.ConsoleApplication_Invalid_license_Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Error,
                                customDialogResults: new Dictionary<DialogResult, string> { { DialogResult.Cancel, Garvanex.Shell.Properties.Resources.Command_Manage_license } }) == DialogResult.Cancel)
                        {
                            RunManageLicenseWizard();
                        }
                    }
                    else
                    {
                        DialogUtils.ShowMessageBox(
                                Garvanex.Shell.Properties.Resources.ConsoleApplication_Invalid_license_Caption, Garvanex.Shell.Properties.Resources.ConsoleApplication_Invalid_license_Header,
                                Garvanex.Shell.Properties.Resources.ConsoleApplication_Invalid_license_Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return true;

                case 0x81360043:
                    if (isLocal)
                    {
                        if (DialogUtils.ShowMessageBox(
                                Garvanex.Shell.Properties.Resources.ConsoleApplication_License_expired_Caption, Garvanex.Shell.Properties.Resources.ConsoleApplication_License_expired_Header,
                                Garvanex.Shell.Properties.Resources.ConsoleApplication_License_expired_Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Error,
                                customDialogResults: new Dictionary<DialogResult, string> { { DialogResult.Cancel, Garvanex.Shell.Properties.Resources.Command_Manage_license } }) == DialogResult.Cancel)
                        {
                            RunManageLicenseWizard();
                        }
                    }
                    else
                    {
                        DialogUtils.ShowMessageBox(
                                Garvanex.Shell.Properties.Resources.ConsoleApplication_License_expired_Caption, Garvanex.Shell.Properties.Resources.ConsoleApplication_License_expired_Header,
                                Garvanex.Shell.Properties.Resources.ConsoleApplication_License_expired_Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Handles a ServerNotInstalled result for a local, non-cloud host by inspecting the local
        /// server installation. Returns true after showing the service-not-running warning or the
        /// not-configured prompt, whose OK button is relabelled to start the server setup wizard.
        /// Returns false, letting the generic warning appear, when no server product is installed,
        /// the server looks configured, or any check throws.
        /// </summary>
        private static bool TryProcessLocalServer(CscConnection connection)
        {
            if (connection.Result != ServerErrorCode.ServerNotInstalled)
            {
                return false;
            }

            var isLocal = !connection.IsCloudConnection && GetIsLocalConnection(connection.Host);
            if (!isLocal)
            {
                return false;
            }

            try
            {
                if (CentralServer.InformationHelper.GetServerProductType() == ProductTypes.None)
                {
                    return false;
                }
                if (CentralServer.InformationHelper.GetServerProcessId() == 0)
                {
                    var error = Garvanex.Shell.Properties.Resources.ConsoleApplication_Server_service_is_not_running;
                    DialogUtils.ShowWarning(error.ToUi());
                    return true;
                }

                var configured = false;
                // Failing to read the local configuration is treated the same as having none.
                try
                {
                    configured = CentralServer.InformationHelper.GetServerLocalConfig() != null;
                }
                catch
                {
                    // ignored
                }
                if (!configured)
                {
                    var caption = Csc.Properties.Resources.DialogUtils_Warning;
                    var header = Csc.Properties.Resources.DialogUtils_Warning;
                    var message = Garvanex.Shell.Properties.Resources.ConsoleApplication_Local_Server_is_not_configured;
                    var answer = DialogUtils.ShowMessageBox(caption, header, message.ToUi(), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, customDialogResults: new Dictionary<DialogResult, string> { { DialogResult.OK, Garvanex.Shell.Properties.Resources.ConsoleApplication_Run_server_setup_wizard } });
                    if (answer == DialogResult.Cancel)
                    {
                        return true;
                    }

                    RunManageServerWizard();
                    return true;
                }
            }
            catch
            {
                // ignored
            }

            return false;
        }

        /// <summary>
        /// Asks the server for a newer client package and, if the user agrees, opens its HTTP URL,
        /// built from the reported host and path, through the shell. True means the package was
        /// opened and the caller should drop the connection. No upgrade data, a declined question
        /// or any exception return false.
        /// </summary>
        private static bool UpgradeClient(CscConnection connection)
        {
            try
            {
                // check new client
                var upgradeData = connection.GetClientUpgradeData();
                if (upgradeData == null)
                {
                    return false;
                }
                var packageUri = new Uri($"http://{upgradeData.Host}{upgradeData.PackageUrl}");
                var caption = Garvanex.Shell.Properties.Resources.ConsoleApplication_Login_UpgradeMessageCaption;
                var message = string.Format(Garvanex.Shell.Properties.Resources.ConsoleApplication_Login_UpgradeMessage.ToUi(), upgradeData.PackageVersion);
                var answer = DialogUtils.ShowQuestion(message, null, caption);
                if (answer != DialogResult.Yes)
                {
                    return false;
                }
                Process.Start(packageUri.ToString());
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Owns every persisted settings group and applies load, reset and save to all of them in
        /// one fixed order.
        /// </summary>
        internal class ConsoleAppSettingsManager
        {
            /// <summary>
            /// Holds the groups in the order the constructor adds them; every bulk operation walks
            /// this list.
            /// </summary>
            private readonly List<ApplicationSettingsBase> _settings = new List<ApplicationSettingsBase>();

            public ConsoleAppSettingsManager()
            {
                // InitializeSettings runs before Settings.Default is touched, so a corrupt user
                // configuration file is deleted before any group loads from it.
                InitializeSettings();
                _settings.Add(Settings = Garvanex.Shell.Properties.Settings.Default);
                // The new groups are wrapped by SettingsBase.Synchronized, which makes their
                // property access thread-safe.
                _settings.Add(DialogSettings = (DialogSettings)SettingsBase.Synchronized(new DialogSettings()));
                _settings.Add(UpdateNotificationSettings = (UpdateNotificationSettings)SettingsBase.Synchronized(new UpdateNotificationSettings()));
                _settings.Add(TableSettings = (TableSettings)SettingsBase.Synchronized(new TableSettings()));
                _settings.Add(MonitoringSettings = (MonitoringSettings)SettingsBase.Synchronized(new MonitoringSettings()));
                _settings.Add(AuditSettings = (AuditSettings)SettingsBase.Synchronized(new AuditSettings()));
                _settings.Add(SharedSettings = Garvanex.Shell.SharedSettings.Default);
            }

            public DialogSettings DialogSettings { get; }

            public SharedSettings SharedSettings { get; }

            public MonitoringSettings MonitoringSettings { get; }

            public AuditSettings AuditSettings { get; }

            public Garvanex.Shell.Properties.Settings Settings { get; }

            public TableSettings TableSettings { get; }

            public UpdateNotificationSettings UpdateNotificationSettings { get; }

            /// <summary>
            /// Loads each group. Groups flagged UpgradeRequired take values from an earlier
            /// settings version and are saved; others simply reload. A group that throws is reset
            /// to defaults and saved, so one bad group does not block the rest.
            /// </summary>
            public void Initialize()
            {
                foreach (var settingsBase in _settings)
                {
                    try
                    {
                        if (settingsBase.GetValueOrDefault("UpgradeRequired", false))
                        {
                            settingsBase.Upgrade();
                            settingsBase.Save();
                            Trace.Write($"Application has upgraded {settingsBase}");
                        }
                        else
                        {
                            settingsBase.Reload();
                        }
                    }
                    catch
                    {
                        settingsBase.Reset();
                        settingsBase.Save();
                        Trace.Write($"Application has reset {settingsBase}");
                    }
                }
            }

            public void Reload()
            {
                foreach (var setting in _settings)
                {
                    setting.Reload();
                }
            }

            /// <summary>
            /// Restores defaults for every group and sets UpgradeRequired only on groups that
            /// define it. Nothing is written until Save is called.
            /// </summary>
            public void Reset(bool upgradeRequired)
            {
                foreach (var setting in _settings)
                {
                    setting.Reset();
                    if (setting.HasProperty("UpgradeRequired"))
                    {
                        setting["UpgradeRequired"] = upgradeRequired;
                    }
                }
                Trace.Write("Application has reset settings");
            }

            public void Save()
            {
                foreach (var setting in _settings)
                {
                    setting.Save();
                }
                Trace.Write("Application has saved settings");
            }

            /// <summary>
            /// Opens the per-user configuration to make sure it can be read. On a
            /// ConfigurationErrorsException, the file it names is deleted and the open is retried.
            /// The fourth consecutive failure rethrows the original exception: tryCount passes 0, 1
            /// and 2 without throwing, and 3 &gt; 2 throws.
            /// </summary>
            private static void InitializeSettings()
            {
                var tryCount = 0;

                while (true)
                {
                    try
                    {
                        var filePath = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath;
                        Trace.Write($"Application settings PerUserRoamingAndLocal {filePath}");
                        break;
                    }
                    catch (Exception ex)
                    {
                        string confFileName = null;
                        while (true)
                        {
                            // Takes the file name from the outermost configuration exception only.
                            // The loop stops at the first exception of another type, or as soon as
                            // a name has been recorded.
                            if (!(ex is System.Configuration.ConfigurationErrorsException configEx))
                            {
                                break;
                            }

                            if (confFileName != null)
                            {
                                break;
                            }

                            confFileName = configEx.Filename;
                            ex = ex.InnerException;

                            Trace.Write($"Failed to read configuration {confFileName}");
                        }
                        if (confFileName != null && File.Exists(confFileName))
                        {
                            File.Delete(confFileName);
                            Trace.Write($"Removed {confFileName}");
                        }
                        if (tryCount++ > 2)
                        {
                            throw;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Mutable login state shared by GetLoginContext, the login forms and Run, which writes it
        /// back to settings after each login.
        /// </summary>
        public class LoginContext
        {
            public AuthorizationType AuthorizationType { get; set; }

            public int AuthenticationProviderId { get; set; }

            public List<ConnectionData> Connections { get; set; } = new List<ConnectionData>();

            public string User { get; set; }

            public string Server { get; set; }

            public List<string> Servers { get; set; } = new List<string>();

            /// <summary>
            /// Upper bound on the Servers MRU list, enforced by AddServer.
            /// </summary>
            public int MaxCount { get; set; } = 10;

            public LoginViewKind LoginViewKind { get; set; }
            public ConnectionData ConnectionData { get; set; }

            #region Methods

            /// <summary>
            /// Adds a host to the front of the MRU list; blank hosts and hosts already listed are
            /// ignored. Example with MaxCount 10 and ten entries: the new host is inserted at index
            /// 0, the count becomes 11, and RemoveRange(10, 1) drops the last, oldest entry.
            /// </summary>
            public void AddServer(string host)
            {
                if (string.IsNullOrWhiteSpace(host) ||
                    Servers.Contains(host))
                {
                    return;
                }

                Servers.Insert(0, host);
                if (Servers.Count > MaxCount)
                {
                    Servers.RemoveRange(MaxCount, Servers.Count - MaxCount);
                }
            }

            public void AddServers(IEnumerable<string> hosts)
            {
                foreach (var host in hosts)
                {
                    AddServer(host);
                }
            }

            #endregion
        }

        /// <summary>
        /// Result of GetLoginData: the authorization type chosen in the form and the connection
        /// data to apply.
        /// </summary>
        public class LoginData
        {
            public AuthorizationType AuthorizationType { get; set; }

            public ConnectionData ConnectionData { get; set; }
        }

        /// <summary>
        /// Flags that control Login and the login form. IsChangeAllowed set to false stops Login
        /// after one unsuccessful round, and QuickConnect skips the form on the first round.
        /// </summary>
        public class LoginOptions
        {
            public bool IsServerChangeAllowed { get; set; } = true;

            public bool IsUserChangeAllowed { get; set; } = true;

            public bool IsChangeAllowed { get; set; } = true;

            public bool CheckForUpdates { get; set; } = true;

            public bool QuickConnect { get; set; }

            /// <summary>
            /// Preset identical to the console preset except that no client update check follows a
            /// successful login.
            /// </summary>
            public static LoginOptions GetArchiveBackupWizardOptions()
            {
                return new LoginOptions
                {
                    CheckForUpdates = false,
                    IsChangeAllowed = true,
                    IsUserChangeAllowed = true,
                    IsServerChangeAllowed = true,
                };
            }

            public static LoginOptions GetConsoleOptions()
            {
                return new LoginOptions
                {
                    CheckForUpdates = true,
                    IsChangeAllowed = true,
                    IsUserChangeAllowed = true,
                    IsServerChangeAllowed = true,
                };
            }
        }
    }
}
