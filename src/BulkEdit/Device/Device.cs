/*
 * Backs the detail page of the device bulk edit. DeviceDetailViewModel reads the model and server
 * ids from its parent's BulkData on Load and lets the user pick new ones through selection
 * dialogs. On Save it copies the changed ids into the parent's SaveBulkData. Device is the
 * matching WinForms page: when its view model is bound, it wires the title, model and server boxes
 * to the view model's properties and the two buttons to its commands.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Resources;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using Csc.Views;
using Utils = Garvanex.Shell.Views.Common.Utils;

namespace Garvanex.Shell.Views.BulkEdit.Device
{
	[View(typeof(Device))]
	public class DeviceDetailViewModel : PageViewModel
	{
		private readonly DeviceViewModel _parent;

		public DeviceDetailViewModel(DeviceViewModel parent)
		{
			_parent = parent;
			SelectServerCommand = new HardCommand(ExecuteSelectServerCommand, CanExecuteSelectServerCommand);
			SelectDeviceModelCommand = new HardCommand(ExecuteSelectDeviceModelCommand, CanExecuteSelectDeviceModelCommand);
		}

		#region Properties
		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public int? ModelId { get; private set; }

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public int? ServerId { get; private set; }

		[TrackChanges]
		public string Title { get; private set; }

		public ICommand SelectDeviceModelCommand { get; private set; }

		public ICommand SelectServerCommand { get; private set; }

		#endregion

		#region Override Methods

		public override void Load()
		{
			var bulkData = _parent.BulkData;
			// Title is cleared on every load, so the read-only title box falls back to its
			// "Unknown" null text.
			Title = null;
			ModelId = bulkData.ModelId;
			// The server id comes from the bulk data's ParentId, and Save writes it back to that
			// same field.
			ServerId = bulkData.ParentId;
			ResetChanges();
			this.NotifyProperties(true);
			Update();
		}

		public override void Save()
		{
			// A value is written only if it changed and is not null; otherwise SaveBulkData keeps
			// whatever the parent already put there.
			if (IsPropertyChanged(nameof(ServerId)))
			{
				if (ServerId != null)
				{
					_parent.SaveBulkData.ParentId = ServerId.Value;
				}
			}
			if (IsPropertyChanged(nameof(ModelId)))
			{
				if (ModelId != null)
				{
					_parent.SaveBulkData.ModelId = ModelId.Value;
				}
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Enabling follows the bulk data, so when CanChangeModel is false the model button's
		/// command can't run.
		/// </summary>
		private bool CanExecuteSelectDeviceModelCommand()
		{
			return _parent.BulkData.CanChangeModel;
		}

		private bool CanExecuteSelectServerCommand()
		{
			return _parent.BulkData.CanChangeParentId;
		}

		private void ExecuteSelectDeviceModelCommand()
		{
			var bulkData = _parent.BulkData;
			// With no model chosen, the dialog starts from id 0. The filter offers only
			// non-encoder models whose ChannelCount equals the bulk data's, so a 4-channel
			// selection lists only 4-channel models.
			var model = new DeviceModelWrapper(ModelId.GetValueOrDefault());
			if (Utils.SelectDeviceModel(
				x => !x.Capabilities.HasAnyFlag(CentralServer.DeviceModelCapabilities.Encoder) &&
					 x.ChannelCount == bulkData.ChannelCount
				, ref model, true))
			{
				ModelId = model.Id;
				Update();
			}
		}

		private void ExecuteSelectServerCommand()
		{
			// The server picker starts from the current ServerId, or 0 if there is none, and only
			// a confirmed choice replaces it.
			CentralServer.IResource tpe = new CentralServer.Resource { Id = ServerId.GetValueOrDefault() };
			if (Utils.SelectServerForDevice(ref tpe, true, true))
			{
				ServerId = tpe.Id;
				Update();
			}
		}

		#endregion
	}

	public partial class Device : DetailPageView
	{
		#region Constructors

		public Device()
		{
			InitializeComponent();
			
			ViewModelType = typeof(DeviceDetailViewModel);
			ViewModelBinding += DeviceDetailView_ViewModelBinding;
		}

		private void DeviceDetailView_ViewModelBinding(object sender, EventArgs e)
		{
			var viewModel = (DeviceDetailViewModel)ViewModel;

			// The title is never editable on this page; it only shows the bound value.
			_title.TextEdit.ReadOnly = true;
			_title.TextEdit.Enabled = false;

			// Title
			ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title, updateMode: DataSourceUpdateMode.OnPropertyChanged);
			ControlBindings.BindIsChanged(_title.TextEdit, viewModel, x => x.Title);

			// Model
			ControlBindings.BindDeviceModelId(_model.CscIconTextEditButton.IconTextEdit, viewModel, x => x.ModelId);
			ControlBindings.BindIsChanged(_model.CscIconTextEditButton.IconTextEdit, viewModel, x => x.ModelId);
			ControlBindings.AddCommandBinding(_model.CscIconTextEditButton.SimpleButton, viewModel.SelectDeviceModelCommand);

			// Server
			ControlBindings.BindResourceId(_server.CscIconTextEditButton.IconTextEdit, viewModel, x => x.ServerId);
			ControlBindings.BindIsChanged(_server.CscIconTextEditButton.IconTextEdit, viewModel, x => x.ServerId);
			ControlBindings.AddCommandBinding(_server.CscIconTextEditButton.SimpleButton, viewModel.SelectServerCommand);

			// DXErrorProvider Manager
			ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });

			// The server row is hidden unless the ServerDevices feature is enabled, but its
			// bindings are still set up.
			_server.Visible = Globals.Features.Contains(Feature.ServerDevices);
		}
		#endregion
	}
}
