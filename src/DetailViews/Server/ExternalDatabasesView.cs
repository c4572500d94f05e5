/*
 * Shows and changes the server's history database link: after an ExternalDatabasesViewModel is
 * bound, the read-only icon box displays the selected id, and the box's button runs the view
 * model's change command.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Csc.Data;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Garvanex.Controls;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.Server {
    public partial class ExternalDatabasesView : DetailView {
        #region Ctor

        public ExternalDatabasesView() {
            InitializeComponent();
            ViewModelBinding += OnViewModelBinding;
        }
        #endregion
        #region Binding System

        private void OnViewModelBinding(object sender, EventArgs e) {
            //Re-cast  
            var viewModel = (ExternalDatabasesViewModel)ViewModel;

            // An id of 0 shows the None text; any other id is formatted as a history database
            // object reference.
            ControlBindings.AddOneWayBinding(_vaHistoryDatabaseId.CscIconTextEditButton.IconTextEdit, x => x.EditValue, viewModel, x => x.VAHistoryDatabaseId, x => x != 0 ? x.FormatWith(Globals.Formatters.CsObjectFormatter, CSObjectTypes.VAHistoryDatabase.ToString()) : Resources.None);
            // The icon follows the same rule: the history database image for a nonzero id, no
            // image for 0.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(_vaHistoryDatabaseId.CscIconTextEditButton.IconTextEdit, x => x.Image, viewModel, x => x.VAHistoryDatabaseId, x => x != 0 ? ImageHelper.GetImage16(CSObjectTypes.VAHistoryDatabase.GetImageType()) : null);            

            // The button is disabled whenever the command reports that it cannot run.
            ControlBindings.AddCommandBinding(_vaHistoryDatabaseId.CscIconTextEditButton.SimpleButton, viewModel.ChangeVaHistoryDatabaseIdCommand, Csc.Infrastructure.Bindings.Commands.BindingOptions.DisableWhenCommandCannotExecute);

            //
            //  Add the error provider
            //
            ControlBindings.Register(new DxPropertyErrorManager(this) {
                DataSource = ViewModel
            });

            //Set the captions for the validatable view model             
            viewModel.FieldNames["VAHistoryDatabaseId"] = _vaHistoryDatabaseId.Caption;
        }
        #endregion
    }
}
