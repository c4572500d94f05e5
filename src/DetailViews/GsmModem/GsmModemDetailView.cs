/*
 * Edits one GSM modem's settings. The constructor styles the two lookup editors and fills them
 * from the SmsModes and SmsEncodings enum values, then creates no bindings itself. When
 * ViewModelBinding fires, OnViewModelBinding binds each editor and button to a
 * GsmModemDetailViewModel and hands its COM port sub-model to the nested port view. It then
 * records captions for the validated fields and registers a DxPropertyErrorManager over the view
 * model.
 */
#region

using System;
using System.Linq;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using static CentralServer.GsmModem;
using System.Windows.Forms;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Shell.Helpers;
using Csc.Views;

#endregion

namespace Garvanex.Shell.Views.DetailViews.GsmModem
{
	/// <summary>
	///     Детальная информация об устройстве
	/// </summary>
	public partial class GsmModemDetailView : DetailView
	{
		public GsmModemDetailView()
		{
			InitializeComponent();

			LookupHelpers.DefaultUi( _smsMode.LookUpEdit.Properties );
			LookupHelpers.FormatForLookupEntry( _smsMode.LookUpEdit.Properties );
			LookupHelpers.DefaultUi( _smsEncoding.LookUpEdit.Properties );
			LookupHelpers.FormatForLookupEntry( _smsEncoding.LookUpEdit.Properties );

			// Each lookup lists every value of its enum, with display text from the shared enum
			// display-name formatter.
			_smsMode.LookUpEdit.Properties.DataSource =
				EnumHelpers.GetEnumValues<SmsModes>().ToList().ToLookupEntryList( Globals.Formatters.EnumDisplayNameFormatter );

			_smsEncoding.LookUpEdit.Properties.DataSource =
				EnumHelpers.GetEnumValues<SmsEncodings>().ToList().ToLookupEntryList( Globals.Formatters.EnumDisplayNameFormatter );

			// Binding happens only when this event fires, because the constructor has no view
			// model to bind to yet.
			ViewModelBinding += OnViewModelBinding;
		}

		private void OnViewModelBinding( object sender, EventArgs e )
		{
			// The cast throws InvalidCastException if any other view model type is assigned to
			// this view.
			var viewModel = (GsmModemDetailViewModel)ViewModel;

			ControlBindings.AddBinding( _title.TextEdit, x => x.EditValue, viewModel, m => m.Title );

			ControlBindings.AddBinding( _enabled.Edit, x => x.EditValue, viewModel, m => m.IsEnabled );

			ControlBindings.BindResourceId( _server.CscIconTextEditButton.IconTextEdit, viewModel, m => m.ServerId );
			ControlBindings.AddCommandBinding( _server.CscIconTextEditButton.SimpleButton, viewModel, m => m.SelectServerCommand );

			_comPortConfigView.ViewModel = viewModel.ComPortConfigViewModel;

			ControlBindings.AddBinding( _smsMode.LookUpEdit, x => x.EditValue, viewModel, m => m.SmsMode );

			ControlBindings.AddBinding( _smsEncoding.LookUpEdit, x => x.EditValue, viewModel, m => m.SmsEncoding );

			ControlBindings.AddCommandBinding( _editCommands, viewModel, m => m.EditCommandsCommand );


			// Captions for the two fields that have validation rules, Title and ServerId, keyed by
			// property name.
			viewModel.FieldNames[nameof( GsmModemDetailViewModel.Title )] = _title.Caption;
			viewModel.FieldNames[nameof( GsmModemDetailViewModel.ServerId )] = _server.Caption;

			//Благодаря этому биндинги удаляются при очростке
			ControlBindings.Register( new DxPropertyErrorManager( this ) { DataSource = ViewModel } );
		}
	}
}
