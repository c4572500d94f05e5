/*
 * Edits a custom command's text, answer timeout, pause and critical flag. InitializeComponent
 * builds the controls. Once a view model is attached, BindViewModel wires each editor two-way to a
 * CustomCommandEditorViewModel property, ties the Apply and Cancel buttons to its commands and
 * gives it field captions for validation messages. UnbindViewModel clears those bindings. The
 * Validating handler keeps the user in the editor while unsaved changes exist, unless no view
 * model is bound or the Cancel button has focus.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.Shapes;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.GsmModem.CustomCommands.Editors
{
    public class CustomCommandEditorView : CscXtraView
    {
        #region Fields

        private System.ComponentModel.IContainer components;
        private CscFlowLayoutPanel _leftActionLayout;
        private CscLabel _caption;
        private CscScrollableControl _scrollable;
        private CscTableLayoutPanel _innerTableLayout;
        private CscFlowLayoutPanel _commandFlowLayout;
        private CscSimpleButton _apply;
        private CscSimpleButton _cancel;
        private CscLine _botomLine;
        private CscLine cscLine1;
        private CscTextBox _timeout;
        private CscTextBox _text;
        private CscTextBox _pause;
        private CscCheckBox _isCritical;
        #endregion Fields

        #region Constructors

        public CustomCommandEditorView()
        {
            InitializeComponent();
            // The handler is attached after the controls exist, so it runs whenever WinForms
            // validates this view as focus leaves it.
            this.Validating += OnValidating;
        }

        /// <summary>
        /// The checks run in order, and only the last one can block. An unbound view, a focused
        /// Cancel button or an unchanged view model each lets focus leave.
        /// </summary>
        private void OnValidating(object sender, CancelEventArgs e)
        {
            // IsBound is make sure what ViewModel is set
            if (!IsBound)
            {
                return;
            }
            // Ignore validation if "Cancel" was called
            if (Csc.Infrastructure.Bindings.Helpers.IsCancelButtonFocused(FindForm()))
            {
                return;
            }
            // We skip validation if there are no changes - exit quietly
            ChangeableViewModel viewModel = (ChangeableViewModel)ViewModel;
            // DetectChanges runs before IsChanged is read so the flag reflects the current values.
            // Without it, recent edits might not count and the user could leave with unsaved data.
            viewModel.DetectChanges();
            if (!viewModel.IsChanged)
            {
                return;
            }
            // If there are changes - show a warning and cancel leaving the editor
            DialogUtils.ShowWarning(
                Properties.Resources.EditorView_Validating_Object_is_not_saved,
                Properties.Resources.EditorView_Validating_You_need_to_complete_the_editing,
                Properties.Resources.Dialog_Caption_Warning);
            // Cancelling the Validating event keeps focus inside this view after the warning is
            // shown.
            e.Cancel = true;
        }

        #endregion Constructors

        #region Bindings

        protected override void BindViewModel()
        {
            // The attached view model must be a CustomCommandEditorViewModel, or this cast throws.
            var viewModel = (CustomCommandEditorViewModel)ViewModel;
            // Register error manager in order to pass local property errors to controls
            this.ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this) { DataSource = viewModel });
            // Bind interface to viewModel
            ControlBindings.AddBinding(_text.Edit, x => x.EditValue, viewModel, x => x.CommandText, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            // Each value binding is paired with a BindIsChanged call for the same view model
            // property.
            ControlBindings
               .BindIsChanged(_text.Edit, viewModel, x => x.CommandText);
            ControlBindings.AddBinding(_timeout.Edit, x => x.EditValue, viewModel, x => x.AnswerTimeoutMs, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings
               .BindIsChanged(_timeout.Edit, viewModel, x => x.AnswerTimeoutMs);
            ControlBindings.AddBinding(_pause.Edit, x => x.EditValue, viewModel, x => x.PauseMs, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings
               .BindIsChanged(_pause.Edit, viewModel, x => x.PauseMs);
            ControlBindings.AddBinding(_isCritical.Edit, x => x.EditValue, viewModel, x => x.IsCritical, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings
               .BindIsChanged(_isCritical.Edit, viewModel, x => x.IsCritical);
            // Bind action buttons
            ControlBindings.AddActionBinding(
                _apply,
                viewModel,
                x => x.IsNew,
                (c, f) => c.Text = f.IsNew ? Properties.Resources.DirectoryEditorView_AddButtonText_IsNew : Properties.Resources.DirectoryEditorView_AddButtonText_IsNotNew);
            // Apply is enabled only while the view model reports changes, because its command's
            // CanExecute returns IsChanged.
            ControlBindings.AddCommandBinding(_apply, viewModel.ApplyCommand);
            ControlBindings.AddCommandBinding(_cancel, viewModel.CancelCommand);
            // Register error manager in order to pass local property errors to controls
            this.ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this) { DataSource = ViewModel });
            // Provide field names in order to support validation events to this ViewModel
            viewModel.FieldNames["CommandText"] = _text.Caption;
            viewModel.FieldNames["AnswerTimeoutMs"] = _timeout.Caption;
            viewModel.FieldNames["PauseMs"] = _pause.Caption;
        }

        protected override void UnbindViewModel()
        {
            // Removes everything registered in BindViewModel so the view can later be bound to
            // another view model.
            ControlBindings.Clear();
        }

        #endregion Bindings

        #region Private methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomCommandEditorView));
            this._scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            this._innerTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._isCritical = new Garvanex.Controls.UserControls.CscCheckBox();
            this._pause = new Garvanex.Controls.UserControls.CscTextBox();
            this._text = new Garvanex.Controls.UserControls.CscTextBox();
            this._timeout = new Garvanex.Controls.UserControls.CscTextBox();
            this._botomLine = new Garvanex.Controls.UserControls.CscLine();
            this._commandFlowLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._cancel = new Garvanex.Controls.Controls.CscSimpleButton();
            this._apply = new Garvanex.Controls.Controls.CscSimpleButton();
            this.cscLine1 = new Garvanex.Controls.UserControls.CscLine();
            this._leftActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._caption = new Garvanex.Controls.Controls.CscLabel();
            this._scrollable.Panel.SuspendLayout();
            this._scrollable.SuspendLayout();
            this._innerTableLayout.SuspendLayout();
            this._isCritical.CheckEditProperties.BeginInit();
            this._pause.TextEditProperties.BeginInit();
            this._text.TextEditProperties.BeginInit();
            this._timeout.TextEditProperties.BeginInit();
            this._commandFlowLayout.SuspendLayout();
            this._leftActionLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // _scrollable
            // 
            this._scrollable.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._scrollable, "_scrollable");
            this._scrollable.Name = "_scrollable";
            this._scrollable.Panel.Controls.Add(this._innerTableLayout);
            // 
            // _innerTableLayout
            // 
            resources.ApplyResources(this._innerTableLayout, "_innerTableLayout");
            this._innerTableLayout.Controls.Add(this._isCritical, 0, 3);
            this._innerTableLayout.Controls.Add(this._pause, 0, 2);
            this._innerTableLayout.Controls.Add(this._text, 0, 0);
            this._innerTableLayout.Controls.Add(this._timeout, 0, 1);
            this._innerTableLayout.LineColor = System.Drawing.Color.Empty;
            this._innerTableLayout.LineWidth = 0F;
            this._innerTableLayout.Name = "_innerTableLayout";
            // 
            // _isCritical
            // 
            this._isCritical.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_isCritical.Appearance.BackColor")));
            this._isCritical.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._isCritical, "_isCritical");
            this._isCritical.Checked = false;
            this._isCritical.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_isCritical.CheckEditProperties.AutoHeight")));
            this._isCritical.CheckEditProperties.AutoWidth = true;
            this._isCritical.CheckEditProperties.Caption = resources.GetString("_isCritical.CheckEditProperties.Caption");
            this._isCritical.CheckEditProperties.CenterCaption = DevExpress.Utils.DefaultBoolean.True;
            this._isCritical.CheckEditProperties.FullFocusRect = true;
            this._isCritical.CheckEditProperties.UseChangedBackColor = true;
            this._isCritical.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(~DevExpress.XtraEditors.Controls.CheckStyles.Radio));
            this._isCritical.IsDescriptionVisible = true;
            this._isCritical.Name = "_isCritical";
            // 
            // _pause
            // 
            resources.ApplyResources(this._pause, "_pause");
            this._pause.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._pause.Name = "_pause";
            this._pause.TextEditProperties.UseChangedBackColor = true;
            // 
            // _text
            // 
            resources.ApplyResources(this._text, "_text");
            this._text.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._text.Name = "_text";
            this._text.TextEditProperties.UseChangedBackColor = true;
            // 
            // _timeout
            // 
            resources.ApplyResources(this._timeout, "_timeout");
            this._timeout.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._timeout.Name = "_timeout";
            this._timeout.TextEditProperties.UseChangedBackColor = true;
            // 
            // _botomLine
            // 
            resources.ApplyResources(this._botomLine, "_botomLine");
            this._botomLine.LineWidth = 1;
            this._botomLine.Name = "_botomLine";
            this._botomLine.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _commandFlowLayout
            // 
            resources.ApplyResources(this._commandFlowLayout, "_commandFlowLayout");
            this._commandFlowLayout.Controls.Add(this._cancel);
            this._commandFlowLayout.Controls.Add(this._apply);
            this._commandFlowLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LightGrayPanel;
            this._commandFlowLayout.Name = "_commandFlowLayout";
            // 
            // _cancel
            // 
            resources.ApplyResources(this._cancel, "_cancel");
            this._cancel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SimpleButton;
            this._cancel.CscControlProperties.UiStyleConrtollerStyle = Style.ButtonLight;
            this._cancel.Name = "_cancel";
            this._cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _apply
            // 
            resources.ApplyResources(this._apply, "_apply");
            this._apply.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SimpleButton;
            this._apply.CscControlProperties.UiStyleConrtollerStyle = Style.ButtonLight;
            this._apply.Name = "_apply";
            this._apply.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // cscLine1
            // 
            resources.ApplyResources(this.cscLine1, "cscLine1");
            this.cscLine1.LineWidth = 1;
            this.cscLine1.Name = "cscLine1";
            this.cscLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _leftActionLayout
            // 
            resources.ApplyResources(this._leftActionLayout, "_leftActionLayout");
            this._leftActionLayout.Controls.Add(this._caption);
            this._leftActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LightGrayPanel;
            this._leftActionLayout.Name = "_leftActionLayout";
            // 
            // _caption
            // 
            this._caption.AutoEllipsis = true;
            resources.ApplyResources(this._caption, "_caption");
            this._caption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.GrayLabel;
            this._caption.CscControlProperties.UiStyleConrtollerStyle = Style.LabelRegular;
            this._caption.Name = "_caption";
            // 
            // CustomCommandEditorView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._scrollable);
            this.Controls.Add(this._botomLine);
            this.Controls.Add(this._commandFlowLayout);
            this.Controls.Add(this.cscLine1);
            this.Controls.Add(this._leftActionLayout);
            this.Name = "CustomCommandEditorView";
            this._scrollable.Panel.ResumeLayout(false);
            this._scrollable.Panel.PerformLayout();
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._innerTableLayout.ResumeLayout(false);
            this._innerTableLayout.PerformLayout();
            this._isCritical.CheckEditProperties.EndInit();
            this._pause.TextEditProperties.EndInit();
            this._text.TextEditProperties.EndInit();
            this._timeout.TextEditProperties.EndInit();
            this._commandFlowLayout.ResumeLayout(false);
            this._commandFlowLayout.PerformLayout();
            this._leftActionLayout.ResumeLayout(false);
            this._leftActionLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Component Designer generated code
        #endregion Private methods
    }
}
