namespace Garvanex.Shell.Views.DetailViews.ExternalService.ActiveGuard
{
	public partial class ActiveGuardEventsEditorView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActiveGuardEventsEditorView));
			this._scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
			this._innerTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._name = new Garvanex.Controls.UserControls.CscTextBox();
			this._alarmType = new Garvanex.Controls.UserControls.CscLookupEditBox();
			this._watchlist = new Garvanex.Controls.UserControls.CscIconEditBox();
			this._botomLine = new Garvanex.Controls.UserControls.CscLine();
			this._commandFlowLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
			this._apply = new Garvanex.Controls.Controls.CscSimpleButton();
			this._cancel = new Garvanex.Controls.Controls.CscSimpleButton();
			this.cscLine1 = new Garvanex.Controls.UserControls.CscLine();
			this._leftActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
			this._caption = new Garvanex.Controls.Controls.CscLabel();
			this._scrollable.Panel.SuspendLayout();
			this._scrollable.SuspendLayout();
			this._innerTableLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._name.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._watchlist.IconTextEditProperties)).BeginInit();
			this._commandFlowLayout.SuspendLayout();
			this._leftActionLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// _scrollable
			// 
			this._scrollable.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this._scrollable, "_scrollable");
			this._scrollable.Name = "_scrollable";
			// 
			// _scrollable.Panel
			// 
			this._scrollable.Panel.Controls.Add(this._innerTableLayout);
			// 
			// _innerTableLayout
			// 
			resources.ApplyResources(this._innerTableLayout, "_innerTableLayout");
			this._innerTableLayout.Controls.Add(((System.Windows.Forms.Control)(this._name)), 0, 0);
			this._innerTableLayout.Controls.Add(((System.Windows.Forms.Control)(this._alarmType)), 0, 1);
			this._innerTableLayout.Controls.Add(((System.Windows.Forms.Control)(this._watchlist)), 0, 2);
			this._innerTableLayout.LineColor = System.Drawing.Color.Empty;
			this._innerTableLayout.LineWidth = 0F;
			this._innerTableLayout.Name = "_innerTableLayout";
			// 
			// _name
			// 
			resources.ApplyResources(this._name, "_name");
			this._name.EditMaximumSize = new System.Drawing.Size(0, 0);
			this._name.Name = "_name";
			this._name.TextEditProperties.UseChangedBackColor = true;
			// 
			// _alarmType
			// 
			resources.ApplyResources(this._alarmType, "_alarmType");
			this._alarmType.EditMaximumSize = new System.Drawing.Size(0, 0);
			this._alarmType.Name = "_alarmType";
			// 
			// _watchlist
			// 
			resources.ApplyResources(this._watchlist, "_watchlist");
			this._watchlist.EditMaximumSize = new System.Drawing.Size(0, 0);
			this._watchlist.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			this._watchlist.IconTextEditProperties.Image = null;
			this._watchlist.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.None;
			this._watchlist.IconTextEditProperties.ReadOnly = true;
			this._watchlist.IconTextEditProperties.UseChangedBackColor = true;
			this._watchlist.IsButtonVisible = true;
			this._watchlist.Name = "_watchlist";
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
			this._commandFlowLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Layout;
			this._commandFlowLayout.Name = "_commandFlowLayout";
			// 
			// _apply
			// 
			resources.ApplyResources(this._apply, "_apply");
			this._apply.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ButtonApplying;
			this._apply.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Window;
			this._apply.Name = "_apply";
			this._apply.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// _cancel
			// 
			resources.ApplyResources(this._cancel, "_cancel");
			this._cancel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ButtonApplying;
			this._cancel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Window;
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
			this._leftActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Layout;
			this._leftActionLayout.Name = "_leftActionLayout";
			// 
			// _caption
			// 
			this._caption.AutoEllipsis = true;
			resources.ApplyResources(this._caption, "_caption");
			this._caption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Item;
			this._caption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Caption;
			this._caption.Name = "_caption";
			// 
			// ActiveGuardEventsEditorView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._scrollable);
			this.Controls.Add(this._botomLine);
			this.Controls.Add(this._commandFlowLayout);
			this.Controls.Add(this.cscLine1);
			this.Controls.Add(this._leftActionLayout);
			this.Name = "ActiveGuardEventsEditorView";
			this._scrollable.Panel.ResumeLayout(false);
			this._scrollable.Panel.PerformLayout();
			this._scrollable.ResumeLayout(false);
			this._scrollable.PerformLayout();
			this._innerTableLayout.ResumeLayout(false);
			this._innerTableLayout.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._name.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._watchlist.IconTextEditProperties)).EndInit();
			this._commandFlowLayout.ResumeLayout(false);
			this._commandFlowLayout.PerformLayout();
			this._leftActionLayout.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Garvanex.Controls.Controls.CscScrollableControl _scrollable;
		private Garvanex.Controls.Layouts.CscTableLayoutPanel _innerTableLayout;
		private Garvanex.Controls.Layouts.CscFlowLayoutPanel _commandFlowLayout;
		private Garvanex.Controls.Controls.CscSimpleButton _apply;
		private Garvanex.Controls.Controls.CscSimpleButton _cancel;
		private Garvanex.Controls.Layouts.CscFlowLayoutPanel _leftActionLayout;
		private Garvanex.Controls.Controls.CscLabel _caption;
		private Garvanex.Controls.UserControls.CscLine cscLine1;
		private Garvanex.Controls.UserControls.CscLine _botomLine;
		private Garvanex.Controls.UserControls.CscIconEditBox _watchlist;
		private Garvanex.Controls.UserControls.CscLookupEditBox _alarmType;
		private Garvanex.Controls.UserControls.CscTextBox _name;
	}
}
