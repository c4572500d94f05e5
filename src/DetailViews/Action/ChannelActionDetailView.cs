/*
 * Connects the channel-action editor's controls to its view model. The layout and handler wiring
 * are the same as the PTZ-tour editor's. This view adds a channel-action picker and a free-text
 * parameter field, and the parameter field is only shown while the view model reports
 * HasParameter.
 */
namespace Garvanex.Shell.Views.DetailViews.Action {
    using Controls.Helpers;
    using Csc.Infrastructure;
    using System;
    using System.Windows.Forms;
    using Helpers;
    using Csc.Infrastructure.Utililities;
    using DevExpress.XtraEditors.Repository;

    public partial class ChannelActionDetailView : Csc.Views.DetailView {
        public ChannelActionDetailView()
        {
            InitializeComponent();
            
            ((RepositoryItemTextEdit)_actionType.CscIconTextEditButton.IconTextEdit.Properties).NullValuePrompt = Properties.Resources.ActionDetailView_BindViewModel_NullValuePrompt;
            
            ViewModelBinding += OnViewModelBinding;
        }

        /// <summary>
        /// Runs on ViewModelBinding and wires every control; it reads ViewModel, so it cannot run
        /// before one is attached.
        /// </summary>
        private void OnViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (ChannelActionDetailViewModel)ViewModel;
            
            // The action type and its select command come from the parent ActionViewModel, not
            // from this view model.
            ControlBindings.AddBinding(_actionType.CscIconTextEditButton.IconTextEdit, x => x.EditValue, ((ActionViewModel)viewModel.ParentViewModel), x => x.ActionType, x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter), dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddCommandBinding(_actionType.CscIconTextEditButton.SimpleButton, ((ActionViewModel)viewModel.ParentViewModel).SelectActionTypeCommand);
            
            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, viewModel, x => x.Title, dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.BindResourceId(_target.CscIconTextEditButton.IconTextEdit, viewModel, x => x.TargetId);
            ControlBindings.AddCommandBinding(_target.CscIconTextEditButton.SimpleButton, viewModel.ChangeTargetCommand);
            
            // A read-only display of the chosen channel action's Title, or empty when
            // ChannelAction is null.
            ControlBindings.AddOneWayBinding(_deviceAction.CscIconTextEditButton.IconTextEdit, x => x.Text, viewModel, x => x.ChannelAction, x => ((CentralServer.TitleIdPair)x)?.Title);
            ControlBindings.AddCommandBinding(_deviceAction.CscIconTextEditButton.SimpleButton, viewModel,x => x.SelectChannelActionCommand);

            // Visibility follows HasParameter one way. Hiding the box does not clear Parameter,
            // which stays two-way bound on the next line.
            ControlBindings.AddOneWayBinding(_parameter, x => x.Visible, viewModel, x => x.HasParameter);
            ControlBindings.AddBinding(_parameter.Edit, x => x.EditValue, viewModel, x => x.Parameter, dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddCommandBinding(_reload, viewModel.ReloadCommand);
            
            // Each entry maps a property name to its on-screen caption, for example "Parameter" to
            // the _parameter caption.
            viewModel.FieldNames[nameof(viewModel.ChannelAction)] = _deviceAction.Caption;
            viewModel.FieldNames[nameof(viewModel.Parameter)] = _parameter.Caption;
            // Registered last, after all bindings and caption entries are in place, with the whole
            // view model as its data source.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }
    }
}
