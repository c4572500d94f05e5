using System.ComponentModel;
using Garvanex.Controls.Layouts;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Storages
{
	partial class ArchiveStatsEntryDetailView
	{
		private IContainer components = null;
	    private Controls.UserControls.CscViewHeaderControl _header;
	    private Controls.UserControls.CscViewFooterControl _footer;
	    private CscFlowLayoutPanel _buttons;
	    private Controls.Controls.CscSimpleButton _ok;
	    private ArchiveStatsEntryGridView _grid;
	    
	    protected override void Dispose(bool disposing)
		{
			if( disposing && components != null ) components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ArchiveStatsEntryDetailView));
            this._footer = new Controls.UserControls.CscViewFooterControl();
            this._buttons = new Controls.Layouts.CscFlowLayoutPanel();
            this._ok = new Controls.Controls.CscSimpleButton();
            this._header = new Controls.UserControls.CscViewHeaderControl();
            this._grid = new ArchiveStatsEntryGridView();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this._buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // _footer
            // 
            resources.ApplyResources(this._footer, "_footer");
            this._footer.Name = "_footer";
            // 
            // _footer.Panel
            // 
            resources.ApplyResources(this._footer.Panel, "_footer.Panel");
            this._footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._footer.Panel.Controls.Add(this._buttons);
            this._footer.Panel.Name = "Panel";
            // 
            // _buttons
            // 
            resources.ApplyResources(this._buttons, "_buttons");
            this._buttons.Controls.Add(this._ok);
            this._buttons.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.InnerPanel;
            this._buttons.Name = "_buttons";
            // 
            // _ok
            // 
            this._ok.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.NormalToolStrip;
            this._ok.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.EditorButtonStyle;
            resources.ApplyResources(this._ok, "_ok");
            this._ok.Name = "_ok";
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            // 
            // _header.Panel
            // 
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.DrawLine = true;
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Icon;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // _grid
            // 
            this._grid.AutoHideActions = false;
            resources.ApplyResources(this._grid, "_grid");
            this._grid.Name = "_grid";
            // 
            // Garvanex.Shell.Views.TableViews.Monitoring.Storages.ArchiveStatsEntryDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._grid);
            this.Controls.Add(this._footer);
            this.Controls.Add(this._header);
            this.Name = "ArchiveStatsEntryDetailView";
            this._footer.Panel.ResumeLayout(false);
            this._footer.Panel.PerformLayout();
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this._buttons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
