/*
 * Edits a condition event in a WinForms detail view. The constructor sets up the lookup editors
 * and subscribes to the view's binding and unbinding events. When a view model is bound, it is
 * cast to ConditionEventDetailViewModel and the controls are wired to it. The event type editor is
 * wired to the parent EventViewModel instead. The unbinding handler clears every binding so the
 * next view model starts fresh. The designer region builds the nested table layout that holds the
 * editors.
 */
using System.ComponentModel;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Utililities;
using static CentralServer.ConditionData;
using CentralServer;
using Garvanex.Shell.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Csc.Infrastructure.Extensions;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public class ConditionEventDetailView :CscXtraView
    {
        public ConditionEventDetailView()
        {
            InitializeComponent();
            // Sets the prompt the event type editor shows while its value is empty.
            _eventType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Garvanex.Shell.Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;

            // The lookups are styled here, but their data sources are assigned later, in the
            // binding handler.
            LookupHelpers.DefaultUi(_operator.Properties);
            LookupHelpers.FormatForLookupEntry(_operator.Properties);

            _operator.HandleEmptyText = true;
            _operator.HandleNotInList = true;

            LookupHelpers.DefaultUi(_valueType.Properties);
            LookupHelpers.FormatForLookupEntry(_valueType.Properties);

            _valueType.HandleEmptyText = true;
            _valueType.HandleNotInList = true;
          
            ViewModelBinding += ConditionEventDetailView_ViewModelBinding; 
            ViewModelUnbinding += ConditionEventDetailView_ViewModelUnbinding;
        }

        void ConditionEventDetailView_ViewModelBinding(object sender, System.EventArgs e)
        {
            // The cast throws if a different view model type is bound, and the event type bindings
            // below also require the parent to be an EventViewModel.
            var viewModel = (ConditionEventDetailViewModel) ViewModel;

            // Binds to the parent view model's EventType, not to this view model, and shows the
            // enum through its display-name formatter.
            ControlBindings.AddBinding(_eventType.CscIconTextEditButton.IconTextEdit,
                x => x.EditValue, ((EventViewModel)viewModel.ParentViewModel), x => x.EventType,
                x => Conversion.FormatWith(x, formatter: Globals.Formatters.EnumDisplayNameFormatter),
                null,
                DataSourceUpdateMode.OnPropertyChanged);


            ControlBindings.AddCommandBinding(_eventType.CscIconTextEditButton.SimpleButton, ((EventViewModel)viewModel.ParentViewModel).SelectEventTypeCommand);

            ControlBindings.AddBinding(_title.TextEdit,x => x.EditValue,viewModel,x => x.Title,
                null, null, DataSourceUpdateMode.OnPropertyChanged);

            // One-way only, since the source text box is read-only in the designer and changes go
            // through ChangeSourceCommand. A SourceId of 0 shows the None resource string; any
            // other id is formatted as a resource display name.
            ControlBindings.AddOneWayBinding(_source.CscIconTextEditButton.IconTextEdit,
                x => x.EditValue, viewModel, x => x.SourceId,
                x => x == 0 ? Garvanex.Shell.Properties.Resources.None : Conversion.FormatWith(x, formatter: Globals.Formatters.ResourceDisplayNameFormatter)
                );

            // The icon follows SourceId: 0 clears the image, and any other id looks up its image
            // type in the current session's data cache.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(_source.CscIconTextEditButton.IconTextEdit,
                x => x.Image, viewModel, x => x.SourceId,
                x => x == 0 ? null : ImageHelper.GetImage16(CsObjectHelpers.GetResourceImageType(x, Globals.CurrentSession.DataReader.Cache)));

            ControlBindings.AddCommandBinding(_source.CscIconTextEditButton.SimpleButton, viewModel.ChangeSourceCommand);

            // The lookup lists are filled before the EditValue bindings below, so the lists are
            // populated when those bindings first push their values.
            _operator.Properties.DataSource = viewModel.Operators.ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);
            _valueType.Properties.DataSource = viewModel.ValueTypes.ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);

            ControlBindings.AddBinding(_variable, x => x.EditValue, viewModel, x => x.Variable, null, null, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_operator, x => x.EditValue, viewModel, x => x.Operator, null, null, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_valueType, x => x.EditValue, viewModel, x => x.ValueType, null, null, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_value, x => x.EditValue, viewModel, x => x.Value, null, null, DataSourceUpdateMode.OnPropertyChanged); 

            // Keys must match the view model's property names; each maps to the caption text shown
            // on screen for that field.
            viewModel.FieldNames["Variable"]  = _variableLabel.Text;
            viewModel.FieldNames["Operator"]  = _operatorLabel.Text; 
            viewModel.FieldNames["Value"]  = _valueLabel.Text;
            viewModel.FieldNames["ValueType"]  = _valueTypeLabel.Text; 

            ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = ViewModel});
        }

        void ConditionEventDetailView_ViewModelUnbinding(object sender, System.EventArgs e)
        {
            // The binding handler adds bindings without checking for existing ones, so clearing
            // here stops bindings to an old view model from piling up.
            ControlBindings.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && (this.components != null)) 
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code from Windows Form Designer 

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The outer table stacks event type, title, source and a bold label above an inner table.
        /// Each field in the inner table takes three rows: caption, editor, description.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConditionEventDetailView));
            this.Scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            this.Panel = new Garvanex.Controls.Controls.CscPanel();
            this.Table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._source = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._title = new Garvanex.Controls.UserControls.CscTextBox();
            this._eventType = new Garvanex.Controls.UserControls.CscIconEditBox();
            this.cscTableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._valueType = new Garvanex.Controls.Controls.CscLookupEdit();
            this._operator = new Garvanex.Controls.Controls.CscLookupEdit();
            this._variable = new Garvanex.Controls.Controls.CscTextEdit();
            this._value = new Garvanex.Controls.Controls.CscTextEdit();
            this._operatorLabel = new Garvanex.Controls.Controls.CscLabel();
            this._valueLabel = new Garvanex.Controls.Controls.CscLabel();
            this._variableLabel = new Garvanex.Controls.Controls.CscLabel();
            this._valueTypeLabel = new Garvanex.Controls.Controls.CscLabel();
            this._variableDescriptionLabel = new Garvanex.Controls.Controls.CscLabel();
            this._valueTypeDescriptionLabel = new Garvanex.Controls.Controls.CscLabel();
            this._operatorDescriptionLabel = new Garvanex.Controls.Controls.CscLabel();
            this._valueDescriptionLabel = new Garvanex.Controls.Controls.CscLabel();
            this.cscLabel4 = new Garvanex.Controls.Controls.CscLabel();
            this.Scrollable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._source.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this.cscTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._valueType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._operator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._variable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._value.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // Scrollable
            // 
            this.Scrollable.Panel.Controls.Add(this.Panel);
            resources.ApplyResources(this.Scrollable, "Scrollable");
            this.Scrollable.Name = "Scrollable";
            this.Scrollable.TabStop = false;
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.Panel.ContentImageOffset = new System.Drawing.Point(0, 0);
            this.Panel.Controls.Add(this.Table);
            this.Panel.Name = "Panel";
            // 
            // Table
            // 
            resources.ApplyResources(this.Table, "Table");
            this.Table.Controls.Add(this._source, 0, 2);
            this.Table.Controls.Add(this._title, 0, 1);
            this.Table.Controls.Add(this._eventType, 0, 0);
            this.Table.Controls.Add(this.cscTableLayoutPanel1, 0, 4);
            this.Table.Controls.Add(this.cscLabel4, 0, 3);
            this.Table.Name = "Table";
            // 
            // _source
            // 
            resources.ApplyResources(this._source, "_source");
            this._source.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._source.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._source.IconTextEditProperties.Image = null;
            this._source.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._source.IconTextEditProperties.ReadOnly = true;
            this._source.IsButtonVisible = true;
            this._source.Name = "_source";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // _eventType
            // 
            resources.ApplyResources(this._eventType, "_eventType");
            this._eventType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._eventType.Name = "_eventType";
            // 
            // cscTableLayoutPanel1
            // 
            resources.ApplyResources(this.cscTableLayoutPanel1, "cscTableLayoutPanel1");
            this.cscTableLayoutPanel1.Controls.Add(this._valueType, 0, 4);
            this.cscTableLayoutPanel1.Controls.Add(this._operator, 0, 7);
            this.cscTableLayoutPanel1.Controls.Add(this._variable, 0, 1);
            this.cscTableLayoutPanel1.Controls.Add(this._value, 0, 10);
            this.cscTableLayoutPanel1.Controls.Add(this._operatorLabel, 0, 6);
            this.cscTableLayoutPanel1.Controls.Add(this._valueLabel, 0, 9);
            this.cscTableLayoutPanel1.Controls.Add(this._variableLabel, 0, 0);
            this.cscTableLayoutPanel1.Controls.Add(this._valueTypeLabel, 0, 3);
            this.cscTableLayoutPanel1.Controls.Add(this._variableDescriptionLabel, 0, 2);
            this.cscTableLayoutPanel1.Controls.Add(this._valueTypeDescriptionLabel, 0, 5);
            this.cscTableLayoutPanel1.Controls.Add(this._operatorDescriptionLabel, 0, 8);
            this.cscTableLayoutPanel1.Controls.Add(this._valueDescriptionLabel, 0, 11);
            this.cscTableLayoutPanel1.Name = "cscTableLayoutPanel1";
            // 
            // _valueType
            // 
            this._valueType.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Text;
            this._valueType.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LookupEdit;
            resources.ApplyResources(this._valueType, "_valueType");
            this._valueType.Name = "_valueType";
            this._valueType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_valueType.Properties.Buttons"))))});
            // 
            // _operator
            // 
            this._operator.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Text;
            this._operator.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LookupEdit;
            resources.ApplyResources(this._operator, "_operator");
            this._operator.Name = "_operator";
            this._operator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_operator.Properties.Buttons"))))});
            // 
            // _variable
            // 
            this._variable.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Text;
            this._variable.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LookupEdit;
            resources.ApplyResources(this._variable, "_variable");
            this._variable.Name = "_variable";
            // 
            // _value
            // 
            this._value.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Text;
            this._value.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LookupEdit;
            resources.ApplyResources(this._value, "_value");
            this._value.Name = "_value";
            // 
            // _operatorLabel
            // 
            this._operatorLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TextCaption;
            this._operatorLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LookupEditCaption;
            resources.ApplyResources(this._operatorLabel, "_operatorLabel");
            this._operatorLabel.Name = "_operatorLabel";
            // 
            // _valueLabel
            // 
            this._valueLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TextCaption;
            this._valueLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LookupEditCaption;
            resources.ApplyResources(this._valueLabel, "_valueLabel");
            this._valueLabel.Name = "_valueLabel";
            // 
            // _variableLabel
            // 
            this._variableLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TextCaption;
            this._variableLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LookupEditCaption;
            resources.ApplyResources(this._variableLabel, "_variableLabel");
            this._variableLabel.Name = "_variableLabel";
            // 
            // _valueTypeLabel
            // 
            this._valueTypeLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TextCaption;
            this._valueTypeLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LookupEditCaption;
            resources.ApplyResources(this._valueTypeLabel, "_valueTypeLabel");
            this._valueTypeLabel.Name = "_valueTypeLabel";
            // 
            // _variableDescriptionLabel
            // 
            resources.ApplyResources(this._variableDescriptionLabel, "_variableDescriptionLabel");
            this._variableDescriptionLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LabelSmallFont;
            this._variableDescriptionLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Information;
            this._variableDescriptionLabel.Name = "_variableDescriptionLabel";
            // 
            // _valueTypeDescriptionLabel
            // 
            resources.ApplyResources(this._valueTypeDescriptionLabel, "_valueTypeDescriptionLabel");
            this._valueTypeDescriptionLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LabelSmallFont;
            this._valueTypeDescriptionLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Information;
            this._valueTypeDescriptionLabel.Name = "_valueTypeDescriptionLabel";
            // 
            // _operatorDescriptionLabel
            // 
            resources.ApplyResources(this._operatorDescriptionLabel, "_operatorDescriptionLabel");
            this._operatorDescriptionLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LabelSmallFont;
            this._operatorDescriptionLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Information;
            this._operatorDescriptionLabel.Name = "_operatorDescriptionLabel";
            // 
            // _valueDescriptionLabel
            // 
            resources.ApplyResources(this._valueDescriptionLabel, "_valueDescriptionLabel");
            this._valueDescriptionLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LabelSmallFont;
            this._valueDescriptionLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Information;
            this._valueDescriptionLabel.Name = "_valueDescriptionLabel";
            // 
            // cscLabel4
            // 
            this.cscLabel4.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Text;
            this.cscLabel4.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LabelBoldFont;
            resources.ApplyResources(this.cscLabel4, "cscLabel4");
            this.cscLabel4.Name = "cscLabel4";
            // 
            // ConditionEventDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Scrollable);
            this.Name = "ConditionEventDetailView";
            this.Scrollable.ResumeLayout(false);
            this.Scrollable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Table.ResumeLayout(false);
            this.Table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._source.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.cscTableLayoutPanel1.ResumeLayout(false);
            this.cscTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._valueType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._operator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._variable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._value.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        private Garvanex.Controls.Controls.CscScrollableControl Scrollable;
        private Garvanex.Controls.Controls.CscPanel Panel;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel Table;
        private Garvanex.Controls.UserControls.CscIconEditBox _source;
        private Garvanex.Controls.UserControls.CscTextBox _title;
        /// <summary>
        /// The only protected control, so subclasses can reach the event type editor.
        /// </summary>
        protected Garvanex.Controls.UserControls.CscIconEditBox _eventType;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel cscTableLayoutPanel1;
        private CscLookupEdit _valueType;
        private CscLookupEdit _operator;
        private CscTextEdit _variable;
        private CscTextEdit _value;
        private CscLabel _variableLabel;
        private CscLabel _operatorLabel;
        private CscLabel _valueLabel;
        private CscLabel cscLabel4;
        private CscLabel _valueTypeLabel;
        private CscLabel _variableDescriptionLabel;
        private CscLabel _valueTypeDescriptionLabel;
        private CscLabel _operatorDescriptionLabel;
        private CscLabel _valueDescriptionLabel; 

        #endregion
    }
}
