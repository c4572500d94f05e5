namespace Garvanex.Shell.Views.TableViews.Monitoring.Channels
{
	partial class NotificationsEntryDetailView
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

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotificationsEntryDetailView));
			this._footer = new Garvanex.Controls.UserControls.CscViewFooterControl();
			this._buttons = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
			this._ok = new Garvanex.Controls.Controls.CscSimpleButton();
			this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
			this._grid = new Garvanex.Shell.Views.TableViews.Monitoring.Channels.NotificationsEntryGridView();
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
			this._buttons.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.BoldTextOrOptionsPanel;
			this._buttons.Name = "_buttons";
			// 
			// _ok
			// 
			this._ok.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ButtonOnLightBackground;
			this._ok.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.OnLightPanelOrAccent;
			resources.ApplyResources(this._ok, "_ok");
			this._ok.Name = "_ok";
			// 
			// _header
			// 
			resources.ApplyResources(this._header, "_header");
			// 
			// _header.ControlPanel
			// 
			resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
			this._header.ControlPanel.Name = "Panel";
			this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.ColoredWithWindowsIcons;
			this._header.IsFormHeader = true;
			this._header.Name = "_header";
			// 
			// _grid
			// 
			this._grid.AutoHideActions = false;
			resources.ApplyResources(this._grid, "_grid");
			this._grid.Name = "_grid";
			// 
			// NotificationsEntryDetailView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._grid);
			this.Controls.Add(this._footer);
			this.Controls.Add(this._header);
			this.Name = "NotificationsEntryDetailView";
			this._footer.Panel.ResumeLayout(false);
			this._footer.Panel.PerformLayout();
			this._footer.ResumeLayout(false);
			this._footer.PerformLayout();
			this._buttons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion



		private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
		private Garvanex.Controls.UserControls.CscViewFooterControl _footer;
		private Garvanex.Controls.Layouts.CscFlowLayoutPanel _buttons;
		private Garvanex.Controls.Controls.CscSimpleButton _ok;
		private NotificationsEntryGridView _grid;


	}
}
