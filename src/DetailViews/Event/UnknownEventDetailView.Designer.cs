namespace Garvanex.Shell.Views.DetailViews.Event {
  partial class UnknownEventDetailView {

    protected override void Dispose(bool disposing) {
      if(disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UnknownEventDetailView));
      this._eventType = new Garvanex.Controls.UserControls.CscIconEditBox();
      this.Scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
      this.Panel = new Garvanex.Controls.Controls.CscPanel();
      this.Table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
      this.Scrollable.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
      this.Panel.SuspendLayout();
      this.Table.SuspendLayout();
      this.SuspendLayout();
      // 
      // _eventType
      // 
      resources.ApplyResources(this._eventType, "_eventType");
      this._eventType.EditMaximumSize = new System.Drawing.Size(380, 0);
      this._eventType.Name = "_eventType";
      // 
      // Scrollable.Panel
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
      this.Table.Controls.Add(this._eventType, 0, 0);
      this.Table.Name = "Table";
      // 
      // UnknownEventDetailView
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.Scrollable);
      this.Name = "UnknownEventDetailView";
      this.Scrollable.ResumeLayout(false);
      this.Scrollable.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
      this.Panel.ResumeLayout(false);
      this.Panel.PerformLayout();
      this.Table.ResumeLayout(false);
      this.Table.PerformLayout();
      this.ResumeLayout(false);

    }

    #region Controls
    private System.ComponentModel.IContainer components;
    protected Controls.UserControls.CscIconEditBox _eventType;
    private Controls.Controls.CscScrollableControl Scrollable;
    private Controls.Controls.CscPanel Panel;
    private Controls.Layouts.CscTableLayoutPanel Table;
    #endregion
  }
}
