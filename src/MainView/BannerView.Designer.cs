using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Drawing;
using System.Resources;

namespace Garvanex.Shell.Views.MainView
{
    partial class BannerView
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
            if(disposing && (components != null))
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
            _label = new Controls.Controls.CscLabel();
            SuspendLayout();
            // 
            // _label
            // 
            _label.AllowGlyphSkinning = DefaultBoolean.True;
            _label.AllowHtmlString = true;
            _label.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            _label.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            _label.AutoSizeMode = LabelAutoSizeMode.Vertical;
            _label.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Inverted;
            _label.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Large;
            _label.Dock = System.Windows.Forms.DockStyle.Fill;
            _label.Location = new Point(0, 0);
            _label.Name = "_label";
            _label.Size = new Size(578, 369);
            _label.TabIndex = 0;
            _label.Text = "[ProductName] Console";
            // 
            // BannerView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_label);
            Name = "BannerView";
            Size = new Size(578, 369);
            ResumeLayout(false);
        }

        #endregion

        private Controls.Controls.CscLabel _label;
    }
}
