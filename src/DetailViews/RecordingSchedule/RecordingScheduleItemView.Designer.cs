namespace Garvanex.Shell.Views.DetailViews.RecordingSchedule
{
    using System.ComponentModel;

    using Garvanex.Controls;
    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Editors.CustomIconTextEdit;
    using Garvanex.Controls.Helpers;
    using Garvanex.Controls.Layouts;
    using Csc.Infrastructure.Utililities;
    using Garvanex.Shell.Properties;

    partial class  RecordingScheduleItemView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
     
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordingScheduleItemView));
            this._dayWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this._day = new Garvanex.Controls.Controls.CscLookupEdit();
            this._garvanexTimeWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this._garvanexTimeEdit = new Garvanex.Controls.Controls.CscTimeEdit();
            this._tableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this.flowLayoutPanel1 = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._recordingProfileEditBox = new Garvanex.Controls.UserControls.CscIconEditBox();
            this.Panel.SuspendLayout();
            this._dayWrapper.Panel.SuspendLayout();
            this._dayWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._day.Properties)).BeginInit();
            this._garvanexTimeWrapper.Panel.SuspendLayout();
            this._garvanexTimeWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._garvanexTimeEdit.Properties)).BeginInit();
            this._tableLayout.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._recordingProfileEditBox.IconTextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Controls.Add(this._tableLayout);
            // 
            // LeftCommandPanel
            // 
            resources.ApplyResources(this.LeftCommandPanel, "LeftCommandPanel");
            // 
            // _dayWrapper
            // 
            resources.ApplyResources(this._dayWrapper, "_dayWrapper");
            this._dayWrapper.Name = "_dayWrapper";
            // 
            // _dayWrapper.Panel
            // 
            resources.ApplyResources(this._dayWrapper.Panel, "_dayWrapper.Panel");
            this._dayWrapper.Panel.Controls.Add(this._day);
            this._dayWrapper.Panel.Name = "Panel";
            this._dayWrapper.PanelDockStyle = null;
            // 
            // _day
            // 
            this._day.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ErrorProvider;
            this._day.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ControlSize24Style;
            resources.ApplyResources(this._day, "_day");
            this._day.Name = "_day";
            this._day.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_day.Properties.Buttons"))))});
            // 
            // _garvanexTimeWrapper
            // 
            resources.ApplyResources(this._garvanexTimeWrapper, "_garvanexTimeWrapper");
            this._garvanexTimeWrapper.Name = "_garvanexTimeWrapper";
            // 
            // _garvanexTimeWrapper.Panel
            // 
            resources.ApplyResources(this._garvanexTimeWrapper.Panel, "_garvanexTimeWrapper.Panel");
            this._garvanexTimeWrapper.Panel.Controls.Add(this._garvanexTimeEdit);
            this._garvanexTimeWrapper.Panel.Name = "Panel";
            this._garvanexTimeWrapper.PanelDockStyle = null;
            // 
            // _garvanexTimeEdit
            // 
            this._garvanexTimeEdit.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ErrorProvider;
            this._garvanexTimeEdit.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ControlSize24Style;
            resources.ApplyResources(this._garvanexTimeEdit, "_garvanexTimeEdit");
            this._garvanexTimeEdit.Name = "_garvanexTimeEdit";
            this._garvanexTimeEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("_garvanexTimeEdit.Properties.Appearance.Font")));
            this._garvanexTimeEdit.Properties.Appearance.Options.UseFont = true;
            this._garvanexTimeEdit.Properties.AutoHeight = ((bool)(resources.GetObject("_garvanexTimeEdit.Properties.AutoHeight")));
            this._garvanexTimeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_garvanexTimeEdit.Properties.Buttons"))))});
            // 
            // _tableLayout
            // 
            resources.ApplyResources(this._tableLayout, "_tableLayout");
            this._tableLayout.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this._tableLayout.Controls.Add(this._recordingProfileEditBox, 0, 1);
            this._tableLayout.Name = "_tableLayout";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this._dayWrapper);
            this.flowLayoutPanel1.Controls.Add(this._garvanexTimeWrapper);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // _recordingProfileEditBox
            // 
            resources.ApplyResources(this._recordingProfileEditBox, "_recordingProfileEditBox");
            this._recordingProfileEditBox.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._recordingProfileEditBox.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._recordingProfileEditBox.IconTextEditProperties.Image = null;
            this._recordingProfileEditBox.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._recordingProfileEditBox.IconTextEditProperties.ReadOnly = true;
            this._recordingProfileEditBox.IsButtonVisible = true;
            this._recordingProfileEditBox.Name = "_recordingProfileEditBox";
            // 
            // RecordingScheduleItemView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "RecordingScheduleItemView";
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this._dayWrapper.Panel.ResumeLayout(false);
            this._dayWrapper.ResumeLayout(false);
            this._dayWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._day.Properties)).EndInit();
            this._garvanexTimeWrapper.Panel.ResumeLayout(false);
            this._garvanexTimeWrapper.ResumeLayout(false);
            this._garvanexTimeWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._garvanexTimeEdit.Properties)).EndInit();
            this._tableLayout.ResumeLayout(false);
            this._tableLayout.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._recordingProfileEditBox.IconTextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Garvanex.Controls.UserControls.CscWrapper _dayWrapper;
        private Garvanex.Controls.UserControls.CscWrapper _garvanexTimeWrapper;
        private CscTimeEdit _garvanexTimeEdit;
        private CscTableLayoutPanel _tableLayout;
        private Garvanex.Controls.UserControls.CscIconEditBox _recordingProfileEditBox;
        private CscFlowLayoutPanel flowLayoutPanel1;
        private CscLookupEdit _day;
    }
}
