/*
 * Edits the connection settings of a generic access control adapter. When a view model is bound,
 * the view ties each editor to a view-model property, maps property names to editor captions and
 * registers an error manager. When it is unbound, the view clears those bindings. ReadConfig loads
 * values from an AccessControlConfig and applies defaults for new resources, then resets change
 * tracking. SaveConfig writes the host, port and user straight onto the resource and encodes the
 * timeout, unlock time and Secure values as parameters.
 */
namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.GenericAdapter
{
	using System;
	using System.Windows.Forms;
	using Garvanex.Controls.Controls;
	using Garvanex.Controls.Helpers;
	using Csc.Data;
	using Csc.Infrastructure;
	using Csc.Infrastructure.Annotations;
	using Csc.Infrastructure.Bindings;
	using CentralServer;
	using Csc.Infrastructure.Validation;
	using Garvanex.Shell.Properties;

	public partial class GenericAdapterConfigView : CscXtraView
	{
		/// <summary>
		/// ViewModelType links this view to its view model, and the two handlers attach and detach
		/// bindings as a view model comes and goes.
		/// </summary>
		public GenericAdapterConfigView()
		{
			InitializeComponent();
			ViewModelType = typeof(GenericAdapterConfigViewModel);
			ViewModelBinding += View_ViewModelBinding;
			ViewModelUnbinding += View_ViewModelUnbinding;
		}

		private void View_ViewModelBinding(object sender, System.EventArgs e)
		{
			var viewModel = ((GenericAdapterConfigViewModel)ViewModel);
			ControlBindings.AddBinding<CscTextEdit, object, GenericAdapterConfigViewModel, string>(
				_host.Edit, x => x.EditValue,
				viewModel, x => x.Host);
			ControlBindings.AddBinding<CscTextEdit, object, GenericAdapterConfigViewModel, int>(
				_port.Edit, x => x.EditValue,
				viewModel, x => x.Port);
			ControlBindings.AddBinding<CscTextEdit, object, GenericAdapterConfigViewModel, string>(
				_username.Edit, x => x.EditValue,
				viewModel, x => x.Username);
			// The password control binds to the PasswordBlock sub-model rather than to the view
			// model: the check box binds to IsPasswordSet and the text box to Password1.
			ControlBindings.AddBinding<CscCheckEdit, object, PasswordBlockProperty, object>(
				_password.CheckEdit, x => x.EditValue,
				viewModel.PasswordBlock, x => x.IsPasswordSet.Value);
			ControlBindings.AddBinding<CscTextEdit, object, PasswordBlockProperty, object>(
				_password.TextEdit, x => x.EditValue,
				viewModel.PasswordBlock, x => x.Password1.Value);
			ControlBindings.AddBinding<CscTextEdit, object, GenericAdapterConfigViewModel, int>(
				_connectionTimeout.Edit, x => x.EditValue,
				viewModel, x => x.ConnectionTimeout);
			ControlBindings.AddBinding<CscTextEdit, object, GenericAdapterConfigViewModel, int>(
				_tempUnlockTime.Edit, x => x.EditValue,
				viewModel, x => x.TempUnlockTime);
			ControlBindings.AddBinding<CscCheckEdit, object, GenericAdapterConfigViewModel, bool>(
				_https.Edit, x => x.EditValue, viewModel, x => x.Secure);
			// Each property name is mapped to its editor's caption, and the password block gets no
			// entry.
			viewModel.FieldNames["Host"] = _host.Caption;
			viewModel.FieldNames["Port"] = _port.Caption;
			viewModel.FieldNames["Username"] = _username.Caption;
			viewModel.FieldNames["ConnectionTimeout"] = _connectionTimeout.Caption;
			viewModel.FieldNames["TempUnlockTime"] = _tempUnlockTime.Caption;
			viewModel.FieldNames["Secure"] = _https.Caption;
			ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = viewModel });
		}

		private void View_ViewModelUnbinding(object sender, System.EventArgs e)
		{
			// Removes the bindings added in View_ViewModelBinding, so a later binding does not
			// stack on top of them.
			ControlBindings.Clear();
		}
	}

	[View(typeof(GenericAdapterConfigView))]
	public class GenericAdapterConfigViewModel : ChangeableViewModel, IAccessControlConfigViewModel
	{
		private int _connectionTimeout;
		private string _host;
		private int _port;
		private bool _secure;
		private int _tempUnlockTime;
		private string _username;

		public GenericAdapterConfigViewModel()
		{
			PasswordBlock = new PasswordBlockProperty();
			RegisterSubModel(() => PasswordBlock);
			AddValidationRule(() => Host, () => this, x => ValidationHelpers.IsValidHostName(x.Host), x => String.Format(Resources.GenericValidation_Field_NotValidHost_ErrorFormat));
			AddValidationRule(() => Port, () => this, x => ValidationHelpers.IsValidPort(x.Port), x => String.Format(Resources.GenericValidation_Field_NotValidPort_ErrorFormat));
			// Unlock time must be between 1 and 3600, so zero fails here, while the next rule lets
			// a connection timeout of 0 pass.
			AddValidationRule(() => TempUnlockTime, () => this, x => ValidationHelpers.IsInRange(x.TempUnlockTime, 1, 3600), x => String.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat));
			AddValidationRule(() => ConnectionTimeout, () => this, x => ValidationHelpers.IsInRange(x.ConnectionTimeout, 0, 60), x => String.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat));
		}

		[TrackChanges]
		public int TempUnlockTime
		{
			get { return _tempUnlockTime; }
			[UsedImplicitly]
			set { SetProperty2(ref _tempUnlockTime, value, nameof(TempUnlockTime)); }
		}

		[TrackChanges]
		public int ConnectionTimeout
		{
			get { return _connectionTimeout; }
			[UsedImplicitly]
			set { SetProperty2(ref _connectionTimeout, value, nameof(ConnectionTimeout)); }
		}

		[TrackChanges]
		public string Host
		{
			get { return _host; }
			[UsedImplicitly]
			set { SetProperty2(ref _host, value, nameof(Host)); }
		}

		[TrackChanges]
		public bool Secure
		{
			get { return _secure; }
			[UsedImplicitly]
			set { SetProperty2(ref _secure, value, nameof(Secure)); }
		}

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public bool IsNew { get; private set; }

		/// <summary>
		/// Change detection for the block runs on gets, and its setter is called only in the
		/// constructor.
		/// </summary>
		[TrackChanges(TrackChangesDetectionOptions.OnGets)]
		public PasswordBlockProperty PasswordBlock { get; private set; }

		[TrackChanges]
		public int Port
		{
			get { return _port; }
			[UsedImplicitly]
			set { SetProperty2(ref _port, value, nameof(Port)); }
		}

		[TrackChanges]
		public string Username
		{
			get { return _username; }
			[UsedImplicitly]
			set { SetProperty2(ref _username, value, nameof(Username)); }
		}

		/// <summary>
		/// For a new resource, Port, ConnectionTimeout and TempUnlockTime are overwritten with 80,
		/// 10 and 10, and Host and Username keep the resource values.
		/// </summary>
		public void ReadConfig(AccessControlConfig resource)
		{
			Host = resource.Host;
			Port = resource.Port;
			Username = resource.User;
			PasswordBlock.Reset(resource.IsPasswordSet);

			var config = ParameterHelper.DecodeAsAccessControlGenericAdapterConfig(resource);
			// The decoded values are unsigned, and values above int.MaxValue wrap to negative in
			// the default unchecked context.
			ConnectionTimeout = (int)config.ConnectionTimeoutSeconds;
			TempUnlockTime = (int)config.TempUnlockSeconds;
			Secure = config.Secure;

			IsNew = resource.IsNew();
			if (IsNew)
			{
				Port = 80;
				ConnectionTimeout = 10;
				TempUnlockTime = 10;
			}

			// Runs after the defaults so that loaded and default values form the baseline and the
			// view starts with no pending changes, then UpdateState is called.
			ResetChanges();
			UpdateState();
		}

		public void SaveConfig(AccessControlConfig resource)
		{
			resource.AccessControlType = AccessControlTypes.GenericAdapter;
			resource.Host = Host;
			resource.Port = Port;
			resource.User = Username;
			// A null or false IsPasswordSet leaves resource.Password as it was.
			if (Equals(PasswordBlock.IsPasswordSet.Value, true))
			{
				resource.Password = (string)PasswordBlock.Password1.Value;
			}
			// Mirrors the decode in ReadConfig, and a negative value would wrap to a large uint.
			ParameterHelper.Encode(new AccessControlGenericAdapterConfig
			{
				ConnectionTimeoutSeconds = (uint)ConnectionTimeout,
				TempUnlockSeconds = (uint)TempUnlockTime,
				Secure = Secure
			}, resource);
		}
	}
}
