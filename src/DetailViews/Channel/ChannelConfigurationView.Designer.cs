using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    partial class ChannelConfigurationView
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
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
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelConfigurationView));
            this._innerTableLayout1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._ptzOnvif = new CscSimpleButton();
            this._showImagingProperties = new CscSimpleButton();
            this._openVcaProperties = new CscSimpleButton();
            this._openDeviceInBrowser = new CscSimpleButton();
            this.garvanexLabel1 = new CscLabel();
            this._openProperties = new CscSimpleButton();
            this._tableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this.garvanexHeading21 = new CscHeading2();
            this._innerTableLayout1.SuspendLayout();
            this._tableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // _innerTableLayout1
            // 
            resources.ApplyResources(this._innerTableLayout1, "_innerTableLayout1");
            this._innerTableLayout1.Controls.Add(this._ptzOnvif, 0, 5);
            this._innerTableLayout1.Controls.Add(this._showImagingProperties, 0, 4);
            this._innerTableLayout1.Controls.Add(this._openVcaProperties, 0, 2);
            this._innerTableLayout1.Controls.Add(this._openDeviceInBrowser, 0, 3);
            this._innerTableLayout1.Controls.Add(this.garvanexLabel1, 0, 0);
            this._innerTableLayout1.Controls.Add(this._openProperties, 0, 1);
            this._innerTableLayout1.LineColor = System.Drawing.Color.Empty;
            this._innerTableLayout1.LineWidth = 0F;
            this._innerTableLayout1.Name = "_innerTableLayout1";
            // 
            // _ptzOnvif
            // 
            resources.ApplyResources(this._ptzOnvif, "_ptzOnvif");
            this._ptzOnvif.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.GarvanexButton1;
            this._ptzOnvif.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button1;
            this._ptzOnvif.Name = "_ptzOnvif";
            this._ptzOnvif.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // _showImagingProperties
            // 
            resources.ApplyResources(this._showImagingProperties, "_showImagingProperties");
            this._showImagingProperties.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.GarvanexButton1;
            this._showImagingProperties.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button1;
            this._showImagingProperties.Name = "_showImagingProperties";
            this._showImagingProperties.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // _openVcaProperties
            // 
            resources.ApplyResources(this._openVcaProperties, "_openVcaProperties");
            this._openVcaProperties.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.GarvanexButton1;
            this._openVcaProperties.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button1;
            this._openVcaProperties.Name = "_openVcaProperties";
            this._openVcaProperties.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // _openDeviceInBrowser
            // 
            resources.ApplyResources(this._openDeviceInBrowser, "_openDeviceInBrowser");
            this._openDeviceInBrowser.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.GarvanexButton1;
            this._openDeviceInBrowser.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button1;
            this._openDeviceInBrowser.Name = "_openDeviceInBrowser";
            this._openDeviceInBrowser.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // garvanexLabel1
            // 
            this.garvanexLabel1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("garvanexLabel1.Appearance.Font")));
            resources.ApplyResources(this.garvanexLabel1, "garvanexLabel1");
            this.garvanexLabel1.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.GarvanexLabel1;
            this.garvanexLabel1.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label1;
            this.garvanexLabel1.Name = "garvanexLabel1";
            // 
            // _openProperties
            // 
            resources.ApplyResources(this._openProperties, "_openProperties");
            this._openProperties.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.GarvanexButton1;
            this._openProperties.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button1;
            this._openProperties.Name = "_openProperties";
            this._openProperties.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // _tableLayout
            // 
            resources.ApplyResources(this._tableLayout, "_tableLayout");
            this._tableLayout.Controls.Add(this.garvanexHeading21, 0, 0);
            this._tableLayout.Controls.Add(this._innerTableLayout1, 0, 1);
            this._tableLayout.LineColor = System.Drawing.Color.Empty;
            this._tableLayout.LineWidth = 0F;
            this._tableLayout.Name = "_tableLayout";
            // 
            // garvanexHeading21
            // 
            resources.ApplyResources(this.garvanexHeading21, "garvanexHeading21");
            this.garvanexHeading21.Name = "garvanexHeading21";
            // 
            // ChannelConfigurationView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tableLayout);
            this.Name = "ChannelConfigurationView";
            this._innerTableLayout1.ResumeLayout(false);
            this._innerTableLayout1.PerformLayout();
            this._tableLayout.ResumeLayout(false);
            this._tableLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Garvanex.Controls.Layouts.CscTableLayoutPanel _innerTableLayout1;
        private CscLabel garvanexLabel1;
        private CscSimpleButton _openProperties;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _tableLayout;
        private CscHeading2 garvanexHeading21;
        private CscSimpleButton _openDeviceInBrowser;
        private CscSimpleButton _openVcaProperties;
        private CscSimpleButton _showImagingProperties;
        private CscSimpleButton _ptzOnvif;
    }
}
