/*
 * Edit view for an action's detail fields. The constructor prepares the editors that
 * InitializeComponent creates, and OnViewModelBinding later connects each editor to a view-model
 * property or command. The action type editor and its button bind to the parent ActionViewModel
 * instead of this view's own view model, so ParentViewModel must be an ActionViewModel or the
 * casts throw. Field errors come from a DxPropertyErrorManager that reads the same view model.
 */
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Csc.Data;
using Csc.Data.Localization;
using static Garvanex.Shell.Globals;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Csc.Views;
using CentralServer;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public partial class BolidOrionActionDetailView : DetailView
    {
        public BolidOrionActionDetailView()
        {
            // Must run first, because every editor touched below is created here.
            InitializeComponent();

            _actionType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt =
                Properties.Resources.ActionDetailView_BindViewModel_NullValuePrompt;

            // The code lookup accepts empty text and text not in its list, so typed input gets
            // through instead of being blocked by the editor.
            _code.LookUpEdit.Properties.DefaultUi();
            _code.LookUpEdit.Properties.FormatForLookupEntry();
            _code.LookUpEdit.HandleEmptyText = true;
            _code.LookUpEdit.HandleNotInList = true;

            // The bindings need ViewModel, so they are made in this event handler rather than in
            // the constructor.
            ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, System.EventArgs e)
        {
            var viewModel = (BolidOrionActionDetailViewModel)ViewModel;

            ControlBindings.AddBinding(_actionType.CscIconTextEditButton.IconTextEdit, x => x.EditValue,
                ((ActionViewModel)viewModel.ParentViewModel), x => x.ActionType,
                x => x.FormatWith(Formatters.EnumDisplayNameFormatter));
            ControlBindings.AddCommandBinding(_actionType.CscIconTextEditButton.SimpleButton,
                ((ActionViewModel)viewModel.ParentViewModel).SelectActionTypeCommand);

            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title);

            ControlBindings.BindResourceId(_source.CscIconTextEditButton.IconTextEdit, viewModel, x => x.TargetId);
            ControlBindings.AddCommandBinding(_source.CscIconTextEditButton.SimpleButton, viewModel.ChangeTargetCommand);

            // Codes are listed by their enum display names, and the caption is stored under the
            // Code property name in the view model's FieldNames.
            _code.LookUpEdit.Properties.DataSource = viewModel.Codes.ToLookupEntryList(Formatters.EnumDisplayNameFormatter);
            ControlBindings.AddBinding(_code.LookUpEdit, x => x.EditValue, viewModel, x => x.Code);
            viewModel.FieldNames[nameof(viewModel.Code)] = _code.Caption;

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }
    }
}
