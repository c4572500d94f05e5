/*
 * Lets the user register or unregister the local central server with a cloud connector service,
 * and fetch the service's default client token. For each cloud command, the user picks an
 * authentication provider and OAuth runs off the UI thread under a progress dialog. A cloud
 * session is then opened with license and system identifiers, and any resulting API key and secret
 * are written into the cloud service configuration on the single Policies object. Commands share
 * the loaded `_cloudServiceConfiguration`, the `_isLoaded` gate and the `_isCloudCommandExecuting`
 * flag. Each change to those is followed by `Update()`, whose `Updating` handler recomputes the
 * status text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Csc.Views;
using Newtonsoft.Json;
using static CentralServer.CSObjectExtensions;

namespace Garvanex.Shell.Views.MainView.CloudConnector
{
	/// <summary>
	/// Settings page whose `CloudUrl` lives on the parent `CloudConnectorViewModel`, so the value
	/// is shared with whatever else reads the parent's URL.
	/// </summary>
	[ViewAttribute(typeof(LocalServerSettingsPageView))]
	public class LocalServerSettingsPageViewModel : PageViewModel
	{
		#region Constructor

		public LocalServerSettingsPageViewModel(CloudConnectorViewModel parent)
		{
			// The base token never cancels, so each command's linked source can only be cancelled
			// through its own `cts`, which is handed to the progress dialogs.
			_cancellationToken = CancellationToken.None;
			Parent = parent;
			RegisterServerCommand = new HardCommand(ExecuteRegisterServerCommand, CanExecuteRegisterServerCommand);
			UnRegisterServerCommand = new HardCommand(ExecuteUnRegisterServerCommand, CanExecuteUnRegisterServerCommand);
			ViewDefaultTokenCommand = new HardCommand(ExecuteViewDefaultTokenCommand, CanExecuteViewDefaultTokenCommand);

			// `GetCloudUri` builds a `Uri` from `CloudUrl`. An invalid value makes commands fail
			// with an exception dialog rather than being blocked by this rule.
			AddValidationRule(() => CloudUrl, () => this, x => ValidationHelpers.IsValidUrl(x.CloudUrl), x => string.Format(Resources.GenericValidation_Field_NotValid_ErrorFormat), ValidationSeverity.Error);

			Updating += LocalServerSettingsPageViewModel_Updating;
		}

		#endregion

		#region Event Handlers

		private void LocalServerSettingsPageViewModel_Updating(object sender, EventArgs e)
		{
			// Until `LoadConfig` finishes, `_cloudServiceConfiguration` is null and this reports
			// "not registered".
			ServerStatus = IsServerRegistered ? Properties.Resources.LocalServerSettingsPageViewModel_CloudStatus_Registered : Properties.Resources.LocalServerSettingsPageViewModel_CloudStatus_Not_Registered;
		}
		#endregion

		#region Public Properties

		[NotifyPropertyChanged(false)]
		public string CloudUrl
		{
			get { return Parent.CloudUrl; }
			set
			{
				// Setting the URL calls `Update()`, which reruns validation and the status
				// refresh.
				Parent.CloudUrl = value;
				Update();
			}
		}

		public CloudConnectorViewModel Parent { get; }

		public ICommand ViewDefaultTokenCommand { get; }
		public ICommand RegisterServerCommand { get; }
		public ICommand UnRegisterServerCommand { get; }

		[NotifyPropertyChanged(false)]
		public string ClientToken { get; private set; }

		[NotifyPropertyChanged(false)]
		public bool IsServerRegistered => !string.IsNullOrEmpty(_cloudServiceConfiguration?.ApiKey);

		[NotifyPropertyChanged(false)]
		public string ServerStatus { get; private set; }

		#endregion

		#region Public Methods

		/// <summary>
		/// `LoadConfig` is `async void`, so it returns at its first await. `ResetChanges` and
		/// `Update` therefore run before the refreshed config arrives, and `LoadConfig` calls
		/// `Update` again when it completes.
		/// </summary>
		public override void Load()
		{
			LoadConfig();
			ResetChanges();
			Update();
		}

		/// <summary>
		/// Nothing is written on save; the command handlers persist the configuration themselves.
		/// </summary>
		public override bool RequestSave()
		{
			return true;
		}

		public override void Save()
		{
		}

		#endregion

		#region Private Commands

		/// <summary>
		/// Register is offered only after loading, while no cloud command runs, and while no API
		/// key is stored. The other two checks omit the running flag; their handlers return early
		/// instead.
		/// </summary>
		private bool CanExecuteRegisterServerCommand()
		{
			return _isLoaded && 
			       !_isCloudCommandExecuting && 
			       _cloudServiceConfiguration != null &&
			       string.IsNullOrWhiteSpace(_cloudServiceConfiguration.ApiKey);
		}

		private bool CanExecuteUnRegisterServerCommand()
		{
			return _isLoaded && 
			       _cloudServiceConfiguration != null && 
			       !string.IsNullOrWhiteSpace(_cloudServiceConfiguration.ApiKey);
		}

		private bool CanExecuteViewDefaultTokenCommand()
		{
			return _isLoaded && 
			       _cloudServiceConfiguration != null && 
			       !string.IsNullOrWhiteSpace(_cloudServiceConfiguration.ApiKey);
		}

		/// <summary>
		/// `async void` command handler, so every exception must be caught here; anything else
		/// would escape to the synchronization context.
		/// </summary>
		private async void ExecuteRegisterServerCommand()
		{
			// Guards against a second click starting an overlapping run while the first is still
			// awaiting.
			if (_isCloudCommandExecuting) return;

			_isCloudCommandExecuting = true;
			Update();

			try
			{
				// Cancelling this per-run source (through the progress dialog) aborts the OAuth
				// and cloud calls. The resulting `OperationCanceledException` is swallowed
				// silently.
				using (CancellationTokenSource cts = CancellationTokenSource.CreateLinkedTokenSource(_cancellationToken))
				{
					var cancellationToken = cts.Token;
					var providerSelector = new AuthProviderSelectorDialogViewModel
					{
						AuthenticationProviderType = CloudConnectorAdministration.AuthenticationProviderType.Microsoft
					};

					// If the provider dialog is dismissed, nothing is contacted and only the final
					// `Update` runs.
					if (DialogUtils.ShowDialogView(new AuthProviderSelectorView { ViewModel = providerSelector }) == true)
					{
						var authenticator = CloudConnectorAdministration.CloudConnectorFactory.Default.GetAuthenticator(providerSelector.AuthenticationProviderType, GetCloudUri());
						// Registration passes no login hint; only the token view reuses the stored
						// email.
						var authTask = Task.Run(() => authenticator.DoOAuthAsync(null, cancellationToken), cancellationToken);

						await DialogUtils.DoWithUiProgressAsync(authTask,
							Properties.Resources.LocalServerSettingsPageViewModel_Signing_in,
							Properties.Resources.LocalServerSettingsPageViewModel_Signing_in,
							cts);

						// `authTask` has already finished; awaiting it again yields the result or
						// rethrows its failure.
						var auth = await authTask;

						CloudConnectorAdministration.ServerToken serverToken = null;
						CloudConnectorAdministration.ClientToken clientToken = null;

						// The lambda fills the captured `serverToken` and `clientToken`. If no
						// session is obtained, both stay null, no configuration is written and no
						// message appears.
						Func<Task> registerServer = async () =>
						{
							var cloudConnectorClient = CloudConnectorAdministration.CloudConnectorFactory.Default.GetClient(GetCloudUri());
							var authArgs = await GetAuthenticationArgsAsync(auth, cancellationToken);
							var cloudSession = await cloudConnectorClient.GetSessionAsync(authArgs, cancellationToken);
							if (cloudSession == null) return;

							// The server is identified to the cloud by the cached built-in central
							// server's key and title.
							var server = Globals.CurrentSession.DataReader.GetCachedItem<CentralServer.Server>(CentralServer.SystemId.BuiltInCentralServerId, CentralServer.DatabaseType.Auxiliary);
							var serverRegistrationArgs = new CloudConnectorAdministration.ServerRegistrationArgs
							{
								ServerId = server.Key,
								ServerName = server.Title
							};

							serverToken = await cloudSession.RegisterServerAsync(serverRegistrationArgs, cancellationToken);
							clientToken = await cloudSession.GetDefaultClientTokenAsync("Default", cancellationToken);
						};

						await DialogUtils.DoWithUiProgressAsync(registerServer(),
							Properties.Resources.LocalServerSettingsPageViewModel_Registering_server,
							Properties.Resources.LocalServerSettingsPageViewModel_Registering_server,
							cts);

						if (serverToken != null)
						{
							var userData = new UserData
							{
								Provider = auth.AuthenticationProvider,
								Email = auth.Email
							};

							// Provider and email are stored as JSON so that
							// `ExecuteViewDefaultTokenCommand` can preselect the provider and pass
							// the email as a hint.
							var cloudConfiguration = new CentralServer.CloudServiceConfiguration
							{
								ApiKey = serverToken.ApiKey,
								ApiSecretKey = serverToken.SecretKey,
								UserData = JsonConvert.SerializeObject(userData)
							};

							// `Single()` throws unless exactly one Policies object is cached. That
							// surfaces as the exception dialog, after the server was already
							// registered remotely.
							await Globals.CurrentSession.DataReader.RefreshAsync(new List<CentralServer.CSObjectTypes> {CentralServer.CSObjectTypes.Policies});

							// The cached object is cloned so the cache is not modified before the
							// update succeeds.
							var policies = Globals.CurrentSession.DataReader.GetCache<CentralServer.Policies>(CentralServer.DatabaseType.Auxiliary).Values
							                          .Single()
							                          .CloneEx();

							policies.SetCloudServiceConfiguration(cloudConfiguration);

							// This write uses `CancellationToken.None` and no `cts`, so it is not
							// tied to the run's cancellation.
							await DialogUtils.DoWithUiProgressAsync(
								Common.Utils.UpdateObjectsAsync(new CentralServer.UpdateRequest
									{
										UpdateRequestObjects = { policies.ToUpdateRequestObject() }
									}, CancellationToken.None),
								Resources.LocalServerSettingsPageViewModel_Updating_configuration,
								Resources.LocalServerSettingsPageViewModel_Updating_configuration);

							// `Load` re-reads the saved configuration. `ClientToken` is set
							// afterwards because `Load` does not touch it.
							Load();
							ClientToken = clientToken?.Token;

							DialogUtils.ShowInformation(
								Properties.Resources.LocalServerSettingsPageViewModel_Server_registered,
								Properties.Resources.LocalServerSettingsPageViewModel_Server_registered_text);
						}
					}
				}

				Update();
			}
			catch (OperationCanceledException)
			{
			}
			catch (Exception ex)
			{
				DialogUtils.ShowExceptionDialog(ex);
			}
			finally
			{
				_isCloudCommandExecuting = false;
				Update();
			}
		}

		private async void ExecuteUnRegisterServerCommand()
		{
			// Unlike register, confirmation is asked before the running flag is set, so declining
			// leaves the state untouched.
			if (_isCloudCommandExecuting) return;

			if (DialogUtils.ShowConfirmation(Properties.Resources.LocalServerSettingsPageViewModel_Unregistered_server_question,
				    Properties.Resources.LocalServerSettingsPageViewModel_Unregistered_server_text) != DialogResult.Yes)
				return;

			_isCloudCommandExecuting = true;
			Update();

			try
			{
				using (CancellationTokenSource cts = CancellationTokenSource.CreateLinkedTokenSource(_cancellationToken))
				{
					var cancellationToken = cts.Token;
					var cloudConnectorClient = CloudConnectorAdministration.CloudConnectorFactory.Default.GetClient(GetCloudUri());

					var server = Globals.CurrentSession.DataReader.GetCachedItem<CentralServer.Server>(CentralServer.SystemId.BuiltInCentralServerId, CentralServer.DatabaseType.Auxiliary);
					var serverRegistrationArgs = new CloudConnectorAdministration.ServerRegistrationArgs
					{
						ServerId = server.Key,
						ServerName = server.Title
					};

					// The stored key and secret authenticate the removal; no OAuth sign-in is
					// needed here.
					var serverToken = new CloudConnectorAdministration.ServerToken
					{
						ApiKey = _cloudServiceConfiguration.ApiKey,
						SecretKey = _cloudServiceConfiguration.ApiSecretKey
					};

					// The remote removal comes first. If it throws, the local configuration keeps
					// its keys and the page still shows the server as registered.
					await DialogUtils.DoWithUiProgressAsync(
						cloudConnectorClient.RemoveServerAsync(serverRegistrationArgs, serverToken, cancellationToken),
						Resources.LocalServerSettingsPageViewModel_Unregistering_server,
						Resources.LocalServerSettingsPageViewModel_Unregistering_server,
						cts);

					await Globals.CurrentSession.DataReader.RefreshAsync(new List<CentralServer.CSObjectTypes> {CentralServer.CSObjectTypes.Policies});

					var policies = Globals.CurrentSession.DataReader.GetCache<CentralServer.Policies>(CentralServer.DatabaseType.Auxiliary).Values
					                          .Single()
					                          .CloneEx();
					// An empty configuration clears the API key, secret and user data, which makes
					// `IsServerRegistered` false after `Load`.
					policies.SetCloudServiceConfiguration(new CentralServer.CloudServiceConfiguration());

					await DialogUtils.DoWithUiProgressAsync(
						Common.Utils.UpdateObjectsAsync(new CentralServer.UpdateRequest
							{
								UpdateRequestObjects = { policies.ToUpdateRequestObject() }
							}, CancellationToken.None),
						Resources.LocalServerSettingsPageViewModel_Updating_configuration,
						Resources.LocalServerSettingsPageViewModel_Updating_configuration);

					Load();
					// Clears any token shown from the earlier registration or view.
					ClientToken = null;
					
					DialogUtils.ShowInformation(
						Properties.Resources.LocalServerSettingsPageViewModel_Server_unregistered, 
						Properties.Resources.LocalServerSettingsPageViewModel_Server_unregistered_text);
				}
			}
			catch (OperationCanceledException)
			{
			}
			catch (Exception ex)
			{
				DialogUtils.ShowExceptionDialog(ex);
			}
			finally
			{
				_isCloudCommandExecuting = false;
				Update();
			}
		}

		private async void ExecuteViewDefaultTokenCommand()
		{
			if (_isCloudCommandExecuting) return;

			_isCloudCommandExecuting = true;
			Update();

			try
			{
				using (CancellationTokenSource cts = CancellationTokenSource.CreateLinkedTokenSource(_cancellationToken))
				{
					var cancellationToken = cts.Token;

					UserData userData = null;
					try
					{
						// Missing or unparsable user data falls back to null, which selects the
						// Microsoft provider and no email hint.
						if (_cloudServiceConfiguration?.UserData != null)
							userData = JsonConvert.DeserializeObject<UserData>(_cloudServiceConfiguration?.UserData);
					}
					catch
					{
						userData = null;
					}

					var providerSelector = new AuthProviderSelectorDialogViewModel
					{
						AuthenticationProviderType = userData?.Provider ?? CloudConnectorAdministration.AuthenticationProviderType.Microsoft
					};

					if (DialogUtils.ShowDialogView(new AuthProviderSelectorView { ViewModel = providerSelector }) == true)
					{
						var providerType = providerSelector.AuthenticationProviderType;
						var authenticator = CloudConnectorAdministration.CloudConnectorFactory.Default.GetAuthenticator(providerType, GetCloudUri());
						// The stored email is offered as a hint only when the user keeps the same
						// provider. Switching providers signs in without a hint.
						var hint = providerType == userData?.Provider ? userData.Email : null;
						var authTask = Task.Run(() => authenticator.DoOAuthAsync(hint, cancellationToken), cancellationToken);

						await DialogUtils.DoWithUiProgressAsync(authTask,
							Properties.Resources.LocalServerSettingsPageViewModel_Signing_in,
							Properties.Resources.LocalServerSettingsPageViewModel_Signing_in,
							cts);

						var auth = await authTask;

						CloudConnectorAdministration.ClientToken clientToken = null;

						Func<Task> readToken = async () =>
						{
							var cloudConnectorClient = CloudConnectorAdministration.CloudConnectorFactory.Default.GetClient(GetCloudUri());
							var authArgs = await GetAuthenticationArgsAsync(auth, cancellationToken);
							var cloudSession = await cloudConnectorClient.GetSessionAsync(authArgs, cancellationToken);
							if (cloudSession == null) return;
							// If no session is obtained, `clientToken` stays null and
							// `ClientToken` is cleared below.
							clientToken = await cloudSession.GetDefaultClientTokenAsync("Default", cancellationToken);
						};

						await DialogUtils.DoWithUiProgressAsync(readToken(),
							Resources.LocalServerSettingsPageViewModel_Reading_token,
							Resources.LocalServerSettingsPageViewModel_Reading_token,
							cts);

						Load();
						ClientToken = clientToken?.Token;
					}
				}

				Update();
			}
			catch (OperationCanceledException)
			{
			}
			catch (Exception ex)
			{
				DialogUtils.ShowExceptionDialog(ex);
			}
			finally
			{
				_isCloudCommandExecuting = false;
				Update();
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Bundles the OAuth session with this installation's license activation id and system id.
		/// The cloud needs both to open a session.
		/// </summary>
		private async Task<CloudConnectorAdministration.AuthenticationArgs> GetAuthenticationArgsAsync(
			CloudConnectorAdministration.IAuthenticationSession auth, CancellationToken cancellationToken)
		{
			var args = new CloudConnectorAdministration.AuthenticationArgs
			{
				AuthenticationSession = auth
			};

			// The "D" format gives a hyphenated 8-4-4-4-12 GUID, upper-cased, e.g.
			// `ABCDEF01-2345-6789-ABCD-EF0123456789`.
			var activationId = await Globals.CurrentSession.DataManager.DoAsync(x => x.GetLicenseActivationId().ToString("D").ToUpper(), cancellationToken);
			args.ActivationId = activationId;
			args.SystemId = Globals.CurrentSession.SystemId;
			return args;
		}

		/// <summary>
		/// The `Uri` constructor throws `UriFormatException` for an empty, relative or malformed
		/// URL. The calling command's generic catch reports it.
		/// </summary>
		private Uri GetCloudUri()
		{
			return new Uri(CloudUrl);
		}

		/// <summary>
		/// Refreshes both `Policy` and `Policies` from the server before reading, so the page
		/// reflects the stored configuration rather than stale cache.
		/// </summary>
		private async void LoadConfig()
		{
			await Globals.CurrentSession.DataReader.RefreshAsync(new List<CentralServer.CSObjectTypes> {CentralServer.CSObjectTypes.Policy, CentralServer.CSObjectTypes.Policies});

			var configuration = Globals.CurrentSession.DataReader.GetCache<CentralServer.Policies>(CentralServer.DatabaseType.Auxiliary).Values.FirstOrDefault()?.GetCloudServiceConfiguration();
			// A missing Policies object or configuration becomes an empty configuration.
			// `_cloudServiceConfiguration` is non-null once `_isLoaded` is true.
			_cloudServiceConfiguration = configuration ?? new CentralServer.CloudServiceConfiguration();
			_isLoaded = true;
			Update();
		}

		#endregion

		#region Private Classes

		/// <summary>
		/// Shape of the JSON kept in the configuration's `UserData` string.
		/// </summary>
		private class UserData
		{
			public string Email { get; set; }
			public CloudConnectorAdministration.AuthenticationProviderType Provider { get; set; }
		}
		#endregion

		/// <summary>
		/// Stays `CancellationToken.None`; it is only the parent of each command's linked source.
		/// </summary>
		private readonly CancellationToken _cancellationToken;
		/// <summary>
		/// Null until the first `LoadConfig` completes, then replaced on every `Load`.
		/// </summary>
		private CentralServer.CloudServiceConfiguration _cloudServiceConfiguration;
		/// <summary>
		/// Set for the duration of a cloud command and reset in `finally`, so a failure or
		/// cancellation never leaves the buttons locked.
		/// </summary>
		private bool _isCloudCommandExecuting;
		/// <summary>
		/// Set once the first configuration load finishes; it is never reset.
		/// </summary>
		private bool _isLoaded;
	}
}
