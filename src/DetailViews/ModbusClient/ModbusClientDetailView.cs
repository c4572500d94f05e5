/*
 * Binds the Modbus client detail form to its view model once the view model is attached. The
 * constructor builds the controls and subscribes to ViewModelBinding. The handler then binds each
 * editor to a view model property, wires the server picker button to the select-server command,
 * and copies each field's caption into the view model's FieldNames map. Last, it registers an
 * error manager whose data source is the view model.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Shell.Helpers;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.ModbusClient
{
    public partial class ModbusClientDetailView : DetailView
    {
        #region Constructors

        public ModbusClientDetailView()
        {
            InitializeComponent();
            ViewModelBinding += OnViewModelBinding;
        }

        /// <summary>
        /// This reads ViewModel, so it must run after a view model is assigned. The cast throws if
        /// the view model is of any other type.
        /// </summary>
        private void OnViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (ModbusClientDetailViewModel)ViewModel;

            // OnPropertyChanged pushes each edit into the view model as soon as the editor's value
            // changes, rather than when focus leaves it.
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title,
                null, null, DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddBinding(_enabled.Edit, x => x.EditValue, viewModel, x => x.IsEnabled,
                null, null, DataSourceUpdateMode.OnPropertyChanged);

            // The server text box is set read-only in the designer, so ServerId is changed through
            // the button's command.
            ControlBindings.BindResourceId(_server.CscIconTextEditButton.IconTextEdit, viewModel, x => x.ServerId);

            ControlBindings.AddCommandBinding(_server.CscIconTextEditButton.SimpleButton, viewModel,
                x => x.SelectServerCommand);

            ControlBindings.AddBinding(_host.TextEdit, x => x.EditValue, viewModel, x => x.Host,
                null, null, DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddBinding(_port.TextEdit, x => x.EditValue, viewModel, x => x.Port,
                null, null, DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddBinding(_deviceId.TextEdit, x => x.EditValue, viewModel, x => x.DeviceId,
                null, null, DataSourceUpdateMode.OnPropertyChanged);

            // FieldNames maps property names to the on-screen captions. Keys come from nameof, so
            // renaming a property keeps its key in step. IsEnabled gets no entry.
            viewModel.FieldNames[nameof(ModbusClientDetailViewModel.Title)] = _title.Caption;
            viewModel.FieldNames[nameof(ModbusClientDetailViewModel.ServerId)] = _server.Caption;
            viewModel.FieldNames[nameof(ModbusClientDetailViewModel.Host)] = _host.Caption;
            viewModel.FieldNames[nameof(ModbusClientDetailViewModel.Port)] = _port.Caption;
            viewModel.FieldNames[nameof(ModbusClientDetailViewModel.DeviceId)] = _deviceId.Caption;

            ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = ViewModel
            });
        }
        #endregion
    }
}
