using Csc.Views;
namespace Garvanex.Shell.Views
{
    partial class MultiPageView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiPageView));
            this.Panel = new System.Windows.Forms.Panel();
            this._navigatableViews = new Csc.Views.NavigatorViewsControl();
            this.Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this._navigatableViews);
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Name = "Panel";
            // 
            // _navigatableViews
            // 
            this._navigatableViews.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_navigatableViews.Appearance.BackColor")));
            this._navigatableViews.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._navigatableViews, "_navigatableViews");
            this._navigatableViews.IsNavigatorTopBorderVisible = true;
            this._navigatableViews.LookAndFeel.SkinName = "CSC Default";
            this._navigatableViews.LookAndFeel.UseDefaultLookAndFeel = false;
            this._navigatableViews.Name = "_navigatableViews";
            // 
            // MultiPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Panel);
            this.Name = "MultiPageView";
            this.Panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected NavigatorViewsControl _navigatableViews;
        protected System.Windows.Forms.Panel Panel;
    }
}
