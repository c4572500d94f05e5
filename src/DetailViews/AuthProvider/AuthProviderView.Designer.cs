namespace Garvanex.Shell.Views.DetailViews.AuthProvider;

partial class AuthProviderView
{
    private System.ComponentModel.IContainer components;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "GlobalEventView";
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
