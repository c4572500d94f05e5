/*
 * Windows Forms detail view for the write-to-application-log action. The constructor builds the
 * controls, sets the prompt shown when no action type is set, attaches the field menu and field
 * popup to the log message editor and subscribes to ViewModelBinding. When a view model is bound,
 * the action type box and its button bind to the parent ActionViewModel, and the title and message
 * editors bind to the view model itself.
 */
using System;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Utililities;
using Csc.Resources;

namespace Garvanex.Shell.Views.DetailViews.Action
{
	public partial class WriteToApplicationLogActionDetailView : Csc.Views.DetailView
	{
		public WriteToApplicationLogActionDetailView()
		{
			InitializeComponent();

			_actionType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Properties.Resources.ActionDetailView_BindViewModel_NullValuePrompt;

			FieldMenu.CreateAndAttach(_logMessage.Edit, FieldMenu.GetFieldMap(FieldMenuPopupType.FieldMap));

			FieldPopupManager.Create(this, FieldMenu.GetFieldMap(FieldMenuPopupType.FieldMap)).
				Register(_logMessage.MemoEdit);

			ViewModelBinding += OnViewModelBinding;
		}

		private void OnViewModelBinding(object sender, EventArgs e)
		{
			WriteToApplicationLogActionDetailViewModel viewModel = (WriteToApplicationLogActionDetailViewModel) ViewModel;

			// The type is shown through the enum display name formatter, and the editor is
			// read-only, so it changes only through the button's SelectActionTypeCommand.
			ControlBindings.AddBinding(_actionType.CscIconTextEditButton.IconTextEdit, x => x.EditValue, (ActionViewModel) viewModel.ParentViewModel, x => x.ActionType,
			                           x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
			ControlBindings.AddCommandBinding(_actionType.CscIconTextEditButton.SimpleButton, ((ActionViewModel) viewModel.ParentViewModel).SelectActionTypeCommand);

			ControlBindings.AddBinding(_title.TextEdit, x => x.Text, viewModel, x => x.Title);
			ControlBindings.AddBinding(_logMessage.MemoEdit, x => x.Text, viewModel, x => x.LogMessage);

			ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = ViewModel});
		}
	}
}
