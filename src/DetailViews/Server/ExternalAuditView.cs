/*
 * Runs the settings page for external audit storage, wiring the designer-built controls to an
 * ExternalAuditViewModel only when the base view raises ViewModelBinding. The handler binds the
 * warning label, the connection text, the retention fields and the enable checkbox to view model
 * properties. It hides the schema and retention controls while the database type is the enum's
 * default value, attaches the three database buttons to commands, then registers an error manager
 * and passes control captions to the view model.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views.Common;
using DevExpress.XtraEditors.Controls;
using CentralServer;
using Garvanex.Shell.Views.Common.ExternalDatabases;
using Garvanex.Controls;
using Csc.Views;
using DatabaseType = Garvanex.Shell.Views.Common.ExternalDatabases.DatabaseType;

namespace Garvanex.Shell.Views.DetailViews.Server {
    public partial class ExternalAuditView : DetailView {
        #region Ctor

        public ExternalAuditView() {
            InitializeComponent();
            // Gives the HTML-enabled warning label the 16-pixel image collection, so warning text
            // that embeds images can resolve them.
            _warnining.HtmlImages = UiGlobals.ImageStore16.ImageCollection;
            ViewModelBinding += OnViewModelBinding;
        }
        #endregion
        #region Binding System

        /// <summary>
        /// The cast requires the assigned view model to be an ExternalAuditViewModel; any other
        /// type throws here.
        /// </summary>
        private void OnViewModelBinding(object sender, EventArgs e) {
            //Re-cast  
            var viewModel = (ExternalAuditViewModel)ViewModel;

            ControlBindings.AddOneWayNotifyPropertyChangedBinding(_warnining, x => x.Text, viewModel, x => x.Warning);
            // The negation makes the warning visible only while IsServiceAvailable is false.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(_warnining, x => x.Visible, viewModel, x => x.IsServiceAvailable, x => !x);

            ControlBindings.AddBinding(_connectionString.MemoEdit, x => x.EditValue, viewModel, x => x.DisplayConnectionInfo);

            //Assign the MaxDaysToKeep control.
            ControlBindings.AddBinding(_maxDaysToKeep.TextEdit, x => x.EditValue, viewModel, x => x.MaxDaysToKeep);

            //Assign the MaxRecordsToKeep control.
            ControlBindings.AddBinding(_maxRecordsToKeep.TextEdit, x => x.EditValue, viewModel, x => x.MaxRecordsToKeep);

            //Assign the IsEnabled control.            
            ControlBindings.AddBinding(_isEnabled.CheckEdit, x => x.EditValue, viewModel, x => x.IsEnabled);

            // Hide database actions for the default database type
            ControlBindings.AddActionPropertyBinding(this, viewModel, x => x.DatabaseType,
                (c, p) => {
                    // default(DatabaseType) is the enum's zero value; when the type equals it,
                    // isVisible is false and the five controls below are hidden, while the setup
                    // button and the connection text are left visible.
                    var isVisible = p != default(DatabaseType);
                    _testSchema.Visible = isVisible;
                    _resetSchema.Visible = isVisible;
                    _maxDaysToKeep.Visible = isVisible;
                    _maxRecordsToKeep.Visible = isVisible;
                    _isEnabled.Visible = isVisible;
                }
            );

            //Assign the database commands
            ControlBindings.AddCommandBinding(_setupConnection, viewModel.SetupConnectionCommand, Csc.Infrastructure.Bindings.Commands.BindingOptions.DisableWhenCommandCannotExecute);
            ControlBindings.AddCommandBinding(_testSchema, viewModel.TestDatabaseCommand, Csc.Infrastructure.Bindings.Commands.BindingOptions.DisableWhenCommandCannotExecute);
            ControlBindings.AddCommandBinding(_resetSchema, viewModel.ResetDatabaseCommand, Csc.Infrastructure.Bindings.Commands.BindingOptions.DisableWhenCommandCannotExecute);

            //
            //  Add the error provider
            //
            ControlBindings.Register(new Controls.Helpers.DxPropertyErrorManager(this) { DataSource = ViewModel });

            //Set the captions for the validatable view model             
            viewModel.FieldNames["ConnectionString"] = _connectionString.Caption;
            // The keys match the view model property names, so validation errors name each field
            // by its on-screen caption.
            viewModel.FieldNames["MaxDaysToKeep"] = _maxDaysToKeep.Caption;
            viewModel.FieldNames["MaxRecordsToKeep"] = _maxRecordsToKeep.Caption;
        }
        #endregion
    }
}
