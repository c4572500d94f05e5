namespace Garvanex.Shell.Views.BulkEdit.MultipleChannel.Pages.VideoConfiguration;

using System;
using System.ComponentModel;
using System.Windows.Forms;

using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.Shapes;
using Garvanex.Controls.UserControls;

partial class StreamEditorView
{
    private IContainer components;
    private CscTableLayoutPanel _garvanexTableLayoutPanel1;
    private CscLine _line1;
    private CscScrollableControl _scrollable;
    private CscFlowLayoutPanel _commandFlowLayout;
    private CscSimpleButton _cancelButton;
    private CscSimpleButton _applyButton;
    private CscLabel _countLabel;
    private CscTableLayoutPanel _table;
    private CscViewHeaderControl _substreamHeader;
    private StreamView _substream;
    private StreamView _stream;
    private CscViewHeaderControl mainStreamHeader;
    private Panel Panel;
    private CscLine _substreamTopLine;

    protected override void Dispose(Boolean disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(StreamEditorView));
        this._garvanexTableLayoutPanel1 = new CscTableLayoutPanel();
        this._scrollable = new CscScrollableControl();
        this._commandFlowLayout = new CscFlowLayoutPanel();
        this._applyButton = new CscSimpleButton();
        this._cancelButton = new CscSimpleButton();
        this._countLabel = new CscLabel();
        this._line1 = new CscLine();
        this._table = new CscTableLayoutPanel();
        this.mainStreamHeader = new CscViewHeaderControl();
        this.Panel = new System.Windows.Forms.Panel();
        this._substreamHeader = new CscViewHeaderControl();
        this._stream = new StreamView();
        this._substream = new StreamView();
        this._substreamTopLine = new CscLine();
        this._garvanexTableLayoutPanel1.SuspendLayout();
        this._scrollable.SuspendLayout();
        this._commandFlowLayout.SuspendLayout();
        this._table.SuspendLayout();
        this.SuspendLayout();
        // 
        // _garvanexTableLayoutPanel1
        // 
        resources.ApplyResources(this._garvanexTableLayoutPanel1, "_garvanexTableLayoutPanel1");
        this._garvanexTableLayoutPanel1.Controls.Add(this._scrollable, 0, 0);
        this._garvanexTableLayoutPanel1.Controls.Add(this._commandFlowLayout, 0, 2);
        this._garvanexTableLayoutPanel1.Controls.Add(this._line1, 0, 1);
        this._garvanexTableLayoutPanel1.Name = "_garvanexTableLayoutPanel1";
        // 
        // _scrollable
        // 
        this._scrollable.Panel.Controls.Add(this._table);
        resources.ApplyResources(this._scrollable, "_scrollable");
        this._scrollable.Name = "_scrollable";
        this._scrollable.TabStop = false;
        // 
        // _commandFlowLayout
        // 
        resources.ApplyResources(this._commandFlowLayout, "_commandFlowLayout");
        this._commandFlowLayout.Controls.Add(this._applyButton);
        this._commandFlowLayout.Controls.Add(this._cancelButton);
        this._commandFlowLayout.Controls.Add(this._countLabel);
        this._commandFlowLayout.CscControlProperties.ControlStyle = ControlStyleKind.ScrimLayout;
        this._commandFlowLayout.Name = "_commandFlowLayout";
        // 
        // _applyButton
        // 
        resources.ApplyResources(this._applyButton, "_applyButton");
        this._applyButton.CscControlProperties.ControlStyle = ControlStyleKind.NormalButton;
        this._applyButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.NormalButton;
        this._applyButton.Name = "_applyButton";
        this._applyButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
        // 
        // _cancelButton
        // 
        resources.ApplyResources(this._cancelButton, "_cancelButton");
        this._cancelButton.CscControlProperties.ControlStyle = ControlStyleKind.NormalButton;
        this._cancelButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.NormalButton;
        this._cancelButton.Name = "_cancelButton";
        this._cancelButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
        // 
        // _countLabel
        // 
        this._countLabel.CscControlProperties.ControlStyle = ControlStyleKind.NormalText;
        this._countLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.NormalText;
        resources.ApplyResources(this._countLabel, "_countLabel");
        this._countLabel.Name = "_countLabel";
        // 
        // _line1
        // 
        resources.ApplyResources(this._line1, "_line1");
        this._line1.LineWidth = 1;
        this._line1.Name = "_line1";
        this._line1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
        // 
        // _table
        // 
        resources.ApplyResources(this._table, "_table");
        this._table.Controls.Add(this._substreamHeader, 0, 3);
        this._table.Controls.Add(this._substream, 0, 4);
        this._table.Controls.Add(this._stream, 0, 1);
        this._table.Controls.Add(this.mainStreamHeader, 0, 0);
        this._table.Controls.Add(this._substreamTopLine, 0, 2);
        this._table.Name = "_table";
        // 
        // mainStreamHeader
        // 
        resources.ApplyResources(this.mainStreamHeader, "mainStreamHeader");
        // 
        // mainStreamHeader.Panel
        // 
        resources.ApplyResources(this.mainStreamHeader.ControlPanel, "mainStreamHeader.Panel");
        this.mainStreamHeader.ControlPanel.Name = "Panel";
        this.mainStreamHeader.DrawLine = true;
        this.mainStreamHeader.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.NoLeft;
        this.mainStreamHeader.IsFormHeader = false;
        this.mainStreamHeader.Name = "mainStreamHeader";
        // 
        // Panel
        // 
        resources.ApplyResources(this.Panel, "Panel");
        this.Panel.Name = "Panel";
        // 
        // _substreamHeader
        // 
        resources.ApplyResources(this._substreamHeader, "_substreamHeader");
        // 
        // _substreamHeader.Panel
        // 
        resources.ApplyResources(this._substreamHeader.ControlPanel, "_substreamHeader.Panel");
        this._substreamHeader.ControlPanel.Name = "Panel";
        this._substreamHeader.DrawLine = true;
        this._substreamHeader.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.NoLeft;
        this._substreamHeader.IsFormHeader = false;
        this._substreamHeader.Name = "_substreamHeader";
        // 
        // _stream
        // 
        resources.ApplyResources(this._stream, "_stream");
        this._stream.Name = "_stream";
        // 
        // _substream
        // 
        resources.ApplyResources(this._substream, "_substream");
        this._substream.Name = "_substream";
        // 
        // _substreamTopLine
        // 
        resources.ApplyResources(this._substreamTopLine, "_substreamTopLine");
        this._substreamTopLine.LineWidth = 1;
        this._substreamTopLine.Name = "_substreamTopLine";
        this._substreamTopLine.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
        // 
        // StreamEditorView
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this._garvanexTableLayoutPanel1);
        this.Name = "StreamEditorView";
        this._garvanexTableLayoutPanel1.ResumeLayout(false);
        this._garvanexTableLayoutPanel1.PerformLayout();
        this._scrollable.ResumeLayout(false);
        this._scrollable.PerformLayout();
        this._commandFlowLayout.ResumeLayout(false);
        this._commandFlowLayout.PerformLayout();
        this._table.ResumeLayout(false);
        this._table.PerformLayout();
        this.ResumeLayout(false);
    }
}
