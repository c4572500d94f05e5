/*
 * Windows Forms editor for one user group's name, with a caption and Apply and Cancel buttons.
 * BindViewModel ties the name box to the view model's Title and marks the box when its value
 * changes. It also swaps the caption and button texts between new-group and existing-group wording
 * whenever IsNew changes, and wires both buttons to the view model's commands. UnbindViewModel
 * drops all of those bindings in one call.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.Shapes;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Helpers;
using DevExpress.Utils;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups
{
    public class UserGroupEditorView : CscXtraView
    {
        private IContainer components;
        private CscFlowLayoutPanel _leftActionLayout;
        private CscLabel _caption;
        private CscLine cscLine1;
        private CscScrollableControl _scrollable;
        private CscTableLayoutPanel _innerTableLayout;
        private CscTextBox _name;
        private CscFlowLayoutPanel _commandFlowLayout;
        private CscSimpleButton _apply;
        private CscSimpleButton _cancel;
        private CscLine _botomLine;
        /// <summary>
        /// Casts the base ViewModel, so the bound view model must be a UserGroupEditorViewModel.
        /// </summary>
        public UserGroupEditorViewModel EditorViewModel { get { return (UserGroupEditorViewModel)ViewModel; } }
        public UserGroupEditorView() { InitializeComponent(); }

        protected override void BindViewModel()
        {
            // Both error displays read validation results, such as the blank-name rule, from the
            // view model.
            ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = EditorViewModel});
            ControlBindings.Register(new ValidationErrorUiInformer(this) {DataSource = ViewModel});

            // OnPropertyChanged pushes each edit into Title at once, so Apply validates the latest
            // text even while the box still has focus.
            ControlBindings.AddBinding<CscTextEdit, object, UserGroupEditorViewModel, string>(_name.TextEdit, x => x.EditValue, EditorViewModel, x => x.Title, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings.BindIsChanged(_name.TextEdit, EditorViewModel, x => x.Title);

            // Runs again each time IsNew changes, so after a draft is saved the texts switch to
            // the existing-group wording.
            ControlBindings.AddActionBinding(this, EditorViewModel, x => x.IsNew, (c, vm) =>
                {
                    _caption.Text = vm.IsNew ? Properties.Resources.UserGroupEditorView_Caption_IsNew : Properties.Resources.UserGroupEditorView_Caption_IsNotNew;
                    _apply.Text = vm.IsNew ? Properties.Resources.UserGroupEditorView_Apply_IsNew : Properties.Resources.UserGroupEditorView_Apply_IsNotNew;
                    _cancel.Text = vm.IsNew ? Properties.Resources.UserGroupEditorView_Cancel_IsNew : Properties.Resources.UserGroupEditorView_Cancel_IsNotNew;
                });

            ControlBindings.AddCommandBinding(_apply, EditorViewModel.ApplyCommand);
            ControlBindings.AddCommandBinding(_cancel, EditorViewModel.CanceCommand);
        }

        protected override void UnbindViewModel() { ControlBindings.Clear(); }

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the name box sits in a table inside a scrollable area, with the caption
        /// strip, separator lines and button strip added around it. Sizes and positions come from
        /// resource settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserGroupEditorView));
            this._scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            this._innerTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._name = new Garvanex.Controls.UserControls.CscTextBox();
            this._botomLine = new Garvanex.Controls.UserControls.CscLine();
            this._commandFlowLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._apply = new Garvanex.Controls.Controls.CscSimpleButton();
            this._cancel = new Garvanex.Controls.Controls.CscSimpleButton();
            this.cscLine1 = new Garvanex.Controls.UserControls.CscLine();
            this._leftActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._caption = new Garvanex.Controls.Controls.CscLabel();
            this._scrollable.SuspendLayout();
            this._innerTableLayout.SuspendLayout();
            this._commandFlowLayout.SuspendLayout();
            this._leftActionLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // _scrollable.Panel
            // 
            this._scrollable.Panel.Controls.Add(this._innerTableLayout);
            // 
            // _scrollable
            // 
            resources.ApplyResources(this._scrollable, "_scrollable");
            this._scrollable.Name = "_scrollable";
            this._scrollable.TabStop = false;
            // 
            // _innerTableLayout
            // 
            resources.ApplyResources(this._innerTableLayout, "_innerTableLayout");
            this._innerTableLayout.Controls.Add(this._name, 0, 0);
            this._innerTableLayout.Name = "_innerTableLayout";
            // 
            // _name
            // 
            resources.ApplyResources(this._name, "_name");
            this._name.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._name.Name = "_name";
            this._name.TextEditProperties.UseChangedBackColor = true;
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
            this._commandFlowLayout.Controls.Add(this._apply);
            this._commandFlowLayout.Controls.Add(this._cancel);
            this._commandFlowLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.PanelLeftCommand;
            this._commandFlowLayout.Name = "_commandFlowLayout";
            // 
            // _apply
            // 
            resources.ApplyResources(this._apply, "_apply");
            this._apply.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.PanelLeftCommandActionButton;
            this._apply.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SimpleButtonAction;
            this._apply.Name = "_apply";
            this._apply.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _cancel
            // 
            resources.ApplyResources(this._cancel, "_cancel");
            this._cancel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.PanelLeftCommandActionButton;
            this._cancel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SimpleButtonAction;
            this._cancel.Name = "_cancel";
            this._cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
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
            this._leftActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.PanelLeftCommand;
            this._leftActionLayout.Name = "_leftActionLayout";
            // 
            // _caption
            // 
            this._caption.AutoEllipsis = true;
            this._caption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Level1CaptionLabel;
            this._caption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LabelLevel1BoldCaption;
            resources.ApplyResources(this._caption, "_caption");
            this._caption.Name = "_caption";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._scrollable);
            this.Controls.Add(this._botomLine);
            this.Controls.Add(this._commandFlowLayout);
            this.Controls.Add(this.cscLine1);
            this.Controls.Add(this._leftActionLayout);
            this.Name = "UserGroupEditorView";
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._innerTableLayout.ResumeLayout(false);
            this._innerTableLayout.PerformLayout();
            this._commandFlowLayout.ResumeLayout(false);
            this._commandFlowLayout.PerformLayout();
            this._leftActionLayout.ResumeLayout(false);
            this._leftActionLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
