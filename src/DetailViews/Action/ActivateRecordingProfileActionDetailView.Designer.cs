namespace Garvanex.Shell.Views.DetailViews.Action
{
    partial class ActivateRecordingProfileActionDetailView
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
        private void InitializeComponent() {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::Garvanex.Shell.Views.DetailViews.Action.ActivateRecordingProfileActionDetailView));
            this._table = new global::Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._actionType = new global::Garvanex.Controls.UserControls.CscIconEditBox();
            this._recordingProfile = new global::Garvanex.Controls.UserControls.CscIconEditBox();
            this._target = new global::Garvanex.Controls.UserControls.CscIconEditBox();
            this._title = new global::Garvanex.Controls.UserControls.CscTextBox();
            this._table.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this._actionType.IconTextEditProperties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this._recordingProfile.IconTextEditProperties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._actionType, 0, 0);
            this._table.Controls.Add(this._recordingProfile, 0, 3);
            this._table.Controls.Add(this._target, 0, 2);
            this._table.Controls.Add(this._title, 0, 1);
            this._table.LineColor = global::System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _actionType
            // 
            resources.ApplyResources(this._actionType, "_actionType");
            this._actionType.EditMaximumSize = new global::System.Drawing.Size(380, 0);
            this._actionType.IconTextEditButtonMaximumSize = new global::System.Drawing.Size(0, 0);
            this._actionType.IconTextEditProperties.Image = null;
            this._actionType.IconTextEditProperties.ImageHorizontalAlignment = global::Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._actionType.IconTextEditProperties.ReadOnly = true;
            this._actionType.IsButtonVisible = true;
            this._actionType.Name = "_actionType";
            // 
            // _recordingProfile
            // 
            resources.ApplyResources(this._recordingProfile, "_recordingProfile");
            this._recordingProfile.EditMaximumSize = new global::System.Drawing.Size(380, 0);
            this._recordingProfile.IconTextEditButtonMaximumSize = new global::System.Drawing.Size(0, 0);
            this._recordingProfile.IconTextEditProperties.Image = null;
            this._recordingProfile.IconTextEditProperties.ImageHorizontalAlignment = global::Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._recordingProfile.IconTextEditProperties.ReadOnly = true;
            this._recordingProfile.IsButtonVisible = true;
            this._recordingProfile.Name = "_recordingProfile";
            // 
            // _target
            // 
            resources.ApplyResources(this._target, "_target");
            this._target.EditMaximumSize = new global::System.Drawing.Size(380, 0);
            this._target.IconTextEditButtonMaximumSize = new global::System.Drawing.Size(0, 0);
            this._target.IconTextEditProperties.Image = null;
            this._target.IconTextEditProperties.ImageHorizontalAlignment = global::Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._target.IconTextEditProperties.ReadOnly = true;
            this._target.IsButtonVisible = true;
            this._target.Name = "_target";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new global::System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "ActivateRecordingProfileActionDetailView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this._actionType.IconTextEditProperties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this._recordingProfile.IconTextEditProperties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Garvanex.Controls.UserControls.CscIconEditBox _recordingProfile;
        private Garvanex.Controls.UserControls.CscIconEditBox _target;
        private Garvanex.Controls.UserControls.CscTextBox _title;
        protected Garvanex.Controls.UserControls.CscIconEditBox _actionType;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
    }
}
