/*
 * Edits a Nedap access-control connection: host, ports, user name, password, search page size and
 * command timeout. ReadConfig fills the properties from an AccessControlConfig, decoding the extra
 * settings through ParameterHelper and putting in fixed defaults when the config is new. It then
 * resets change tracking. SaveConfig writes the values back into a resource, marks it as the Nedap
 * type and encodes the extra settings into it. The constructor registers warning-level checks on
 * host, ports, page size and timeout.
 */
using System;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Csc.Resources;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Nedap
{
	using AccessControlConfig = CentralServer.AccessControlConfig;

	[View(typeof(NedapConfigView))]
	public class NedapConfigViewModel : ChangeableViewModel, IAccessControlConfigViewModel
	{
		#region Constructors

		public NedapConfigViewModel()
		{
			// The block is created here so it exists before ReadConfig calls Reset on it, and it
			// is registered as a sub-model.
			PasswordBlock = new PasswordBlockProperty();

			RegisterSubModel(() => PasswordBlock);

			AddValidationRule(() => Host, () => this,
							  x => ValidationHelpers.IsValidHostName(x.Host),
							  x => String.Format(Resources.GenericValidation_Field_NotValidHost_ErrorFormat), ValidationSeverity.Warning);

			AddValidationRule(() => Port, () => this, x => ValidationHelpers.IsValidPort(x.Port),
							  x => String.Format(Resources.GenericValidation_Field_NotValidPort_ErrorFormat), ValidationSeverity.Warning);

			AddValidationRule(() => SoapPort, () => this, x => ValidationHelpers.IsValidPort(x.SoapPort),
							  x => String.Format(Resources.GenericValidation_Field_NotValidPort_ErrorFormat), ValidationSeverity.Warning);

			AddValidationRule(() => SearchPageSize, () => this,
							  x => ValidationHelpers.IsInRange(x.SearchPageSize, 0, Int32.MaxValue),
							  x => String.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat), ValidationSeverity.Warning);

			// ReadConfig fills this from CommandTimeoutInSeconds, so the 0 to 600 range is in
			// seconds.
			AddValidationRule(() => CommandTimeout, () => this,
							  x => ValidationHelpers.IsInRange(x.CommandTimeout, 0, 600),
							  x => String.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat), ValidationSeverity.Warning);
		}

		#endregion Constructors

		#region Properties

		private int _commandTimeout;

		[TrackChanges]
		public int SearchPageSize
		{
			get { return _searchPageSize; }
			[UsedImplicitly]
			set
			{
				SetProperty2(ref _searchPageSize, value, "SearchPageSize");
			}
		}

		[TrackChanges]
		public int CommandTimeout
		{
			get { return _commandTimeout; }
			[UsedImplicitly]
			set
			{
				SetProperty2(ref _commandTimeout, value, "CommandTimeout");
			}
		}

		private string _host;

		[TrackChanges]
		public string Host
		{
			get { return _host; }
			[UsedImplicitly]
			set
			{
				SetProperty2(ref _host, value, "Host");
			}
		}

		private int _soapPort;

		[TrackChanges]
		public int SoapPort
		{
			get { return _soapPort; }
			[UsedImplicitly]
			set
			{
				SetProperty2(ref _soapPort, value, "SoapPort");
			}
		}

		[NotifyPropertyChanged(false)]
		[TrackChanges]
		public bool IsNew { get; private set; }

		/// <summary>
		/// Only the block itself is tracked, not its runtime descendants.
		/// </summary>
		[TrackChanges(TrackChangesDetectionOptions.NoRuntimeDescendents)]
		public PasswordBlockProperty PasswordBlock { get; private set; }

		private int _port;

		[TrackChanges]
		public int Port
		{
			get { return _port; }
			[UsedImplicitly]
			set
			{
				SetProperty2(ref _port, value, "Port");
			}
		}

		private int _searchPageSize;

		private string _username;

		[TrackChanges]
		public string Username
		{
			get { return _username; }
			[UsedImplicitly]
			set
			{
				SetProperty2(ref _username, value, "Username");
			}
		}

		#endregion Properties

		#region Methods

		public void ReadConfig(AccessControlConfig resource)
		{
			Host = resource.Host;
			Port = resource.Port;
			Username = resource.User;

			// Only the flag saying whether a password exists is loaded, not the stored password.
			PasswordBlock.Reset(resource.IsPasswordSet);
			var parameters = ParameterHelper.DecodeAsAccessControlNedapConfig(resource);
			CommandTimeout = parameters.CommandTimeoutInSeconds;
			SearchPageSize = parameters.SearchPageSize;
			SoapPort = parameters.SoapPort;

			// For a new config these defaults replace the decoded values, so a new resource opens
			// with Port 8035, SoapPort 8443, SearchPageSize 32 and CommandTimeout 10.
			IsNew = resource.IsNew();
			if (IsNew)
			{
				Port = 8035;
				SoapPort = 8443;
				SearchPageSize = 32;
				CommandTimeout = 10;
			}
			// This runs last, so the values just loaded or defaulted are the starting point for
			// change tracking.
			ResetChanges();
			UpdateState();
		}

		public void SaveConfig(AccessControlConfig resource)
		{
			// The type is set on every save, whatever the resource held before.
			resource.AccessControlType = AccessControlTypes.Nedap;
			resource.Host = Host;
			resource.Port = Port;
			resource.User = Username;

			// The password is copied only when the block's flag is true; otherwise
			// resource.Password keeps its previous value.
			if (Equals(PasswordBlock.IsPasswordSet.Value, true))
				resource.Password = (string) PasswordBlock.Password1.Value;

			// The extra settings are rebuilt from the current property values and encoded into the
			// same resource.
			ParameterHelper.Encode(new AccessControlNedapConfig
								   {
									   CommandTimeoutInSeconds = CommandTimeout,
									   SearchPageSize = SearchPageSize,
									   SoapPort = SoapPort
								   },
								   resource);
		}

		#endregion Methods
	}
}
