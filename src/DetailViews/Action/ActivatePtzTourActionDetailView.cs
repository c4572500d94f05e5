/*
 * Connects the PTZ-tour action editor's controls to its view model. The constructor builds the
 * designer layout, sets a prompt for the empty action-type box, and subscribes to
 * ViewModelBinding. The handler binds the action type and its picker to the parent
 * ActionViewModel, and binds title, target, tour and reload to this view's own view model.
 */
namespace Garvanex.Shell.Views.DetailViews.Action {
    using Controls.Helpers;
    using Csc.Infrastructure;
    using System;
    using System.Windows.Forms;
    using Helpers;
    using Csc.Infrastructure.Utililities;
    using DevExpress.XtraEditors.Repository;

	public partial class ActivatePtzTourActionDetailView : Csc.Views.DetailView {
        public ActivatePtzTourActionDetailView()
        {
            // Must run first: _actionType is null until the designer code creates it.
            InitializeComponent();
            
            ((RepositoryItemTextEdit)_actionType.CscIconTextEditButton.IconTextEdit.Properties).NullValuePrompt = Properties.Resources.ActionDetailView_BindViewModel_NullValuePrompt;
            
            // Bindings wait for this event because ViewModel is only read and cast inside the
            // handler.
            ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // A direct cast, so attaching any other view model type throws InvalidCastException
            // here.
            var viewModel = (ActivatePtzTourActionDetailViewModel)ViewModel;
            
            // The action type lives on the parent ActionViewModel. It is shown through the enum
            // display-name formatter, and OnPropertyChanged pushes edits to the source at once.
            ControlBindings.AddBinding(_actionType.CscIconTextEditButton.IconTextEdit, x => x.EditValue, ((ActionViewModel)viewModel.ParentViewModel), x => x.ActionType, x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter), dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddCommandBinding(_actionType.CscIconTextEditButton.SimpleButton, ((ActionViewModel)viewModel.ParentViewModel).SelectActionTypeCommand);
            
            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, viewModel, x => x.Title, dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.BindResourceId(_target.CscIconTextEditButton.IconTextEdit, viewModel, x => x.TargetId);
            ControlBindings.AddCommandBinding(_target.CscIconTextEditButton.SimpleButton, viewModel.ChangeTargetCommand);

            // One way only, because the box is read-only. A null PtzTour shows null through the ?.
            // operator.
            ControlBindings.AddOneWayBinding(_ptzTour.CscIconTextEditButton.IconTextEdit, x => x.Text, viewModel, x => x.PtzTour, x => ((CentralServer.TitleIdPair)x)?.Title);
            ControlBindings.AddCommandBinding(_ptzTour.CscIconTextEditButton.SimpleButton, viewModel,x => x.SelectPtzTourCommand);
            ControlBindings.AddCommandBinding(_reload, viewModel.ReloadCommand);
            
            // Maps the property name "PtzTour" to the caption the user sees on screen.
            viewModel.FieldNames[nameof(viewModel.PtzTour)] = _ptzTour.Caption;            

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }
    }
}
