/*
 * A WinForms view for editing one indicator state's title and color, driven by
 * IndicatorStateEditorViewModel. When a view model is bound, it ties the text and color editors
 * two-way to the view model's Title and Color values and shows their change flags on the editors.
 * It also sets the apply button's caption from IsNew, hooks the apply and cancel commands, and
 * keeps the view visible only while the view model has an item. Validating stops the user leaving
 * while unsaved edits exist. Unbinding clears every binding.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;

using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Indicator
{
    public class IndicatorStateEditorView : CscXtraView
    {
        private System.ComponentModel.IContainer components;

        private CscFlowLayoutPanel _leftActionLayout;

        private CscLabel _caption;

        private CscLine garvanexLine1;

        private CscScrollableControl _scrollable;

        private CscTableLayoutPanel _innerTableLayout;

        private CscFlowLayoutPanel _commandFlowLayout;

        private CscSimpleButton _apply;

        private CscSimpleButton _cancel;

        private CscLine _botomLine;

        private CscTextBox _title;

        private CscWrapper _colorWrapper;

        private CscSolidColorEdit _color;

        public IndicatorStateEditorView()
        {
            this.InitializeComponent();
            // Validating is the hook that keeps focus here while the bound view model still
            // reports changes.
            this.Validating += this.IndicatorStateEditorView_Validating;
            base.ViewModelBinding += this.IndicatorStateEditorView_ViewModelBinding;
            base.ViewModelUnbinding += this.IndicatorStateEditorView_ViewModelUnbinding;
        }

        private void IndicatorStateEditorView_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // With no view model there is nothing to compare, so the event passes without being
            // cancelled.
            if (!base.IsBound)
            {
                return;
            }
            IndicatorStateEditorViewModel viewModel = (IndicatorStateEditorViewModel)base.ViewModel;
            // Changes are detected just before IsChanged is read, so values typed into the editors
            // are taken into account.
            viewModel.DetectChanges();
            if (!viewModel.IsChanged)
            {
                return;
            }
            DialogUtils.ShowWarning(Garvanex.Shell.Properties.Resources.IndicatorStateEditorView_NotSaved_Header, Garvanex.Shell.Properties.Resources.IndicatorStateEditorView_NotSaved_Text, Garvanex.Shell.Properties.Resources.Dialog_Caption_Warning);
            // Cancelling keeps the user in the editor after the warning, until the edit is applied
            // or cancelled through the commands.
            e.Cancel = true;
        }

        private void IndicatorStateEditorView_ViewModelBinding(object sender, System.EventArgs e)
        {
            // The error manager reads property errors from the view model itself and is registered
            // before the value bindings.
            base.ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = base.ViewModel
            });
            IndicatorStateEditorViewModel viewModel = (IndicatorStateEditorViewModel)base.ViewModel;
            // OnPropertyChanged pushes each edit into Title.Value as it is typed, rather than when
            // the editor loses focus.
            base.ControlBindings.AddBinding(this._title.TextEdit, (CscTextEdit x) => x.EditValue, viewModel, (IndicatorStateEditorViewModel x) => x.Title.Value, null, null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);
            base.ControlBindings.AddBinding(this._color, (CscSolidColorEdit x) => x.EditValue, viewModel, (IndicatorStateEditorViewModel x) => x.Color.Value, null, null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);
            // The view model's change flags flow one way into the editors; this works together
            // with UseChangedBackColor, which InitializeComponent sets on both editors.
            base.ControlBindings.AddOneWayBinding(this._title.TextEdit, (CscTextEdit x) => x.IsChanged, viewModel.Title, (BaseProperty<string> x) => x.IsChanged, null);
            base.ControlBindings.AddOneWayBinding(this._color, (CscSolidColorEdit x) => x.IsChanged, viewModel, (IndicatorStateEditorViewModel x) => x.Color.IsChanged, null);
            // The action runs against IsNew and picks one of two resource strings as the apply
            // button's caption.
            base.ControlBindings.AddActionBinding(this._apply, viewModel, (IndicatorStateEditorViewModel x) => x.IsNew, delegate (CscSimpleButton c, IndicatorStateEditorViewModel m)
            {
                c.Text = (m.IsNew ? Garvanex.Shell.Properties.Resources.EditorView_AddButtonText_IsNew : Garvanex.Shell.Properties.Resources.EditorView_AddButtonText_IsNotNew);
            });
            base.ControlBindings.Register(new ValidationErrorUiInformer(this)
            {
                DataSource = base.ViewModel
            });
            // Both buttons are bound with the Validate option. The view model's ApplyCommand
            // validates again itself before writing anything.
            base.ControlBindings.AddCommandBinding(this._apply, viewModel.ApplyCommand, Csc.Infrastructure.Bindings.Commands.BindingOptions.Validate);
            base.ControlBindings.AddCommandBinding(this._cancel, viewModel.CancelCommand, Csc.Infrastructure.Bindings.Commands.BindingOptions.Validate);
            // Visibility follows HasItem, so the editor is hidden whenever TableItem is null.
            base.ControlBindings.AddOneWayBinding(this, (IndicatorStateEditorView x) => x.Visible, viewModel, (IndicatorStateEditorViewModel x) => x.HasItem, null);
        }

        private void IndicatorStateEditorView_ViewModelUnbinding(object sender, System.EventArgs e)
        {
            // Clearing here drops every binding and registered informer from ViewModelBinding, so
            // binding a later view model does not stack duplicates.
            base.ControlBindings.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: Title sits at row 0 and the color wrapper at row 1 of the inner table,
        /// which scrolls inside _scrollable. Apply and cancel sit in their own flow panel. Layout
        /// stays suspended until every property is applied.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Garvanex.Shell.Views.DetailViews.Indicator.IndicatorStateEditorView));
            this._colorWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this._color = new Garvanex.Controls.Controls.CscSolidColorEdit();
            this._scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            this._innerTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._title = new Garvanex.Controls.UserControls.CscTextBox();
            this._botomLine = new Garvanex.Controls.UserControls.CscLine();
            this._commandFlowLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._apply = new Garvanex.Controls.Controls.CscSimpleButton();
            this._cancel = new Garvanex.Controls.Controls.CscSimpleButton();
            this.garvanexLine1 = new Garvanex.Controls.UserControls.CscLine();
            this._leftActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._caption = new Garvanex.Controls.Controls.CscLabel();
            ((System.Windows.Forms.Control)(object)this._colorWrapper.Panel).SuspendLayout();
            ((System.Windows.Forms.Control)(object)this._colorWrapper).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(object)this._color.Properties).BeginInit();
            ((System.Windows.Forms.Control)(object)this._scrollable).SuspendLayout();
            ((System.Windows.Forms.Control)(object)this._innerTableLayout).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(object)this._title.TextEditProperties).BeginInit();
            ((System.Windows.Forms.Control)(object)this._commandFlowLayout).SuspendLayout();
            ((System.Windows.Forms.Control)(object)this._leftActionLayout).SuspendLayout();
            ((System.Windows.Forms.Control)this).SuspendLayout();
            resources.ApplyResources(this._colorWrapper, "_colorWrapper");
            ((System.Windows.Forms.Control)(object)this._colorWrapper).Name = "_colorWrapper";
            resources.ApplyResources(this._colorWrapper.Panel, "_colorWrapper.Panel");
            ((System.Windows.Forms.Control)(object)this._colorWrapper.Panel).Controls.Add((System.Windows.Forms.Control)(object)this._color);
            this._colorWrapper.Panel.Name = "Panel";
            this._colorWrapper.PanelDockStyle = null;
            ((Garvanex.Controls.Controls.CscColorEdit)(object)this._color).CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.StackPanelContent;
            ((Garvanex.Controls.Controls.CscColorEdit)(object)this._color).CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Primary;
            resources.ApplyResources(this._color, "_color");
            ((System.Windows.Forms.Control)(object)this._color).Name = "_color";
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)(object)this._color.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("_color.Properties.Buttons"))
            });
            ((Garvanex.Controls.Controls.CscRepositoryItemColorEdit)(object)this._color.Properties).IsInstantUpdate = false;
            ((Garvanex.Controls.Controls.CscRepositoryItemColorEdit)(object)this._color.Properties).UseChangedBackColor = true;
            this._scrollable.Control = this._innerTableLayout;
            this._scrollable.Panel.Controls.Add((System.Windows.Forms.Control)(object)this._innerTableLayout);
            resources.ApplyResources(this._scrollable, "_scrollable");
            ((System.Windows.Forms.Control)(object)this._scrollable).Name = "_scrollable";
            ((System.Windows.Forms.Control)(object)this._scrollable).TabStop = false;
            resources.ApplyResources(this._innerTableLayout, "_innerTableLayout");
            ((System.Windows.Forms.TableLayoutPanel)(object)this._innerTableLayout).Controls.Add((System.Windows.Forms.Control)(object)this._title, 0, 0);
            ((System.Windows.Forms.TableLayoutPanel)(object)this._innerTableLayout).Controls.Add((System.Windows.Forms.Control)(object)this._colorWrapper, 0, 1);
            ((System.Windows.Forms.Control)(object)this._innerTableLayout).Name = "_innerTableLayout";
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(0, 0);
            ((Garvanex.Controls.BaseUserControls.DetailedLabel)(object)this._title).IsDescriptionVisible = false;
            ((System.Windows.Forms.Control)(object)this._title).Name = "_title";
            this._title.TextEditProperties.UseChangedBackColor = true;
            resources.ApplyResources(this._botomLine, "_botomLine");
            ((Garvanex.Controls.Shapes.Line)(object)this._botomLine).LineWidth = 1;
            ((System.Windows.Forms.Control)(object)this._botomLine).Name = "_botomLine";
            ((Garvanex.Controls.Shapes.Line)(object)this._botomLine).Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            resources.ApplyResources(this._commandFlowLayout, "_commandFlowLayout");
            ((System.Windows.Forms.Control)(object)this._commandFlowLayout).Controls.Add((System.Windows.Forms.Control)(object)this._apply);
            ((System.Windows.Forms.Control)(object)this._commandFlowLayout).Controls.Add((System.Windows.Forms.Control)(object)this._cancel);
            this._commandFlowLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LabelControl;
            ((System.Windows.Forms.Control)(object)this._commandFlowLayout).Name = "_commandFlowLayout";
            resources.ApplyResources(this._apply, "_apply");
            this._apply.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TextControlRounded;
            this._apply.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Success;
            ((System.Windows.Forms.Control)(object)this._apply).Name = "_apply";
            ((DevExpress.XtraEditors.SimpleButton)(object)this._apply).ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this._cancel, "_cancel");
            this._cancel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TextControlRounded;
            this._cancel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Success;
            ((System.Windows.Forms.Control)(object)this._cancel).Name = "_cancel";
            ((DevExpress.XtraEditors.SimpleButton)(object)this._cancel).ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.garvanexLine1, "garvanexLine1");
            ((Garvanex.Controls.Shapes.Line)(object)this.garvanexLine1).LineWidth = 1;
            ((System.Windows.Forms.Control)(object)this.garvanexLine1).Name = "garvanexLine1";
            ((Garvanex.Controls.Shapes.Line)(object)this.garvanexLine1).Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            resources.ApplyResources(this._leftActionLayout, "_leftActionLayout");
            ((System.Windows.Forms.Control)(object)this._leftActionLayout).Controls.Add((System.Windows.Forms.Control)(object)this._caption);
            this._leftActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LabelControl;
            ((System.Windows.Forms.Control)(object)this._leftActionLayout).Name = "_leftActionLayout";
            ((DevExpress.XtraEditors.LabelControl)(object)this._caption).AutoEllipsis = true;
            resources.ApplyResources(this._caption, "_caption");
            this._caption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TextControl;
            this._caption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Secondary;
            ((System.Windows.Forms.Control)(object)this._caption).Name = "_caption";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ((System.Windows.Forms.Control)this).Controls.Add((System.Windows.Forms.Control)(object)this._scrollable);
            ((System.Windows.Forms.Control)this).Controls.Add((System.Windows.Forms.Control)(object)this._botomLine);
            ((System.Windows.Forms.Control)this).Controls.Add((System.Windows.Forms.Control)(object)this._commandFlowLayout);
            ((System.Windows.Forms.Control)this).Controls.Add((System.Windows.Forms.Control)(object)this.garvanexLine1);
            ((System.Windows.Forms.Control)this).Controls.Add((System.Windows.Forms.Control)(object)this._leftActionLayout);
            ((System.Windows.Forms.Control)this).Name = "IndicatorStateEditorView";
            ((System.Windows.Forms.Control)(object)this._colorWrapper.Panel).ResumeLayout(false);
            ((System.Windows.Forms.Control)(object)this._colorWrapper).ResumeLayout(false);
            ((System.Windows.Forms.Control)(object)this._colorWrapper).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(object)this._color.Properties).EndInit();
            ((System.Windows.Forms.Control)(object)this._scrollable).ResumeLayout(false);
            ((System.Windows.Forms.Control)(object)this._scrollable).PerformLayout();
            ((System.Windows.Forms.Control)(object)this._innerTableLayout).ResumeLayout(false);
            ((System.Windows.Forms.Control)(object)this._innerTableLayout).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(object)this._title.TextEditProperties).EndInit();
            ((System.Windows.Forms.Control)(object)this._commandFlowLayout).ResumeLayout(false);
            ((System.Windows.Forms.Control)(object)this._commandFlowLayout).PerformLayout();
            ((System.Windows.Forms.Control)(object)this._leftActionLayout).ResumeLayout(false);
            ((System.Windows.Forms.Control)(object)this._leftActionLayout).PerformLayout();
            ((System.Windows.Forms.Control)this).ResumeLayout(false);
            ((System.Windows.Forms.Control)this).PerformLayout();
        }
    }
}
