using System;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Subjects
{
    partial class TestQueryView : CscXtraView
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._footer = new Garvanex.Controls.UserControls.CscViewFooterControl();
            this.garvanexFlowLayoutPanel1 = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._cancel = new Garvanex.Controls.Controls.CscSimpleButton();
            this._ok = new Garvanex.Controls.Controls.CscSimpleButton();
            this._scrollable = new Garvanex.Controls.Controls.CscXtraScrollableControl();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._source = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._flagsWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this.garvanexFlowLayoutPanel2 = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._flagsLPR = new Garvanex.Controls.Controls.CscCheckEdit();
            this._flagsFR = new Garvanex.Controls.Controls.CscCheckEdit();
            this._text = new Garvanex.Controls.UserControls.CscTextBox();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this.garvanexFlowLayoutPanel1.SuspendLayout();
            this._scrollable.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._source.IconTextEditProperties)).BeginInit();
            this._flagsWrapper.Panel.SuspendLayout();
            this._flagsWrapper.SuspendLayout();
            this.garvanexFlowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._flagsLPR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._flagsFR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._text.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _header
            // 
            this._header.AutoSize = true;
            this._header.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _header.ControlPanel
            // 
            this._header.ControlPanel.AutoSize = true;
            this._header.ControlPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._header.ControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._header.ControlPanel.Location = new System.Drawing.Point(0, 0);
            this._header.ControlPanel.Margin = new System.Windows.Forms.Padding(0);
            this._header.ControlPanel.MinimumSize = new System.Drawing.Size(10, 0);
            this._header.ControlPanel.Name = "Panel";
            this._header.ControlPanel.Size = new System.Drawing.Size(10, 30);
            this._header.ControlPanel.TabIndex = 17;
            this._header.Dock = System.Windows.Forms.DockStyle.Top;
            this._header.DrawLine = true;
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Display;
            this._header.IsFormHeader = true;
            this._header.Location = new System.Drawing.Point(0, 0);
            this._header.Margin = new System.Windows.Forms.Padding(0);
            this._header.Name = "_header";
            this._header.Size = new System.Drawing.Size(523, 6);
            this._header.TabIndex = 0;
            this._header.Text = "Query";
            // 
            // _footer
            // 
            this._footer.AutoSize = true;
            this._footer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this._footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._footer.Location = new System.Drawing.Point(0, 280);
            this._footer.Name = "_footer";
            // 
            // _footer.Panel
            // 
            this._footer.Panel.AutoSize = true;
            this._footer.Panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this._footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._footer.Panel.Controls.Add(this.garvanexFlowLayoutPanel1);
            this._footer.Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._footer.Panel.Location = new System.Drawing.Point(0, 1);
            this._footer.Panel.Margin = new System.Windows.Forms.Padding(0);
            this._footer.Panel.Name = "Panel";
            this._footer.Panel.Size = new System.Drawing.Size(523, 60);
            this._footer.Panel.TabIndex = 1;
            this._footer.Size = new System.Drawing.Size(523, 61);
            this._footer.TabIndex = 2;
            // 
            // garvanexFlowLayoutPanel1
            // 
            this.garvanexFlowLayoutPanel1.AutoSize = true;
            this.garvanexFlowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.garvanexFlowLayoutPanel1.Controls.Add(this._cancel);
            this.garvanexFlowLayoutPanel1.Controls.Add(this._ok);
            this.garvanexFlowLayoutPanel1.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this.garvanexFlowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.garvanexFlowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.garvanexFlowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.garvanexFlowLayoutPanel1.Margin = new System.Windows.Forms.Padding(5);
            this.garvanexFlowLayoutPanel1.MinimumSize = new System.Drawing.Size(100, 30);
            this.garvanexFlowLayoutPanel1.Name = "garvanexFlowLayoutPanel1";
            this.garvanexFlowLayoutPanel1.Padding = new System.Windows.Forms.Padding(15, 10, 15, 10);
            this.garvanexFlowLayoutPanel1.Size = new System.Drawing.Size(523, 60);
            this.garvanexFlowLayoutPanel1.TabIndex = 2;
            this.garvanexFlowLayoutPanel1.WrapContents = false;
            // 
            // _cancel
            // 
            this._cancel.AutoSize = true;
            ((Garvanex.Controls.Controls.CscControlProperties)this._cancel.CscControlProperties).ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._cancel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FormButton;
            this._cancel.Location = new System.Drawing.Point(388, 15);
            this._cancel.Margin = new System.Windows.Forms.Padding(5);
            this._cancel.MinimumSize = new System.Drawing.Size(100, 30);
            this._cancel.Name = "_cancel";
            this._cancel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._cancel.Size = new System.Drawing.Size(100, 30);
            this._cancel.TabIndex = 1;
            this._cancel.Text = "Cancel";
            // 
            // _ok
            // 
            this._ok.AutoSize = true;
            ((Garvanex.Controls.Controls.CscControlProperties)this._ok.CscControlProperties).ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._ok.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FormButton;
            this._ok.Location = new System.Drawing.Point(278, 15);
            this._ok.Margin = new System.Windows.Forms.Padding(5);
            this._ok.MinimumSize = new System.Drawing.Size(100, 30);
            this._ok.Name = "_ok";
            this._ok.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._ok.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._ok.Size = new System.Drawing.Size(100, 30);
            this._ok.TabIndex = 0;
            this._ok.Text = "Run";
            // 
            // _scrollable
            // 
            this._scrollable.Controls.Add(this._table);
            this._scrollable.Dock = System.Windows.Forms.DockStyle.Fill;
            this._scrollable.Location = new System.Drawing.Point(0, 6);
            this._scrollable.Name = "_scrollable";
            this._scrollable.Size = new System.Drawing.Size(523, 274);
            this._scrollable.TabIndex = 3;
            // 
            // _table
            // 
            this._table.AutoSize = true;
            this._table.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._table.ColumnCount = 1;
            this._table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._table.Controls.Add(this._source, 0, 2);
            this._table.Controls.Add(this._flagsWrapper, 0, 1);
            this._table.Controls.Add(this._text, 0, 0);
            this._table.Dock = System.Windows.Forms.DockStyle.Top;
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Location = new System.Drawing.Point(0, 0);
            this._table.Margin = new System.Windows.Forms.Padding(0);
            this._table.Name = "_table";
            this._table.Padding = new System.Windows.Forms.Padding(5);
            this._table.RowCount = 3;
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._table.Size = new System.Drawing.Size(523, 265);
            this._table.TabIndex = 4;
            // 
            // _source
            // 
            this._source.AutoSize = true;
            this._source.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._source.ButtonText = "Change...";
            this._source.Caption = "Source channel";
            this._source.Description = "Source channel ";
            this._source.Dock = System.Windows.Forms.DockStyle.Fill;
            this._source.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._source.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            // 
            // _source.IconTextEditProperties
            // 
            this._source.IconTextEditProperties.Image = null;
            this._source.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._source.IconTextEditProperties.ReadOnly = true;
            this._source.IsButtonVisible = true;
            this._source.Location = new System.Drawing.Point(10, 180);
            this._source.Margin = new System.Windows.Forms.Padding(5);
            this._source.Name = "_source";
            this._source.Size = new System.Drawing.Size(503, 75);
            this._source.TabIndex = 4;
            // 
            // _flagsWrapper
            // 
            this._flagsWrapper.AutoSize = true;
            this._flagsWrapper.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._flagsWrapper.Caption = "Flags";
            this._flagsWrapper.Description = "Tag usage flags";
            this._flagsWrapper.Dock = System.Windows.Forms.DockStyle.Top;
            this._flagsWrapper.Location = new System.Drawing.Point(10, 95);
            this._flagsWrapper.Margin = new System.Windows.Forms.Padding(5);
            this._flagsWrapper.Name = "_flagsWrapper";
            // 
            // _flagsWrapper.Panel
            // 
            this._flagsWrapper.Panel.AutoSize = true;
            this._flagsWrapper.Panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._flagsWrapper.Panel.Controls.Add(this.garvanexFlowLayoutPanel2);
            this._flagsWrapper.Panel.Dock = System.Windows.Forms.DockStyle.Top;
            this._flagsWrapper.Panel.Location = new System.Drawing.Point(0, 30);
            this._flagsWrapper.Panel.Margin = new System.Windows.Forms.Padding(0);
            this._flagsWrapper.Panel.Name = "Panel";
            this._flagsWrapper.Panel.Size = new System.Drawing.Size(503, 30);
            this._flagsWrapper.Panel.TabIndex = 12;
            this._flagsWrapper.PanelDockStyle = null;
            this._flagsWrapper.Size = new System.Drawing.Size(503, 75);
            this._flagsWrapper.TabIndex = 3;
            // 
            // garvanexFlowLayoutPanel2
            // 
            this.garvanexFlowLayoutPanel2.AutoSize = true;
            this.garvanexFlowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.garvanexFlowLayoutPanel2.Controls.Add(this._flagsLPR);
            this.garvanexFlowLayoutPanel2.Controls.Add(this._flagsFR);
            this.garvanexFlowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.garvanexFlowLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.garvanexFlowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.garvanexFlowLayoutPanel2.Name = "garvanexFlowLayoutPanel2";
            this.garvanexFlowLayoutPanel2.Size = new System.Drawing.Size(503, 30);
            this.garvanexFlowLayoutPanel2.TabIndex = 0;
            this.garvanexFlowLayoutPanel2.WrapContents = false;
            // 
            // _flagsLPR
            // 
            ((Garvanex.Controls.Controls.CscControlProperties)this._flagsLPR.CscControlProperties).ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.RadioButton;
            this._flagsLPR.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.RadioGroupChild;
            this._flagsLPR.Location = new System.Drawing.Point(0, 0);
            this._flagsLPR.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this._flagsLPR.MinimumSize = new System.Drawing.Size(0, 30);
            this._flagsLPR.Name = "_flagsLPR";
            this._flagsLPR.Properties.AutoWidth = true;
            this._flagsLPR.Properties.Caption = "LPR";
            this._flagsLPR.Size = new System.Drawing.Size(65, 23);
            this._flagsLPR.TabIndex = 0;
            // 
            // _flagsFR
            // 
            ((Garvanex.Controls.Controls.CscControlProperties)this._flagsFR.CscControlProperties).ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.RadioButton;
            this._flagsFR.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.RadioGroupChild;
            this._flagsFR.Location = new System.Drawing.Point(70, 0);
            this._flagsFR.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this._flagsFR.MinimumSize = new System.Drawing.Size(0, 30);
            this._flagsFR.Name = "_flagsFR";
            this._flagsFR.Properties.AutoWidth = true;
            this._flagsFR.Properties.Caption = "FR";
            this._flagsFR.Size = new System.Drawing.Size(57, 23);
            this._flagsFR.TabIndex = 1;
            // 
            // _text
            // 
            this._text.AutoSize = true;
            this._text.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._text.Caption = "Text";
            this._text.Description = "Text to be matched in the database";
            this._text.Dock = System.Windows.Forms.DockStyle.Top;
            this._text.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._text.Location = new System.Drawing.Point(10, 10);
            this._text.Margin = new System.Windows.Forms.Padding(5);
            this._text.Name = "_text";
            this._text.Size = new System.Drawing.Size(503, 75);
            this._text.TabIndex = 0;
            // 
            // _text.TextEditProperties
            // 
            this._text.TextEditProperties.AutoHeight = false;
            // 
            // TestQueryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this._scrollable);
            this.Controls.Add(this._footer);
            this.Controls.Add(this._header);
            this.MaximumSize = new System.Drawing.Size(640, 480);
            this.Name = "TestQueryView";
            this.Size = new System.Drawing.Size(523, 341);
            this._footer.Panel.ResumeLayout(false);
            this._footer.Panel.PerformLayout();
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this.garvanexFlowLayoutPanel1.ResumeLayout(false);
            this.garvanexFlowLayoutPanel1.PerformLayout();
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._source.IconTextEditProperties)).EndInit();
            this._flagsWrapper.Panel.ResumeLayout(false);
            this._flagsWrapper.Panel.PerformLayout();
            this._flagsWrapper.ResumeLayout(false);
            this._flagsWrapper.PerformLayout();
            this.garvanexFlowLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._flagsLPR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._flagsFR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._text.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
        private Garvanex.Controls.UserControls.CscViewFooterControl _footer;
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel garvanexFlowLayoutPanel1;
        private Garvanex.Controls.Controls.CscSimpleButton _cancel;
        private Garvanex.Controls.Controls.CscSimpleButton _ok;
        private Garvanex.Controls.Controls.CscXtraScrollableControl _scrollable;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.CscIconEditBox _source;
        private Garvanex.Controls.UserControls.CscWrapper _flagsWrapper;
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel garvanexFlowLayoutPanel2;
        private Garvanex.Controls.Controls.CscCheckEdit _flagsLPR;
        private Garvanex.Controls.Controls.CscCheckEdit _flagsFR;
        private Garvanex.Controls.UserControls.CscTextBox _text;
    }
}
