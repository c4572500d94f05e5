/*
 * Holds the shell's application-wide static state: the current session and the license, features,
 * permissions and allowed object types taken from it, the cyber-security settings, the event hub
 * and the UI synchronization context. The static constructor reads the ShowIds setting, wires up
 * formatters and lookups, calls Reset and hooks two dialog events. When a dialog is about to be
 * shown, a stored default result can be applied so the dialog is skipped; after a dialog is
 * processed, that stored result is written or removed. UiSessionHandler follows a session's
 * connects and disconnects, refreshes its policies and pushes the resulting cyber-security
 * settings into Globals.
 */
using Garvanex.Controls;
using Garvanex.Controls.Helpers;
using Csc.Data;
using Csc.Data.CyberSecurity;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Exceptions;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Tools.Formatters;
using Csc.Resources;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.MainView;
using Garvanex.Shell.Views.TableViews;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Garvanex.Shell
{
    public static class Globals
    {
        /// <summary>
        /// Formatters already exists here because field initializers run before the static
        /// constructor body. Reset assigns Events before it sets CurrentCyberSecuritySettings, and
        /// that order matters because the setter can raise a refresh on Events.
        /// </summary>
        static Globals()
        {
            ShowIds = Settings.Default.ShowIds;
            UiGlobals.FormaterCollection = Formatters;
            Lookups = new Lookups(Formatters);
            Reset();
            DialogUtils.DialogShowing += DialogUtils_DialogShowing;
            DialogUtils.DialogProcessed += DialogUtilsDialogProcessed;
        }

        public static bool IsDebug
        {
            get;
            private set;
        }

        public static Events Events;
        internal static ConsoleApplication ConsoleApplication { get; set; }
        public static readonly Lookups Lookups;

        public static bool ShowLogin;
        public static ConnectionData QuickConnectionData;
        public static bool KeepCurrentUser = true;

        public static readonly FormatterCollection Formatters = new FormatterCollection();

        /// <summary>
        /// Null when there is no current session.
        /// </summary>
        public static CentralServer.License License
        {
            get { return CurrentSession?.License; }
        }

        public static SynchronizationContext SynchronizationContext
        {
            get;
            private set;
        }

        public static Session CurrentSession
        {
            get;
            set;
        }

        /// <summary>
        /// With no session, each call returns a new empty set, so adding to it changes no shared
        /// state. The same holds for AdminPermissions and AllowedObjectTypes.
        /// </summary>
        public static ICollection<Feature> Features
        {
            get
            {
                return CurrentSession?.Features ?? new SortedSet<Feature>();
            }
        }

        public static ICollection<CentralServer.AdminPermissions> AdminPermissions
        {
            get
            {
                return CurrentSession?.AdminPermissions ?? new SortedSet<CentralServer.AdminPermissions>();
            }
        }

        public static ICollection<CentralServer.CSObjectTypes> AllowedObjectTypes
        {
            get
            {
                return CurrentSession?.AllowedObjectTypes ?? new SortedSet<CentralServer.CSObjectTypes>();
            }
        }

        private static CyberSecuritySettings _currentCyberSecuritySettings = new CyberSecuritySettings();

        public static CyberSecuritySettings CurrentCyberSecuritySettings
        {
            get { return _currentCyberSecuritySettings; }
            // Without EditSystemACL access, any incoming value is replaced by default settings,
            // and null is also turned into defaults. If the result equals the stored settings,
            // nothing happens and no refresh is raised. Otherwise the value is stored and
            // RefreshRequested fires with Reset false.
            set
            {
                if (!new FeatureRestriction(Feature.EditSystemACL).CheckAccess())
                {
                    value = new CyberSecuritySettings();
                }

                value = value ?? new CyberSecuritySettings();

                if (CurrentCyberSecuritySettings?.Equals(value) ?? false)
                {
                    return;
                }

                _currentCyberSecuritySettings = value;
                Events.OnRefreshRequested(new Events.RefreshRequestedEventArgs {Reset = false});
            }
        }

        public static bool ShowIds;

        public static bool IsUi = true;
        public static bool IsSessionClosed;

        public static void CloseCurrentSession()
        {
            IsSessionClosed = true;

            // Reverse buffers the open forms before the loop starts. Closing a form changes
            // Application.OpenForms, and this buffering keeps the loop from enumerating a list
            // that changes under it. The most recently opened forms close first.
            foreach (var form in Application.OpenForms.Cast<Form>().Reverse())
            {
                form.Close();
            }

            ShowLogin = true;
        }

        /// <summary>
        /// Requires a current session. A request for the session's own server returns the shared
        /// session connection. Any other server gets a new connection built from a copy of the
        /// session's arguments, with auto-reconnect off, as a direct (not cloud) connection.
        /// </summary>
        public static CscConnection GetConnection(int serverId)
        {
            // A session with a null Server never matches here, so the request goes to DataManager.
            if (serverId == CurrentSession.Server?.Id)
            {
                return CurrentSession.Connection;
            }

            var server = CurrentSession.DataManager.Do(x => x.GetServerWithConnection(serverId));

            var connectionArgs = CurrentSession.Connection.GetConnectionArgs();

            // These assignments overwrite the values copied from the session's arguments, so the
            // session connection itself is left unchanged.
            connectionArgs.AutoReconnect = false;
            connectionArgs.Host = server.Host;
            connectionArgs.ServerUid = server.Key;
            connectionArgs.IsCloudConnection = false;

            return CscConnection.CreateConnection(connectionArgs);
        }

        public static async Task<CscConnection> GetConnectionAsync(int serverId)
        {
            // The session is read once into a local. If CurrentSession is replaced during an
            // await, the rest of the method still uses the session it started with.
            var session = CurrentSession;

            if (serverId == session.Server?.Id)
            {
                return session.Connection;
            }

            var server = await session.DataManager.DoAsync(x => x.GetServerWithConnection(serverId));

            var connectionArgs = session.Connection.GetConnectionArgs();

            connectionArgs.AutoReconnect = false;
            connectionArgs.Host = server.Host;
            connectionArgs.ServerUid = server.Key;
            connectionArgs.IsCloudConnection = false;

            return await CscConnection.CreateConnectionAsync(connectionArgs);
        }

        /// <summary>
        /// FolderRoot allows edits on FolderRoot or Folder objects. LocationRoot and DataSource
        /// always allow edits. Any other type, for example Policies, is restricted to that same
        /// type.
        /// </summary>
        public static IRestriction GetCsObjectEditRestriction(CentralServer.CSObjectTypes csObjectType)
        {
            switch (csObjectType)
            {
                case CentralServer.CSObjectTypes.FolderRoot:
                    return new ObjectTypesRestriction(
                        CentralServer.CSObjectTypes.FolderRoot,
                        CentralServer.CSObjectTypes.Folder);

                case CentralServer.CSObjectTypes.LocationRoot:
                case CentralServer.CSObjectTypes.DataSource:
                    return FixedRestriction.Allowed;

                default:
                    return new ObjectTypesRestriction(csObjectType);
            }
        }

        public static MainViewModel MainViewModel { get; set; }

        public static MainView GetMainView()
        {
            // Single throws unless the MainFormView form holds exactly one MainView.
            return Application.OpenForms["MainFormView"].QueryControls(c => c is MainView).OfType<MainView>().Single();
        }

        /// <summary>
        /// With a captured context, the action is queued and this method returns before the action
        /// runs, so exceptions it throws are not caught here. Without a context, the action runs at
        /// once on the calling thread.
        /// </summary>
        public static void PostOnUi(Action action)
        {
            try
            {
                var context = SynchronizationContext;

                if (context != null)
                {
                    context.Post(x => action(), null);
                }
                else
                {
                    action();
                }
            }
            catch (InvalidAsynchronousStateException) // Sync context could be set as deleted from memory and cause InvalidAsynchronousStateException
            {
            }
        }

        /// <summary>
        /// Captures SynchronizationContext.Current, so whichever thread calls this decides where
        /// PostOnUi sends its work. The previous session is disposed, and the cyber-security
        /// settings go back to defaults on the new Events instance.
        /// </summary>
        public static void Reset()
        {
            Events = new Events();

            SynchronizationContext = SynchronizationContext.Current;
            CurrentSession?.Dispose();
            CurrentSession = null;
            ShowLogin = false;
            IsSessionClosed = false;
            CurrentCyberSecuritySettings = new CyberSecuritySettings();
        }

        /// <summary>
        /// Unlike CloseCurrentSession, this closes no forms and leaves ShowLogin unchanged.
        /// </summary>
        public static void TerminateSession()
        {
            CurrentSession?.Dispose();
            CurrentSession = null;
            IsSessionClosed = true;
        }

        [Conditional("DEBUG")]
        private static void CheckDebug()
        {
            IsDebug = true;
        }

        /// <summary>
        /// When the application has no UI, this throws, so the dialog is not shown. Otherwise a
        /// stored result is looked up by the form's Id. If ExpiresOn is null the result never
        /// expires, and a set ExpiresOn is compared against UTC now. Showing is cancelled only if
        /// Apply accepts the stored result.
        /// </summary>
        private static void DialogUtils_DialogShowing(object sender, DialogUtils.DialogShowingEventArgs e)
        {
            if (!IsUi)
            {
                throw new CscException("Dialog cannon be shown: " + e.Form.Name + ":" + e.Form.Text)
                {
                    ExceptionType = CscExceptionType.UiUnavailableImpossibleToShowDialog
                };
            }

            var defaultDialogResult = e.Form as IDefaultDialogResultProvider;
            if (defaultDialogResult?.Id == null)
            {
                return;
            }

            var result = ConsoleApplication.DialogSettings.DialogResults.FirstOrDefault(x => x.Id == defaultDialogResult.Id);
            if (result == null)
            {
                return;
            }

            if (result.ExpiresOn != null && DateTime.UtcNow >= result.ExpiresOn)
            {
                return;
            }

            if (!defaultDialogResult.Apply(result.DialogResult))
            {
                return;
            }

            e.Cancel = true;
        }

        private static void DialogUtilsDialogProcessed(object sender, DialogUtils.DialogProcessedEventArgs e)
        {
            var form = e.Form;
            var defaultDialogResult = form as IDefaultDialogResultProvider;
            if (defaultDialogResult == null)
            {
                return;
            }

            if (defaultDialogResult.Id == null)
            {
                return;
            }

            var result = ConsoleApplication.DialogSettings.DialogResults.FirstOrDefault(x => x.Id == defaultDialogResult.Id);

            // In bypass mode, an entry is created if missing, and its expiry and result are
            // refreshed unless an existing entry was just applied (IsBypassed). A null
            // SnoozeInterval gives a null ExpiresOn, so the stored result does not expire. Outside
            // bypass mode, any stored result is deleted so the dialog shows again next time.
            if (defaultDialogResult.IsBypass)
            {
                if (result == null || !defaultDialogResult.IsBypassed)
                {
                    if (result == null)
                    {
                        result = new DefaultDialogResult
                        {
                            Id = defaultDialogResult.Id
                        };
                        ConsoleApplication.DialogSettings.DialogResults.Add(result);
                    }

                    result.ExpiresOn = defaultDialogResult.SnoozeInterval?.GetExpirationTime();
                    result.DialogResult = defaultDialogResult.DialogResult;

                    ConsoleApplication.DialogSettings.Save();
                }
            }
            else
            {
                if (result != null)
                {
                    ConsoleApplication.DialogSettings.DialogResults.Remove(result);
                    ConsoleApplication.DialogSettings.Save();
                }
            }
        }

        /// <summary>
        /// Subscribes to the session in the constructor and starts a refresh at once if the session
        /// is already active. Dispose can be called more than once, and after it runs the event
        /// handlers do nothing.
        /// </summary>
        internal class UiSessionHandler : IDisposable
        {
            private readonly Session _session;
            private bool _disposed;
            private CancellationTokenSource _syncCancellationTokenSource;

            public UiSessionHandler(Session session)
            {
                _session = session;

                _session.Connected += Session_Connected;
                _session.Disconnected += Session_Disconnected;

                if (_session.IsActive)
                {
                    ProcessConnectionAsync();
                }
            }

            public void Dispose()
            {
                if (_disposed)
                {
                    return;
                }

                _disposed = true;

                _session.Connected -= Session_Connected;
                _session.Disconnected -= Session_Disconnected;

                _syncCancellationTokenSource?.Cancel();
                _syncCancellationTokenSource?.Dispose();
            }

            /// <summary>
            /// Async void, so callers do not wait for it. Each run cancels the refresh before it
            /// and installs its own token source. The finally block clears the field only if no
            /// newer run has replaced it, so a later refresh's source is never dropped.
            /// </summary>
            private async void ProcessConnectionAsync()
            {
                _syncCancellationTokenSource?.Cancel();

                using (var syncCancellationTokenSource = new CancellationTokenSource())
                {
                    _syncCancellationTokenSource = syncCancellationTokenSource;

                    try
                    {
                        await RefreshCyberSecurity(syncCancellationTokenSource.Token);
                    }
                    catch (OperationCanceledException)
                    {
                    }
                    finally
                    {
                        if (_syncCancellationTokenSource == syncCancellationTokenSource)
                        {
                            _syncCancellationTokenSource = null;
                        }
                    }
                }
            }

            /// <summary>
            /// Refreshes only Policies, then reads the first cached Policies object. If there is
            /// none, null is assigned and the setter turns it into default settings. All exceptions
            /// are swallowed so the async void caller cannot crash the process.
            /// </summary>
            private async Task RefreshCyberSecurity(CancellationToken cancellationToken)
            {
                try
                {
                    await _session.DataReader.RefreshAsync(
                        new List<CentralServer.CSObjectTypes>
                        {
                            CentralServer.CSObjectTypes.Policies
                        },
                        cancellationToken);

                    // If cancellation came during the refresh, for example from a disconnect, this
                    // stops the settings from being applied after the fact.
                    cancellationToken.ThrowIfCancellationRequested();

                    var policies = _session.DataReader.GetCache<CentralServer.Policies>(default(CentralServer.DatabaseType)).Values.FirstOrDefault();
                    Globals.CurrentCyberSecuritySettings = policies?.GetCyberSecuritySettings();
                }
                catch (OperationCanceledException)
                {
                }
                catch
                {
                }
            }

            private void Session_Connected(object sender, EventArgs e)
            {
                if (_disposed)
                {
                    return;
                }

                ProcessConnectionAsync();
            }

            /// <summary>
            /// Cancels any refresh in progress but keeps the subscriptions, so the next Connected
            /// event starts a new refresh.
            /// </summary>
            private void Session_Disconnected(object sender, EventArgs e)
            {
                if (_disposed)
                {
                    return;
                }

                _syncCancellationTokenSource?.Cancel();
            }
        }
    }
}
