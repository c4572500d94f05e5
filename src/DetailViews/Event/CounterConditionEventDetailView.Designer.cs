using Garvanex.Controls.Editors.CustomIconTextEdit;

namespace Garvanex.Shell.Views.DetailViews.Event
{
	partial class CounterConditionEventDetailView
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::Garvanex.Shell.Views.DetailViews.Event.CounterConditionEventDetailView));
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
			this._source.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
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
			this._valueType.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DataInput;
			this._valueType.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Input;
			resources.ApplyResources(this._valueType, "_valueType");
			this._valueType.Name = "_valueType";
			this._valueType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_valueType.Properties.Buttons")))) });
			// 
			// _operator
			// 
			this._operator.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DataInput;
			this._operator.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Input;
			resources.ApplyResources(this._operator, "_operator");
			this._operator.Name = "_operator";
			this._operator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_operator.Properties.Buttons")))) });
			// 
			// _variable
			// 
			this._variable.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DataInput;
			this._variable.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Input;
			resources.ApplyResources(this._variable, "_variable");
			this._variable.Name = "_variable";
			// 
			// _value
			// 
			this._value.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DataInput;
			this._value.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Input;
			resources.ApplyResources(this._value, "_value");
			this._value.Name = "_value";
			// 
			// _operatorLabel
			// 
			this._operatorLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DataReadOnlyBold;
			this._operatorLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FormLabel;
			resources.ApplyResources(this._operatorLabel, "_operatorLabel");
			this._operatorLabel.Name = "_operatorLabel";
			// 
			// _valueLabel
			// 
			this._valueLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DataReadOnlyBold;
			this._valueLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FormLabel;
			resources.ApplyResources(this._valueLabel, "_valueLabel");
			this._valueLabel.Name = "_valueLabel";
			// 
			// _variableLabel
			// 
			this._variableLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DataReadOnlyBold;
			this._variableLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FormLabel;
			resources.ApplyResources(this._variableLabel, "_variableLabel");
			this._variableLabel.Name = "_variableLabel";
			// 
			// _valueTypeLabel
			// 
			this._valueTypeLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DataReadOnlyBold;
			this._valueTypeLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FormLabel;
			resources.ApplyResources(this._valueTypeLabel, "_valueTypeLabel");
			this._valueTypeLabel.Name = "_valueTypeLabel";
			// 
			// _variableDescriptionLabel
			// 
			resources.ApplyResources(this._variableDescriptionLabel, "_variableDescriptionLabel");
			this._variableDescriptionLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DataReadOnlyDetail;
			this._variableDescriptionLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FormDescriptionLabel;
			this._variableDescriptionLabel.Name = "_variableDescriptionLabel";
			// 
			// _valueTypeDescriptionLabel
			// 
			resources.ApplyResources(this._valueTypeDescriptionLabel, "_valueTypeDescriptionLabel");
			this._valueTypeDescriptionLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DataReadOnlyDetail;
			this._valueTypeDescriptionLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FormDescriptionLabel;
			this._valueTypeDescriptionLabel.Name = "_valueTypeDescriptionLabel";
			// 
			// _operatorDescriptionLabel
			// 
			resources.ApplyResources(this._operatorDescriptionLabel, "_operatorDescriptionLabel");
			this._operatorDescriptionLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DataReadOnlyDetail;
			this._operatorDescriptionLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FormDescriptionLabel;
			this._operatorDescriptionLabel.Name = "_operatorDescriptionLabel";
			// 
			// _valueDescriptionLabel
			// 
			resources.ApplyResources(this._valueDescriptionLabel, "_valueDescriptionLabel");
			this._valueDescriptionLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DataReadOnlyDetail;
			this._valueDescriptionLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FormDescriptionLabel;
			this._valueDescriptionLabel.Name = "_valueDescriptionLabel";
			// 
			// cscLabel4
			// 
			this.cscLabel4.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DataInput;
			this.cscLabel4.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SecondaryFormTitle;
			resources.ApplyResources(this.cscLabel4, "cscLabel4");
			this.cscLabel4.Name = "cscLabel4";
			// 
			// CounterConditionEventDetailView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Scrollable);
			this.Name = "CounterConditionEventDetailView";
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

		#endregion
		private Garvanex.Controls.Controls.CscScrollableControl Scrollable;
		private Garvanex.Controls.Controls.CscPanel Panel;
		private Garvanex.Controls.Layouts.CscTableLayoutPanel Table;
		private Garvanex.Controls.UserControls.CscIconEditBox _source;
		private Garvanex.Controls.UserControls.CscTextBox _title;
		protected Garvanex.Controls.UserControls.CscIconEditBox _eventType;
		private Garvanex.Controls.Layouts.CscTableLayoutPanel cscTableLayoutPanel1;
		private Garvanex.Controls.Controls.CscLookupEdit _valueType;
		private Garvanex.Controls.Controls.CscLookupEdit _operator;
		private Garvanex.Controls.Controls.CscTextEdit _variable;
		private Garvanex.Controls.Controls.CscTextEdit _value;
		private Garvanex.Controls.Controls.CscLabel _variableLabel;
		private Garvanex.Controls.Controls.CscLabel _operatorLabel;
		private Garvanex.Controls.Controls.CscLabel _valueLabel;
		private Garvanex.Controls.Controls.CscLabel cscLabel4;
		private Garvanex.Controls.Controls.CscLabel _valueTypeLabel;
		private Garvanex.Controls.Controls.CscLabel _variableDescriptionLabel;
		private Garvanex.Controls.Controls.CscLabel _valueTypeDescriptionLabel;
		private Garvanex.Controls.Controls.CscLabel _operatorDescriptionLabel;
		private Garvanex.Controls.Controls.CscLabel _valueDescriptionLabel;
	}
}
