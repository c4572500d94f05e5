/*
 * Binds a server detail form's editors to a ServerDetailViewModel once the base view raises
 * ViewModelBinding. The handler wires title, synchronization mode, key and role check boxes, then
 * links the two link buttons to view-model commands. Role controls appear only when the Failover
 * feature is enabled.
 */
using System;
using Garvanex.Controls;
using Garvanex.Controls.Editors;
using Csc.Data;
using Csc.Resources;
using Csc.Views;
using DevExpress.Utils;

namespace Garvanex.Shell.Views.DetailViews.Server
{
	public partial class ServerDetailView : DetailView
	{
		public ServerDetailView()
		{
			InitializeComponent();
			ViewModelBinding += ServerDetailView_ViewModelBinding;
		}

		private void ServerDetailView_ViewModelBinding(object sender, EventArgs e)
		{
			// The cast throws if the bound view model is of another type.
			var viewModel = (ServerDetailViewModel)ViewModel;

			ControlBindings.Register(new Controls.Helpers.DxPropertyErrorManager(this) { DataSource = ViewModel });
			ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title);

			Garvanex.Controls.Helpers.LookupHelpers.BindLookupEditSource(_synchronizationMode.LookUpEdit.Properties, Globals.Lookups.ServerSynchronizationModes);
			ControlBindings.AddBinding(_synchronizationMode.LookUpEdit, x => x.EditValue, viewModel, x => x.SyncMode);
			// Mode can be chosen only while the server is new.
			ControlBindings.AddBinding(_synchronizationMode, x => x.Enabled, viewModel, x => x.IsNew);

			ControlBindings.AddBinding(_key.TextEdit, x => x.EditValue, viewModel, x => x.Key);
			// Key is shown but never editable, despite its binding being two-way.
			_key.Enabled = false;

			ControlBindings.AddBinding(_failover.CheckEdit, x => x.Checked, viewModel, x => x.IsFailoverNode);
			// Failover can be toggled only on a non-central server.
			ControlBindings.AddOneWayBinding(_failover.CheckEdit, x => x.Enabled, viewModel, x => x.IsCentralServer, x => !x);
			ControlBindings.AddBinding(_mirroring.CheckEdit, x => x.Checked, viewModel, x => x.IsMirroring);

			if (Globals.Features.Contains(Feature.Failover))
			{
				_roles.Show();
				_line1.Show();
				// Opposite visibility bindings show exactly one box: with IsMirroring true only
				// mirroring appears.
				ControlBindings.AddOneWayBinding(_failover, x => x.Visible, viewModel, x => x.IsMirroring, x => !x);
				ControlBindings.AddOneWayBinding(_mirroring, x => x.Visible, viewModel, x => x.IsMirroring);
			}
			else
			{
				_roles.Hide();
				_line1.Hide();
				_failover.Hide();
				_mirroring.Hide();
			}

			ControlBindings.AddCommandBinding(_showVcaLicense, viewModel, x => x.ShowOpenVcaLicenseCommand);
			ControlBindings.AddCommandBinding(_openVezhaPluginConfiguration, viewModel, x => x.OpenVezhaPluginConfigurationCommand);
		}

	}
}
