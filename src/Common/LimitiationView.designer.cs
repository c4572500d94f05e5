namespace Garvanex.Shell.Views.Common
{
    partial class LimitiationView
    {
        #region Components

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

        #endregion

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LimitiationView));
            this._panel = new Garvanex.Controls.Controls.CscPanel();
            this._tableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._caption = new Garvanex.Controls.Controls.CscLabel();
            this._content = new Garvanex.Controls.Controls.CscLabel();
            this._contact = new Garvanex.Controls.Controls.CscLabel();
            this._controls = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._manageLicense = new Garvanex.Controls.Controls.CscSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            this._tableLayout.SuspendLayout();
            this._controls.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panel
            // 
            resources.ApplyResources(this._panel, "_panel");
            this._panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._panel.ContentImage = global::Garvanex.Shell.Images.bg_150_alert;
            this._panel.ContentImageAlignment = System.Drawing.ContentAlignment.TopLeft;
            this._panel.ContentImageOffset = new System.Drawing.Point(-25, 15);
            this._panel.Controls.Add(this._tableLayout);
            this._panel.Name = "_panel";
            // 
            // _tableLayout
            // 
            resources.ApplyResources(this._tableLayout, "_tableLayout");
            this._tableLayout.BackColor = System.Drawing.Color.Transparent;
            this._tableLayout.Controls.Add(this._caption, 1, 1);
            this._tableLayout.Controls.Add(this._content, 1, 2);
            this._tableLayout.Controls.Add(this._contact, 1, 3);
            this._tableLayout.Controls.Add(this._controls, 1, 4);
            this._tableLayout.Name = "_tableLayout";
            // 
            // _caption
            // 
            this._caption.AllowHtmlString = true;
            resources.ApplyResources(this._caption, "_caption");
            this._caption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DefaultHeaderLabelStyle;
            this._caption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DefaultHeaderLabelStyle;
            this._caption.Cursor = System.Windows.Forms.Cursors.Default;
            this._caption.Name = "_caption";
            // 
            // _content
            // 
            this._content.AllowHtmlString = true;
            this._content.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DefaultParagraphLabelStyle;
            this._content.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DefaultLabelStyle;
            resources.ApplyResources(this._content, "_content");
            this._content.Name = "_content";
            this._content.OpenHyperlinks = true;
            // 
            // _contact
            // 
            this._contact.AllowHtmlString = true;
            resources.ApplyResources(this._contact, "_contact");
            this._contact.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DefaultParagraphLabelStyle;
            this._contact.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DefaultLinkLabelStyle;
            this._contact.Cursor = System.Windows.Forms.Cursors.Hand;
            this._contact.Name = "_contact";
            this._contact.OpenHyperlinks = true;
            // 
            // _controls
            // 
            resources.ApplyResources(this._controls, "_controls");
            this._controls.Controls.Add(this._manageLicense);
            this._controls.Name = "_controls";
            // 
            // _manageLicense
            // 
            resources.ApplyResources(this._manageLicense, "_manageLicense");
            this._manageLicense.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.PrimaryActionButtonStyle;
            this._manageLicense.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ControlButtonStyle;
            this._manageLicense.Name = "_manageLicense";
            // 
            // LimitiationView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panel);
            this.DoubleBuffered = true;
            this.Name = "LimitiationView";
            ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            this._panel.PerformLayout();
            this._tableLayout.ResumeLayout(false);
            this._tableLayout.PerformLayout();
            this._controls.ResumeLayout(false);
            this._controls.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Garvanex.Controls.Controls.CscPanel _panel;
        private Controls.Layouts.CscTableLayoutPanel _tableLayout;
        private Controls.Controls.CscLabel _caption;
        private Controls.Controls.CscLabel _content;
        private Controls.Controls.CscLabel _contact;
        private Garvanex.Controls.Controls.CscSimpleButton _manageLicense;
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel _controls;
    }
}
