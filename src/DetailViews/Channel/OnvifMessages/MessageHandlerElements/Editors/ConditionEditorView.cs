/*
 * Provides a DevExpress editor panel for one message handler condition, with a name, an XPath, a
 * match expression, regex and case-sensitivity flags, and select-node, evaluate, apply and cancel
 * buttons. The constructor builds the controls and attaches a focus handler whose filter holds the
 * user in the view while the bound view model has unsaved edits. BindViewModel links each editor
 * to a ConditionEditorViewModel property and each button to a view-model command, and it switches
 * the focus handler on only while IsChanged is true. UnbindViewModel drops every binding at once.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Tools;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlerElements.Editors {
    /// <summary> Editor view for a message handler condition.</summary>
    public class ConditionEditorView : CscXtraView {

        /// <summary>Control tools.</summary>
        private readonly ControlFocusHandler _controlFocusHandler;

        private IContainer components;
        private CscFlowLayoutPanel _leftActionLayout;
        private CscLabel _caption;
        private CscLine garvanexLine1;
        private CscScrollableControl _scrollable;
        private CscTableLayoutPanel _innerTableLayout;
        private CscFlowLayoutPanel _commandFlowLayout;
        private CscSimpleButton _apply;
        private CscSimpleButton _cancel;
        private CscLine _botomLine;
        private CscTextBox _name;
        private CscWrapper _expressionWrapper;
        private CscCheckBox _isCaseSensitive;
        private CscMemoEdit _expression;
        private CscCheckBox _isRegExp;
        private CscWrapper _xPathWrapper;
        private CscMemoEdit _xPath;
        private CscFlowLayoutPanel garvanexFlowLayoutPanel1;
        private CscSimpleButton _selectNode;
        private CscSimpleButton _evaluate;

        /// <exclude />
        public ConditionEditorView() {
            InitializeComponent();

            // The filter is subscribed once, here, but it only matters while IsEnabled is true,
            // which BindViewModel ties to the view model's IsChanged.
            _controlFocusHandler = new ControlFocusHandler {Owner = this};
            _controlFocusHandler.ControlMessageFilter += OnControlMessageFilter;
        }

        /// <summary>
        /// The checks run in a set order: an unbound view or a message already handled passes
        /// through, a failed Validate cancels with no dialog, and only valid but unsaved edits
        /// raise the warning.
        /// </summary>
        private void OnControlMessageFilter(object sender, ControlMessageEventArgs e) {
            if (!IsBound)
                return;

            if (e.Handled)
                return;

            // When validation fails the message is cancelled but not marked handled, so other
            // filters can still see it.
            e.Cancel = !Validate();
            if (e.Cancel) return;

            // A view model that is not a ChangeableViewModel, or one with no pending changes, lets
            // the focus move on.
            var ch = ViewModel as ChangeableViewModel;
            if (ch == null || !ch.IsChanged) return;

            DialogUtils.ShowWarning(
                "Item is not saved.",
                "You need to complete the editing of the selected item to proceed. ",
                Resources.Dialog_Caption_Warning);

            // Setting both flags keeps focus here and tells any later filter that this message was
            // already dealt with.
            e.Cancel = true;
            e.Handled = true;
        }

        /// <summary> Get view model.</summary>
        public ConditionEditorViewModel EditorViewModel { get { return (ConditionEditorViewModel) ViewModel; } }

        /// <summary>Do additional view model binding, this function is called after view model is attached to control.
        /// Add here additional bindings.
        /// </summary>
        protected override void BindViewModel() {
            // This is a hard cast, so binding a view model of any other type throws here before
            // any binding is made.
            ConditionEditorViewModel vm = (ConditionEditorViewModel) ViewModel;

            // View validation
            ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = vm});

            //
            // Text Bindings
            //

            ControlBindings.AddBinding(_name.Edit, c => c.EditValue, vm, x => x.Name);
            // Each editor gets a value binding and, for the same property, an IsChanged binding,
            // and the pattern repeats for all five fields below.
            ControlBindings.BindIsChanged(_name.Edit, vm, x => x.Name);

            ControlBindings.AddBinding(_xPath, c => c.EditValue, vm, x => x.XPath);
            ControlBindings.BindIsChanged(_xPath, vm, x => x.XPath);

            ControlBindings.AddBinding(_expression, c => c.EditValue, vm, x => x.Text);
            ControlBindings.BindIsChanged(_expression, vm, x => x.Text);

            ControlBindings.AddBinding(_isRegExp.Edit, c => c.EditValue, vm, x => x.IsRegexp);
            ControlBindings.BindIsChanged(_isRegExp.Edit, vm, x => x.IsRegexp);

            ControlBindings.AddBinding(_isCaseSensitive.Edit, c => c.EditValue, vm, x => x.IsCaseSensitive);
            ControlBindings.BindIsChanged(_isCaseSensitive.Edit, vm, x => x.IsCaseSensitive);

            //
            // Action bindings
            //

            ControlBindings.AddActionBinding(_apply, EditorViewModel, x => x.IsNew,
                                             (c, f) =>
                                                 c.Text = f.IsNew
                                                              ? Resources.DirectoryEditorView_AddButtonText_IsNew
                                                              : Resources.DirectoryEditorView_AddButtonText_IsNotNew);

            //
            // Commands
            //

            // Buttons
            ControlBindings.AddCommandBinding(_selectNode, EditorViewModel.SelectNodeCommand);
            ControlBindings.AddCommandBinding(_evaluate, EditorViewModel.EvaluateCommand);

            ControlBindings.AddCommandBinding(_apply, EditorViewModel.ApplyCommand);
            ControlBindings.AddCommandBinding(_cancel, EditorViewModel.CancelCommand);

            // The action runs whenever IsChanged changes, so the unsaved-edit guard turns on with
            // the first edit and off after apply or cancel resets it.
            ControlBindings.AddActionBinding(this, vm, x => x.IsChanged,
                                             (view, model) => { _controlFocusHandler.IsEnabled = vm.IsChanged; });

            ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = ViewModel});

            // FieldNames maps property names to the captions shown on screen. Only these three
            // properties get an entry, and the two check boxes have none.
            vm.FieldNames[nameof(ConditionEditorViewModel.Name)] = _name.Caption;
            vm.FieldNames[nameof(ConditionEditorViewModel.Text)] = _expressionWrapper.Caption;
            vm.FieldNames[nameof(ConditionEditorViewModel.XPath)] = _xPathWrapper.Caption;
        }

        /// <summary>Do additional detach of view model, this function is called after view model is detached from control.
        /// Add here additional bindings related destruction.
        /// </summary>
        protected override void UnbindViewModel() {
            // Clear removes every binding added in BindViewModel, including the one that drives
            // the focus handler.
            ControlBindings.Clear();
        }

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Only the designer container is disposed here, and base.Dispose handles the child
            // controls.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout in designer order: each container's layout is suspended, its resources
        /// are applied, and the table rows are filled as name (0), select/evaluate buttons (1),
        /// XPath (2), expression (3), regex (4) and case sensitivity (5). The layouts are then
        /// resumed.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConditionEditorView));
            _expressionWrapper = new CscWrapper();
            _expression = new CscMemoEdit();
            _xPathWrapper = new CscWrapper();
            _xPath = new CscMemoEdit();
            _scrollable = new CscScrollableControl();
            _innerTableLayout = new CscTableLayoutPanel();
            _isCaseSensitive = new CscCheckBox();
            _name = new CscTextBox();
            _isRegExp = new CscCheckBox();
            _botomLine = new CscLine();
            _commandFlowLayout = new CscFlowLayoutPanel();
            _apply = new CscSimpleButton();
            _cancel = new CscSimpleButton();
            garvanexLine1 = new CscLine();
            _leftActionLayout = new CscFlowLayoutPanel();
            _caption = new CscLabel();
            garvanexFlowLayoutPanel1 = new CscFlowLayoutPanel();
            _selectNode = new CscSimpleButton();
            _evaluate = new CscSimpleButton();
            _expressionWrapper.Panel.SuspendLayout();
            _expressionWrapper.SuspendLayout();
            ((ISupportInitialize) _expression.Properties).BeginInit();
            _xPathWrapper.Panel.SuspendLayout();
            _xPathWrapper.SuspendLayout();
            ((ISupportInitialize) _xPath.Properties).BeginInit();
            _scrollable.Panel.SuspendLayout();
            _scrollable.SuspendLayout();
            _innerTableLayout.SuspendLayout();
            ((ISupportInitialize) _isCaseSensitive.CheckEditProperties).BeginInit();
            ((ISupportInitialize) _name.TextEditProperties).BeginInit();
            ((ISupportInitialize) _isRegExp.CheckEditProperties).BeginInit();
            _commandFlowLayout.SuspendLayout();
            _leftActionLayout.SuspendLayout();
            garvanexFlowLayoutPanel1.SuspendLayout();
            SuspendLayout();
            //
            // _expressionWrapper
            //
            resources.ApplyResources(_expressionWrapper, "_expressionWrapper");
            _expressionWrapper.Name = "_expressionWrapper";
            //
            // _expressionWrapper.Panel
            //
            resources.ApplyResources(_expressionWrapper.Panel, "_expressionWrapper.Panel");
            _expressionWrapper.Panel.Controls.Add(_expression);
            _expressionWrapper.Panel.Name = "Panel";
            _expressionWrapper.PanelDockStyle = null;
            //
            // _expression
            //
            _expression.CausesValidation = false;
            _expression.CscControlProperties.ControlStyle = ControlStyleKind.Memo;
            _expression.CscControlProperties.UiStyleConrtollerStyle = Style.MemoEdit;
            resources.ApplyResources(_expression, "_expression");
            _expression.Name = "_expression";
            _expression.Properties.PreferredHeightLinesCount = 2;
            _expression.Properties.UseChangedBackColor = true;
            //
            // _xPathWrapper
            //
            resources.ApplyResources(_xPathWrapper, "_xPathWrapper");
            _xPathWrapper.Name = "_xPathWrapper";
            //
            // _xPathWrapper.Panel
            //
            resources.ApplyResources(_xPathWrapper.Panel, "_xPathWrapper.Panel");
            _xPathWrapper.Panel.Controls.Add(_xPath);
            _xPathWrapper.Panel.Name = "Panel";
            _xPathWrapper.PanelDockStyle = null;
            //
            // _xPath
            //
            _xPath.CausesValidation = false;
            _xPath.CscControlProperties.ControlStyle = ControlStyleKind.Memo;
            _xPath.CscControlProperties.UiStyleConrtollerStyle = Style.MemoEdit;
            resources.ApplyResources(_xPath, "_xPath");
            _xPath.Name = "_xPath";
            _xPath.Properties.PreferredHeightLinesCount = 2;
            _xPath.Properties.UseChangedBackColor = true;
            //
            // _scrollable
            //
            _scrollable.BackColor = Color.Transparent;
            resources.ApplyResources(_scrollable, "_scrollable");
            _scrollable.Name = "_scrollable";
            //
            // _scrollable.Panel
            //
            _scrollable.Panel.Controls.Add(_innerTableLayout);
            //
            // _innerTableLayout
            //
            resources.ApplyResources(_innerTableLayout, "_innerTableLayout");
            _innerTableLayout.Controls.Add(_xPathWrapper, 0, 2);
            _innerTableLayout.Controls.Add(_isCaseSensitive, 0, 5);
            _innerTableLayout.Controls.Add(_name, 0, 0);
            _innerTableLayout.Controls.Add(_expressionWrapper, 0, 3);
            _innerTableLayout.Controls.Add(_isRegExp, 0, 4);
            _innerTableLayout.Controls.Add(garvanexFlowLayoutPanel1, 0, 1);
            _innerTableLayout.LineColor = Color.Empty;
            _innerTableLayout.LineWidth = 0F;
            _innerTableLayout.Name = "_innerTableLayout";
            //
            // _isCaseSensitive
            //
            _isCaseSensitive.Appearance.BackColor = (Color) resources.GetObject("_isCaseSensitive.Appearance.BackColor");
            _isCaseSensitive.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(_isCaseSensitive, "_isCaseSensitive");
            _isCaseSensitive.Checked = false;
            _isCaseSensitive.CheckEditProperties.AutoHeight = (bool) resources.GetObject("_isCaseSensitive.CheckEditProperties.AutoHeight");
            _isCaseSensitive.CheckEditProperties.AutoWidth = true;
            _isCaseSensitive.CheckEditProperties.Caption = resources.GetString("_isCaseSensitive.CheckEditProperties.Caption");
            _isCaseSensitive.CheckEditProperties.FullFocusRect = true;
            _isCaseSensitive.CheckEditProperties.UseChangedBackColor = true;
            _isCaseSensitive.CheckStyle = (CheckStyles) (-2);
            _isCaseSensitive.IsDescriptionVisible = true;
            _isCaseSensitive.Name = "_isCaseSensitive";
            //
            // _name
            //
            resources.ApplyResources(_name, "_name");
            _name.EditMaximumSize = new Size(0, 0);
            _name.Name = "_name";
            _name.TextEditProperties.UseChangedBackColor = true;
            //
            // _isRegExp
            //
            _isRegExp.Appearance.BackColor = (Color) resources.GetObject("_isRegExp.Appearance.BackColor");
            _isRegExp.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(_isRegExp, "_isRegExp");
            _isRegExp.Checked = false;
            _isRegExp.CheckEditProperties.AutoHeight = (bool) resources.GetObject("_isRegExp.CheckEditProperties.AutoHeight");
            _isRegExp.CheckEditProperties.AutoWidth = true;
            _isRegExp.CheckEditProperties.Caption = resources.GetString("_isRegExp.CheckEditProperties.Caption");
            _isRegExp.CheckEditProperties.FullFocusRect = true;
            _isRegExp.CheckEditProperties.UseChangedBackColor = true;
            _isRegExp.CheckStyle = (CheckStyles) (-2);
            _isRegExp.IsDescriptionVisible = true;
            _isRegExp.Name = "_isRegExp";
            //
            // _botomLine
            //
            resources.ApplyResources(_botomLine, "_botomLine");
            _botomLine.LineWidth = 1;
            _botomLine.Name = "_botomLine";
            _botomLine.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            //
            // _commandFlowLayout
            //
            resources.ApplyResources(_commandFlowLayout, "_commandFlowLayout");
            _commandFlowLayout.Controls.Add(_apply);
            _commandFlowLayout.Controls.Add(_cancel);
            _commandFlowLayout.CscControlProperties.ControlStyle = ControlStyleKind.ActionPanel;
            _commandFlowLayout.Name = "_commandFlowLayout";
            //
            // _apply
            //
            resources.ApplyResources(_apply, "_apply");
            _apply.CscControlProperties.ControlStyle = ControlStyleKind.Button;
            _apply.CscControlProperties.UiStyleConrtollerStyle = Style.Button;
            _apply.Name = "_apply";
            _apply.ShowFocusRectangle = DefaultBoolean.True;
            //
            // _cancel
            //
            resources.ApplyResources(_cancel, "_cancel");
            _cancel.CscControlProperties.ControlStyle = ControlStyleKind.Button;
            _cancel.CscControlProperties.UiStyleConrtollerStyle = Style.Button;
            _cancel.Name = "_cancel";
            _cancel.ShowFocusRectangle = DefaultBoolean.True;
            //
            // garvanexLine1
            //
            resources.ApplyResources(garvanexLine1, "garvanexLine1");
            garvanexLine1.LineWidth = 1;
            garvanexLine1.Name = "garvanexLine1";
            garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            //
            // _leftActionLayout
            //
            resources.ApplyResources(_leftActionLayout, "_leftActionLayout");
            _leftActionLayout.Controls.Add(_caption);
            _leftActionLayout.CscControlProperties.ControlStyle = ControlStyleKind.ActionPanel;
            _leftActionLayout.Name = "_leftActionLayout";
            //
            // _caption
            //
            _caption.AutoEllipsis = true;
            resources.ApplyResources(_caption, "_caption");
            _caption.CscControlProperties.ControlStyle = ControlStyleKind.Caption;
            _caption.CscControlProperties.UiStyleConrtollerStyle = Style.Caption;
            _caption.Name = "_caption";
            //
            // garvanexFlowLayoutPanel1
            //
            garvanexFlowLayoutPanel1.Controls.Add(_selectNode);
            garvanexFlowLayoutPanel1.Controls.Add(_evaluate);
            resources.ApplyResources(garvanexFlowLayoutPanel1, "garvanexFlowLayoutPanel1");
            garvanexFlowLayoutPanel1.Name = "garvanexFlowLayoutPanel1";
            //
            // _selectNode
            //
            resources.ApplyResources(_selectNode, "_selectNode");
            _selectNode.AutoWidthInLayoutControl = true;
            _selectNode.CscControlProperties.ControlStyle = ControlStyleKind.Button;
            _selectNode.CscControlProperties.UiStyleConrtollerStyle = Style.Button;
            _selectNode.Name = "_selectNode";
            _selectNode.ShowFocusRectangle = DefaultBoolean.False;
            //
            // _evaluate
            //
            resources.ApplyResources(_evaluate, "_evaluate");
            _evaluate.AutoWidthInLayoutControl = true;
            _evaluate.CscControlProperties.ControlStyle = ControlStyleKind.Button;
            _evaluate.CscControlProperties.UiStyleConrtollerStyle = Style.Button;
            _evaluate.Name = "_evaluate";
            _evaluate.ShowFocusRectangle = DefaultBoolean.False;
            //
            // ConditionEditorView
            //
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_scrollable);
            Controls.Add(_botomLine);
            Controls.Add(_commandFlowLayout);
            Controls.Add(garvanexLine1);
            Controls.Add(_leftActionLayout);
            Name = "ConditionEditorView";
            _expressionWrapper.Panel.ResumeLayout(false);
            _expressionWrapper.ResumeLayout(false);
            _expressionWrapper.PerformLayout();
            ((ISupportInitialize) _expression.Properties).EndInit();
            _xPathWrapper.Panel.ResumeLayout(false);
            _xPathWrapper.ResumeLayout(false);
            _xPathWrapper.PerformLayout();
            ((ISupportInitialize) _xPath.Properties).EndInit();
            _scrollable.Panel.ResumeLayout(false);
            _scrollable.Panel.PerformLayout();
            _scrollable.ResumeLayout(false);
            _scrollable.PerformLayout();
            _innerTableLayout.ResumeLayout(false);
            _innerTableLayout.PerformLayout();
            ((ISupportInitialize) _isCaseSensitive.CheckEditProperties).EndInit();
            ((ISupportInitialize) _name.TextEditProperties).EndInit();
            ((ISupportInitialize) _isRegExp.CheckEditProperties).EndInit();
            _commandFlowLayout.ResumeLayout(false);
            _commandFlowLayout.PerformLayout();
            _leftActionLayout.ResumeLayout(false);
            _leftActionLayout.PerformLayout();
            garvanexFlowLayoutPanel1.ResumeLayout(false);
            garvanexFlowLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
