namespace Garvanex.Shell.Views.DetailViews.Action {
    using System.ComponentModel;

    partial class ChannelActionDetailView {
        private IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelActionDetailView));
            this.Scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            this.Panel = new Garvanex.Controls.Controls.CscPanel();
            this.Table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._parameter = new Garvanex.Controls.UserControls.CscTextBox();
            this._deviceAction = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._reload = new Garvanex.Controls.Controls.CscSimpleButton();
            this._target = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._title = new Garvanex.Controls.UserControls.CscTextBox();
            this._actionType = new Garvanex.Controls.UserControls.CscIconEditBox();
            this.Scrollable.Panel.SuspendLayout();
            this.Scrollable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._parameter.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._deviceAction.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionType.IconTextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Scrollable
            // 
            this.Scrollable.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.Scrollable, "Scrollable");
            this.Scrollable.Name = "Scrollable";
            // 
            // Scrollable.Panel
            // 
            this.Scrollable.Panel.Controls.Add(this.Panel);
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
            this.Table.Controls.Add(this._parameter, 0, 4);
            this.Table.Controls.Add(this._deviceAction, 0, 3);
            this.Table.Controls.Add(this._reload, 0, 5);
            this.Table.Controls.Add(this._target, 0, 2);
            this.Table.Controls.Add(this._title, 0, 1);
            this.Table.Controls.Add(this._actionType, 0, 0);
            this.Table.LineColor = System.Drawing.Color.Empty;
            this.Table.LineWidth = 0F;
            this.Table.Name = "Table";
            // 
            // _parameter
            // 
            resources.ApplyResources(this._parameter, "_parameter");
            this._parameter.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._parameter.Name = "_parameter";
            // 
            // _deviceAction
            // 
            resources.ApplyResources(this._deviceAction, "_deviceAction");
            this._deviceAction.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._deviceAction.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._deviceAction.IconTextEditProperties.Image = null;
            this._deviceAction.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Right;
            this._deviceAction.IconTextEditProperties.ReadOnly = true;
            this._deviceAction.IsButtonVisible = true;
            this._deviceAction.Name = "_deviceAction";
            // 
            // _reload
            // 
            resources.ApplyResources(this._reload, "_reload");
            this._reload.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Hyperlink;
            this._reload.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.StyledLink;
            this._reload.Name = "_reload";
            this._reload.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _target
            // 
            resources.ApplyResources(this._target, "_target");
            this._target.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._target.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._target.IconTextEditProperties.Image = null;
            this._target.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Right;
            this._target.IconTextEditProperties.ReadOnly = true;
            this._target.IsButtonVisible = true;
            this._target.Name = "_target";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // _actionType
            // 
            resources.ApplyResources(this._actionType, "_actionType");
            this._actionType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._actionType.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._actionType.IconTextEditProperties.Image = null;
            this._actionType.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Right;
            this._actionType.IconTextEditProperties.ReadOnly = true;
            this._actionType.IsButtonVisible = true;
            this._actionType.Name = "_actionType";
            // 
            // ChannelActionDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Scrollable);
            this.Name = "ChannelActionDetailView";
            this.Scrollable.Panel.ResumeLayout(false);
            this.Scrollable.Panel.PerformLayout();
            this.Scrollable.ResumeLayout(false);
            this.Scrollable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Table.ResumeLayout(false);
            this.Table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._parameter.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._deviceAction.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionType.IconTextEditProperties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.Controls.CscScrollableControl Scrollable;
        private Controls.Controls.CscPanel Panel;
        private Controls.Layouts.CscTableLayoutPanel Table;
        private Controls.UserControls.CscIconEditBox _target;
        private Controls.UserControls.CscTextBox _title;
        protected Controls.UserControls.CscIconEditBox _actionType;
        private Controls.UserControls.CscIconEditBox _deviceAction;
        private Controls.Controls.CscSimpleButton _reload;
        private Controls.UserControls.CscTextBox _parameter;
    }
}
