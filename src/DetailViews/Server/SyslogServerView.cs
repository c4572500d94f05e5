/*
 * Edits a syslog target: a config mode, plus host, port, protocol and format. The constructor
 * gives all three lookups the same setup. When a view model is bound, the lookups are filled with
 * display-named values, and each editor is two-way bound to its property. Host, port, protocol and
 * format are shown only in external-IP mode. An error manager is registered over the view model,
 * and each editor's caption is recorded under its property name so messages can name the field.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Csc.Infrastructure.Extensions;
using Csc.Views;
using static CentralServer.Server;

namespace Garvanex.Shell.Views.DetailViews.Server
{
	public partial class SyslogServerView : DetailView
	{
		public SyslogServerView()
		{
			InitializeComponent();
			// The three lookups get identical setup; a new lookup needs these same four steps to
			// behave like the others.
			LookupHelpers.DefaultUi(_configMode.LookUpEdit.Properties);
			LookupHelpers.FormatForLookupEntry(_configMode.LookUpEdit.Properties);
			_configMode.LookUpEdit.HandleEmptyText = true;
			_configMode.LookUpEdit.HandleNotInList = true;
			
			LookupHelpers.DefaultUi(_protocol.LookUpEdit.Properties);
			LookupHelpers.FormatForLookupEntry(_protocol.LookUpEdit.Properties);
			_protocol.LookUpEdit.HandleEmptyText = true;
			_protocol.LookUpEdit.HandleNotInList = true;

			LookupHelpers.DefaultUi(_format.LookUpEdit.Properties);
			LookupHelpers.FormatForLookupEntry(_format.LookUpEdit.Properties);
			_format.LookUpEdit.HandleEmptyText = true;
			_format.LookUpEdit.HandleNotInList = true;

			ViewModelBinding += NtpServerView_ViewModelBinding;

		}

		private void NtpServerView_ViewModelBinding(object sender, System.EventArgs e)
		{
			var viewModel = (SyslogServerViewModel)ViewModel;

			// Config modes come from the view model's own list, so it decides which modes are
			// offered. Protocol and format list every value of their enum, whatever the view model
			// allows.
			_configMode.LookUpEdit.Properties.DataSource = viewModel.ConfigModes.ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);
			_protocol.LookUpEdit.Properties.DataSource = ((SyslogServer.ProtocolType[])System.Enum.GetValues(typeof(SyslogServer.ProtocolType))).ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);
			_format.LookUpEdit.Properties.DataSource = ((SyslogServer.FormatType[])System.Enum.GetValues(typeof(SyslogServer.FormatType))).ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);

			// Each editor is two-way bound to the view model property of the same meaning, so
			// edits in either place show up in the other.
			ControlBindings.AddBinding(_configMode.Edit, x => x.EditValue, viewModel, x => x.ConfigMode);
			ControlBindings.AddBinding(_host.Edit, x => x.EditValue, viewModel, x => x.Host);
			ControlBindings.AddBinding(_port.Edit, x => x.EditValue, viewModel, x => x.Port);
			ControlBindings.AddBinding(_protocol.Edit, x => x.EditValue, viewModel, x => x.Protocol);
			ControlBindings.AddBinding(_format.Edit, x => x.EditValue, viewModel, x => x.Format);

			// Visibility follows ConfigMode alone: for example, any other mode, or a null value,
			// makes the pattern test false and hides all four editors, while their bound values
			// stay in the view model.
			ControlBindings.AddOneWayBinding(_host, x => x.Visible, viewModel, x => x.ConfigMode, x => x is ConfigMode.ExternalIP);
			ControlBindings.AddOneWayBinding(_port, x => x.Visible, viewModel, x => x.ConfigMode, x => x is ConfigMode.ExternalIP);
			ControlBindings.AddOneWayBinding(_protocol, x => x.Visible, viewModel, x => x.ConfigMode, x => x is ConfigMode.ExternalIP);
			ControlBindings.AddOneWayBinding(_format, x => x.Visible, viewModel, x => x.ConfigMode, x => x is ConfigMode.ExternalIP);

			// Registered after the bindings so the error manager works over the fully bound view.
			ControlBindings.Register(new Controls.Helpers.DxPropertyErrorManager(this) { DataSource = ViewModel });

			// Captions are written by indexer, so rebinding overwrites entries: for example, the
			// key "Port" then maps to the port editor's current caption.
			viewModel.FieldNames[nameof(viewModel.ConfigMode)] = _configMode.Caption;
			viewModel.FieldNames[nameof(viewModel.Host)] = _host.Caption;
			viewModel.FieldNames[nameof(viewModel.Port)] = _port.Caption;
			viewModel.FieldNames[nameof(viewModel.Protocol)] = _protocol.Caption;
			viewModel.FieldNames[nameof(viewModel.Format)] = _format.Caption;
		}
	}
}
