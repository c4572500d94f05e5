/*
 * Fallback page for an action whose type is not chosen yet. It holds a single action type box
 * built in code, binds it to the parent ActionViewModel on ViewModelBinding, and releases it on
 * ViewModelUnbinding.
 */
using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// Page of an action whose type is not chosen yet: it only shows the action type and the
    /// button that picks one.
    /// </summary>
    public class UnknownActionDetailView : CscXtraView
    {
        private readonly CscIconEditBox _actionType;

        public UnknownActionDetailView()
        {
            // Docked to the top so the single box keeps its own height instead of filling the
            // page.
            _actionType = new CscIconEditBox { Name = "_actionType", Caption = "Action type", Dock = DockStyle.Top };
            _actionType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Resources.ActionDetailView_BindViewModel_NullValuePrompt;

            // Layout is suspended while the box is added, so the page lays out once, on
            // ResumeLayout.
            SuspendLayout();
            Controls.Add(_actionType);
            Name = "UnknownActionDetailView";
            ResumeLayout(false);

            ViewModelType = typeof(UnknownActionDetailViewModel);
            ViewModelBinding += UnknownActionDetailView_ViewModelBinding;
            ViewModelUnbinding += UnknownActionDetailView_ViewModelUnbinding;
        }

        private void UnknownActionDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            // Only ParentViewModel is used, read through ActionDetailViewModel; the parent must be
            // an ActionViewModel for both casts below to succeed.
            var viewModel = (ActionDetailViewModel)ViewModel;

            // The action type belongs to the parent ActionViewModel; the button opens its type
            // picker.
            ControlBindings.AddBinding(_actionType.CscIconTextEditButton.IconTextEdit, x => x.EditValue,
                (ActionViewModel)viewModel.ParentViewModel, x => x.ActionType,
                x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            ControlBindings.AddCommandBinding(_actionType.CscIconTextEditButton.SimpleButton,
                ((ActionViewModel)viewModel.ParentViewModel).SelectActionTypeCommand);
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        private void UnknownActionDetailView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Drops the bindings made in the binding handler, so the next view model starts from
            // none.
            ControlBindings.Clear();
        }
    }
}
