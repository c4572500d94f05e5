/*
 * Edits the central server's cloud connection settings: whether UPnP is used and which public VMS
 * port is published. The view binds the checkbox and the port box two-way to the view model. It
 * disables the table while loading and disables the port box while UPnP is on. The view model
 * loads the Connection object and keeps its cloud flags in a tracked field that is rebuilt from
 * the two inputs on each update. Save writes the port and flags back into an update request.
 */
namespace Garvanex.Shell.Views.MainView.CloudConnector
{
	using Garvanex.Controls.Helpers;
	using Csc.Data;
	using Csc.Infrastructure.Bindings;
	using Csc.Infrastructure.Extensions;
	using System;
	using System.Linq;
	using System.Windows.Forms;
	using Garvanex.Controls.UserControls;

	public partial class
	ConnectionSettingsPageView : Garvanex.Controls.Controls.CscXtraView
	{
		public
		ConnectionSettingsPageView()
		{
			this.InitializeComponent();
			this.ViewModelType = typeof(ConnectionSettingsPageViewModel);
		}

		protected override void
		BindViewModel()
		{
			var viewModel = (ConnectionSettingsPageViewModel)this.ViewModel;

			// The whole table stays disabled while IsLoading is true, which also holds after a
			// failed load.
			this.ControlBindings.AddOneWayBinding(
				this._table, x => x.Enabled,
				viewModel, x => x.IsLoading,
				x => !x);

			this.ControlBindings.AddBinding(
				this._upnp.CheckEdit, x => x.EditValue,
				viewModel, x => x.UseUpnp,
				null, null,
				DataSourceUpdateMode.OnPropertyChanged, false);

			this.ControlBindings.AddBinding(
				this._publicVmsPort.TextEdit, x => x.EditValue,
				viewModel, x => x.PublicVmsPort,
				null, null,
				DataSourceUpdateMode.OnPropertyChanged, false);

			// While UPnP is checked the port box is disabled, matching OnUpdating, which then
			// clears manual forwarding.
			this.ControlBindings.AddOneWayBinding(
				this._publicVmsPort, x => x.Enabled,
				viewModel, x => x.UseUpnp,
				x => !x);

			this.ControlBindings.Register(
				new DxPropertyErrorManager(this)
				{
					DataSource = viewModel
				});

			viewModel.FieldNames[nameof(viewModel.UseUpnp)] = this._upnp.Caption;
			viewModel.FieldNames[nameof(viewModel.PublicVmsPort)] = this._publicVmsPort.Caption;
		}

		protected override void
		UnbindViewModel()
		{
			this.ControlBindings.Clear();
		}
	}

	[View(typeof(ConnectionSettingsPageView))]
	public class
	ConnectionSettingsPageViewModel : Csc.Infrastructure.Bindings.PageViewModel
	{
		private CentralServer.Connection _connection;
		/// <summary>
		/// Tracked so that a change to the flags counts as an edit. It starts from the loaded
		/// CloudFlags, and OnUpdating changes only the UPnP and manual forwarding flags through
		/// SetFlag.
		/// </summary>
		[TrackChanges]
		private CentralServer.Connection.CloudConfigurationFlags _flags;

		private int _publicVmsPort;
		private bool _useUpnp;

		public
		ConnectionSettingsPageViewModel(
			CloudConnectorViewModel parent)
		{
			this.Parent = parent;

			// PublicVmsPort must pass IsValidPort; otherwise the field shows the out-of-range
			// message.
			this.AddValidationRule(() => this.PublicVmsPort, () => this,
				x => Csc.Infrastructure.Validation.ValidationHelpers.IsValidPort(x.PublicVmsPort),
				x => string.Format(Garvanex.Shell.Properties.Resources.GenericValidation_FieldOutOfRange_ErrorFormat));

			Updating += this.OnUpdating;
		}

		[NotifyPropertyChanged(false)]
		[TrackChanges]
		public bool UseUpnp
		{
			get
			{
				return this._useUpnp;
			}
			set
			{
				this.SetField2(ref this._useUpnp, value);
			}
		}

		[NotifyPropertyChanged(false)]
		[TrackChanges]
		public int PublicVmsPort
		{
			get
			{
				return this._publicVmsPort;
			}
			set
			{
				this.SetField2(ref this._publicVmsPort, value);
			}
		}

		public CloudConnectorViewModel Parent
		{
			get;
		}

		[NotifyPropertyChanged(false)]
		public bool IsLoading
		{
			get;
			private set;
		}

		public override async void
		Load()
		{
			this.IsLoading = true;
			this.Update();

			var request = new CentralServer.ObjectRequestEx();

			request.Resources.Add(new CentralServer.Server()
			{
				Id = CentralServer.BuiltInResources.CenralServerId
			});

			request.DatabaseType = CentralServer.DatabaseType.Main;

			request.ObjectTypes.Add(
				CentralServer.CSObjectTypes.Connection);

			try
			{
				var response = await Globals.CurrentSession.DataManager.GetObjectsAsync(request);

				// Single throws unless exactly one Connection comes back, and that, like any
				// request failure, ends in the catch below.
				this._connection = response.GetCsObjects<CentralServer.Connection>()
					.Single();

				this._flags = this._connection.CloudFlags;
				this.UseUpnp =
					this._connection.CloudFlags.HasFlag(CentralServer.Connection.CloudConfigurationFlags.EnableUpnp);
				this.PublicVmsPort = this._connection.VmsPortPublic;
			}
			catch (Exception)
			{
				// Nothing was loaded to edit, so the page stays disabled.
				return;
			}

			// Reached only after a successful load, so a false IsLoading marks the page as
			// editable.
			this.IsLoading = false;

			this.ResetChanges();
			this.Update();
		}

		public void
		Save(Garvanex.Shell.Views.DetailViews.UpdateRequest request)
		{
			// Without a loaded connection there is nothing to write, so the request is left
			// unchanged.
			if (this._connection == null)
				return;

			this._connection.VmsPortPublic = this.PublicVmsPort;
			this._connection.CloudFlags = this._flags;

			request.UpdateRequestObjects.Add(
				this._connection.ToUpdateRequestObject());
		}

		private void
		OnUpdating(
			object sender,
			EventArgs e)
		{
			// The UPnP flag follows the checkbox. Manual forwarding is set only when UPnP is off
			// and the port is non-zero: UseUpnp false with port 8080 sets it, while UseUpnp true
			// or port 0 clears it.
			this._flags = this._flags.SetFlag(CentralServer.Connection.CloudConfigurationFlags.EnableUpnp, this.UseUpnp);
			this._flags = this._flags.SetFlag(CentralServer.Connection.CloudConfigurationFlags.EnableManualPortForwarding,
				!this.UseUpnp &&
				this.PublicVmsPort != 0);
		}
	}
}
