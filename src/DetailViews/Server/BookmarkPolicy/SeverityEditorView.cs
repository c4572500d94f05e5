/*
 * Edits the colour of one bookmark severity entry on a server's bookmark policy page. When a
 * SeverityEditorViewModel is bound, the view wires its controls to the model. A read-only title
 * shows the severity's display name, the colour editor is bound both ways and tracked for changes,
 * and the apply and cancel buttons run the model's commands. The whole view is visible only while
 * the model holds an item. While bound, validation stops the user leaving the view with unsaved
 * colour changes unless the cancel button has focus, and unbinding clears every registered
 * binding.
 */
using CentralServer;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Resources = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.DetailViews.Server.BookmarkPolicy
{
    // ReSharper disable once UnusedMember.Global
    public partial class SeverityEditorView : CscXtraView
    {
        private IContainer components;
        private Controls.Layouts.CscFlowLayoutPanel _leftActionLayout;
        private Controls.Controls.CscLabel _caption;
        private Controls.UserControls.CscLine cscLine1;
        private Controls.Controls.CscScrollableControl _scrollable;
        private Controls.Layouts.CscTableLayoutPanel _innerTableLayout;
        private Controls.Layouts.CscFlowLayoutPanel _commandFlowLayout;
        private Controls.Controls.CscSimpleButton _apply;
        private Controls.Controls.CscSimpleButton _cancel;
        private Controls.UserControls.CscLine _botomLine;
        private Controls.UserControls.CscTextBox _title;
        private Controls.UserControls.CscWrapper _colorWrapper;
        private Controls.Controls.CscSolidColorEdit _color;

        public SeverityEditorView()
        {
            InitializeComponent();

            Validating += IndicatorStateEditorView_Validating;
            ViewModelBinding += IndicatorStateEditorView_ViewModelBinding;
            ViewModelUnbinding += IndicatorStateEditorView_ViewModelUnbinding;
        }

        /// <summary>
        /// Runs when focus tries to leave the view, and setting e.Cancel keeps it here. The early
        /// returns mean an unbound view never shows the warning, and neither does a view whose form
        /// has its cancel button focused.
        /// </summary>
        private void IndicatorStateEditorView_Validating(object sender, CancelEventArgs e)
        {
            if (!IsBound)
                return;

            if (Csc.Infrastructure.Bindings.Helpers.IsCancelButtonFocused(FindForm()))
                return;

            // IsChanged is read only after DetectChanges has run on the model, so the check
            // reflects the model's current tracked state.
            var viewModel = (SeverityEditorViewModel)ViewModel;
            viewModel.DetectChanges();

            if (!viewModel.IsChanged)
                return;

            // Warns that the edit is not saved, then cancels validation so focus stays on the
            // editor until the user applies or cancels.
            DialogUtils.ShowWarning(
                Resources.BookmarkSeverityEditorView_NotSaved_Header,
                Resources.BookmarkSeverityEditorView_NotSaved_Text,
                Resources.Dialog_Caption_Warning);

            e.Cancel = true;
        }

        /// <summary>
        /// Registers the error managers with the model as data source, then adds the control
        /// bindings. The title is one-way and formats Severity through the enum display-name
        /// formatter, while the colour editor is two-way and also reports changes through
        /// BindIsChanged.
        /// </summary>
        private void IndicatorStateEditorView_ViewModelBinding(object sender, EventArgs e)
        {
            ControlBindings.Register(new Controls.Helpers.DxPropertyErrorManager(this)
            {
                DataSource = ViewModel,
            });
            var viewModel = (SeverityEditorViewModel)ViewModel;

            ControlBindings.AddOneWayBinding<CscTextEdit, object, SeverityEditorViewModel, Severity?>(
                _title.TextEdit,
                x => x.EditValue,
                viewModel,
                x => x.Severity,
                x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));

            ControlBindings.AddBinding<Controls.Controls.CscSolidColorEdit, object, SeverityEditorViewModel, System.Drawing.Color?>(
                _color,
                c => c.EditValue,
                viewModel,
                m => m.Color);
            ControlBindings.BindIsChanged(_color, viewModel, m => m.Color);

            ControlBindings.AddActionBinding<CscSimpleButton, SeverityEditorViewModel, bool>(
                _apply,
                viewModel,
                m => m.IsNew,
                (c, m) =>
                {
                    // The caption follows the model's IsNew. Example: a table item with IsNew true
                    // shows the add text, and any other item shows the non-new text.
                    c.Text = m.IsNew ? Resources.EditorView_AddButtonText_IsNew : Resources.EditorView_AddButtonText_IsNotNew;
                });

            ControlBindings.Register(new Controls.Helpers.ValidationErrorUiInformer(this) { DataSource = ViewModel, });

            ControlBindings.AddCommandBinding(_apply, viewModel.ApplyCommand);
            ControlBindings.AddCommandBinding(_cancel, viewModel.CancelCommand);

            // Hides the whole view while HasItem is false. That is the state right after the model
            // is built, because its constructor assigns a null TableItem.
            ControlBindings.AddOneWayBinding<SeverityEditorView, bool, SeverityEditorViewModel, bool>(
                this,
                x => x.Visible,
                viewModel,
                m => m.HasItem,
                null);
        }

        /// <summary>
        /// Clear drops every binding registered in the binding handler, so a later bind starts from
        /// an empty set.
        /// </summary>
        private void IndicatorStateEditorView_ViewModelUnbinding(object sender, EventArgs e)
        {
            ControlBindings.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
