namespace Garvanex.Shell.Views.DetailViews.Shared.TimeBasedAccess
{
	using System.ComponentModel;
	using System.Windows.Forms;

	using Garvanex.Controls.Controls;
	using Garvanex.Controls.Layouts;

	partial class TimeBasedAccessPageView
	{
		private IContainer components = null;
		private CscTableLayoutPanel _table;
		private System.Windows.Forms.Panel Panel;
		private Garvanex.Controls.UserControls.CscIconEditBox _schedule;
		private CscSimpleButton _showEffectiveSchedule;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeBasedAccessPageView));
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this.Panel = new System.Windows.Forms.Panel();
            this._schedule = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._showEffectiveSchedule = new Garvanex.Controls.Controls.CscSimpleButton();
            _table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_schedule.IconTextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._showEffectiveSchedule, 0, 1);
            this._table.Controls.Add(this._schedule, 0, 0);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Name = "Panel";
            // 
            // _schedule
            // 
            resources.ApplyResources(this._schedule, "_schedule");
            this._schedule.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._schedule.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._schedule.IconTextEditProperties.Image = null;
            this._schedule.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Right;
            this._schedule.IconTextEditProperties.ReadOnly = true;
            this._schedule.IsButtonVisible = true;
            this._schedule.Name = "_schedule";

            // 
            // _showEffectiveSchedule
            // 
            resources.ApplyResources(this._showEffectiveSchedule, "_showEffectiveSchedule");
            this._showEffectiveSchedule.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ButtonForDarkBackground;
            this._showEffectiveSchedule.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GreenButton;
            this._showEffectiveSchedule.Name = "_showEffectiveSchedule";

            // 
            // this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "TimeBasedAccessPageView";
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_schedule.IconTextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
	}
}
