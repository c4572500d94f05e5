using System.ComponentModel;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig
{
  public partial class AccessControlConfigView
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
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
      this.SuspendLayout();
      // 
      // AccessControlConfigView
      // 
      this.Name = "GlobalEventView";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
