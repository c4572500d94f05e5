using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Tools.Formatters;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.BulkEdit.MultipleChannel;
using DevExpress.Utils;
using System.ComponentModel;
using VMSManagedDevices.Serialization;
using VMSManagedDevices.Serialization.Data;
using Resources = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public partial class StreamConfigurationView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private CscTableLayoutPanel cscTableLayoutPanel1;
        private CscLookupEditBox2 _profile;
        private CscLookupEditBox2 _framerate;
        private CscLookupEditBox2 _bitrate;
        private CscLookupEditBox2 _bitrateMode;
        private CscLookupEditBox2 _quality;
        private CscLookupEditBox2 _govLength;
        private CscLookupEditBox2 _resolution;
        private CscLookupEditBox2 _encoding;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StreamConfigurationView));
            this.cscTableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._profile = new Garvanex.Controls.UserControls.CscLookupEditBox2();
            this._framerate = new Garvanex.Controls.UserControls.CscLookupEditBox2();
            this._bitrate = new Garvanex.Controls.UserControls.CscLookupEditBox2();
            this._bitrateMode = new Garvanex.Controls.UserControls.CscLookupEditBox2();
            this._quality = new Garvanex.Controls.UserControls.CscLookupEditBox2();
            this._govLength = new Garvanex.Controls.UserControls.CscLookupEditBox2();
            this._resolution = new Garvanex.Controls.UserControls.CscLookupEditBox2();
            this._encoding = new Garvanex.Controls.UserControls.CscLookupEditBox2();
            this.cscTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._profile.LookUpEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._framerate.LookUpEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bitrate.LookUpEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bitrateMode.LookUpEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._quality.LookUpEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._govLength.LookUpEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._resolution.LookUpEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._encoding.LookUpEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // cscTableLayoutPanel1
            // 
            resources.ApplyResources(this.cscTableLayoutPanel1, "cscTableLayoutPanel1");
            this.cscTableLayoutPanel1.Controls.Add(this._profile, 0, 0);
            this.cscTableLayoutPanel1.Controls.Add(this._framerate, 0, 5);
            this.cscTableLayoutPanel1.Controls.Add(this._bitrate, 0, 7);
            this.cscTableLayoutPanel1.Controls.Add(this._bitrateMode, 0, 6);
            this.cscTableLayoutPanel1.Controls.Add(this._quality, 0, 3);
            this.cscTableLayoutPanel1.Controls.Add(this._govLength, 0, 4);
            this.cscTableLayoutPanel1.Controls.Add(this._resolution, 0, 2);
            this.cscTableLayoutPanel1.Controls.Add(this._encoding, 0, 1);
            this.cscTableLayoutPanel1.Name = "cscTableLayoutPanel1";
            // 
            // _profile
            // 
            resources.ApplyResources(this._profile, "_profile");
            this._profile.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._profile.LookUpEditProperties.AutoHeight = ((bool)(resources.GetObject("_profile.LookUpEditProperties.AutoHeight")));
            this._profile.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_profile.LookUpEditProperties.Buttons"))))});
            this._profile.Name = "_profile";
            // 
            // _framerate
            // 
            resources.ApplyResources(this._framerate, "_framerate");
            this._framerate.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._framerate.LookUpEditProperties.AutoHeight = ((bool)(resources.GetObject("_framerate.LookUpEditProperties.AutoHeight")));
            this._framerate.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_framerate.LookUpEditProperties.Buttons"))))});
            this._framerate.Name = "_framerate";
            // 
            // _bitrate
            // 
            resources.ApplyResources(this._bitrate, "_bitrate");
            this._bitrate.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._bitrate.LookUpEditProperties.AutoHeight = ((bool)(resources.GetObject("_bitrate.LookUpEditProperties.AutoHeight")));
            this._bitrate.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_bitrate.LookUpEditProperties.Buttons"))))});
            this._bitrate.Name = "_bitrate";
            // 
            // _bitrateMode
            // 
            resources.ApplyResources(this._bitrateMode, "_bitrateMode");
            this._bitrateMode.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._bitrateMode.LookUpEditProperties.AutoHeight = ((bool)(resources.GetObject("_bitrateMode.LookUpEditProperties.AutoHeight")));
            this._bitrateMode.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_bitrateMode.LookUpEditProperties.Buttons"))))});
            this._bitrateMode.Name = "_bitrateMode";
            // 
            // _quality
            // 
            resources.ApplyResources(this._quality, "_quality");
            this._quality.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._quality.LookUpEditProperties.AutoHeight = ((bool)(resources.GetObject("_quality.LookUpEditProperties.AutoHeight")));
            this._quality.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_quality.LookUpEditProperties.Buttons"))))});
            this._quality.Name = "_quality";
            // 
            // _govLength
            // 
            resources.ApplyResources(this._govLength, "_govLength");
            this._govLength.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._govLength.LookUpEditProperties.AutoHeight = ((bool)(resources.GetObject("_govLength.LookUpEditProperties.AutoHeight")));
            this._govLength.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_govLength.LookUpEditProperties.Buttons"))))});
            this._govLength.Name = "_govLength";
            // 
            // _resolution
            // 
            resources.ApplyResources(this._resolution, "_resolution");
            this._resolution.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._resolution.LookUpEditProperties.AutoHeight = ((bool)(resources.GetObject("_resolution.LookUpEditProperties.AutoHeight")));
            this._resolution.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_resolution.LookUpEditProperties.Buttons"))))});
            this._resolution.Name = "_resolution";
            // 
            // _encoding
            // 
            resources.ApplyResources(this._encoding, "_encoding");
            this._encoding.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._encoding.LookUpEditProperties.AutoHeight = ((bool)(resources.GetObject("_encoding.LookUpEditProperties.AutoHeight")));
            this._encoding.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_encoding.LookUpEditProperties.Buttons"))))});
            this._encoding.Name = "_encoding";
            // 
            // StreamConfigurationView
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.cscTableLayoutPanel1);
            this.Name = "StreamConfigurationView";
            this.cscTableLayoutPanel1.ResumeLayout(false);
            this.cscTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._profile.LookUpEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._framerate.LookUpEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bitrate.LookUpEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bitrateMode.LookUpEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._quality.LookUpEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._govLength.LookUpEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._resolution.LookUpEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._encoding.LookUpEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
