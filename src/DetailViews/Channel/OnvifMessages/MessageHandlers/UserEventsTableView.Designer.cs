namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers {
    partial class UserEventsTableView {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers.UserEventsTableView));
            this._header = new Garvanex.Controls.UserControls.CscTableHeaderControl();
            this.Panel = new System.Windows.Forms.Panel();
            this._topTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._line = new Garvanex.Controls.UserControls.CscLine();
            this._rightActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._delete = new Garvanex.Controls.Controls.CscIconButton();
            this._leftActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._new = new Garvanex.Controls.Controls.CscDropDownButton();
            this._edit = new Garvanex.Controls.Controls.CscSimpleButton();
            this._showNotifications = new Garvanex.Controls.Controls.CscSimpleButton();
            this._tree = new Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers.UserEventsTreeListView();
            this._import = new Garvanex.Controls.Controls.CscSimpleButton();
            this._export = new Garvanex.Controls.Controls.CscSimpleButton();
            this._topTable.SuspendLayout();
            this._rightActionLayout.SuspendLayout();
            this._leftActionLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            // 
            // _header.Panel
            // 
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Search;
            this._header.HeaderOptions.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Search;
            this._header.HeaderOptions.Text = "User events";
            this._header.IsButtonPanelVisible = false;
            this._header.Name = "_header";
            // 
            // Panel
            // 
            this.Panel.BackColor = System.Drawing.Color.Maroon;
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Name = "Panel";
            // 
            // _topTable
            // 
            resources.ApplyResources(this._topTable, "_topTable");
            this._topTable.Controls.Add(this._line, 0, 1);
            this._topTable.Controls.Add(this._rightActionLayout, 2, 0);
            this._topTable.Controls.Add(this._leftActionLayout, 0, 0);
            this._topTable.LineColor = System.Drawing.Color.Empty;
            this._topTable.LineWidth = 0F;
            this._topTable.Name = "_topTable";
            // 
            // _line
            // 
            resources.ApplyResources(this._line, "_line");
            this._topTable.SetColumnSpan(this._line, 3);
            this._line.LineWidth = 1;
            this._line.Name = "_line";
            this._line.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _rightActionLayout
            // 
            resources.ApplyResources(this._rightActionLayout, "_rightActionLayout");
            this._rightActionLayout.Controls.Add(this._delete);
            this._rightActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ChildSite;
            this._rightActionLayout.Name = "_rightActionLayout";
            // 
            // _delete
            // 
            this._delete.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.DisabledImage")));
            this._delete.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.HoverImage")));
            this._delete.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.Image")));
            this._delete.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.PressedImage")));
            resources.ApplyResources(this._delete, "_delete");
            this._delete.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ClientSite_ActionButton;
            this._delete.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Danger;
            this._delete.DialogResult = System.Windows.Forms.DialogResult.None;
            this._delete.Image = global::Garvanex.Shell.Images.icon_16_delete;
            this._delete.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this._delete.Inflate = 0;
            this._delete.IsRounded = false;
            this._delete.Name = "_delete";
            // 
            // _leftActionLayout
            // 
            resources.ApplyResources(this._leftActionLayout, "_leftActionLayout");
            this._leftActionLayout.Controls.Add(this._new);
            this._leftActionLayout.Controls.Add(this._edit);
            this._leftActionLayout.Controls.Add(this._showNotifications);
            this._leftActionLayout.Controls.Add(this._import);
            this._leftActionLayout.Controls.Add(this._export);
            this._leftActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ChildSite;
            this._leftActionLayout.Name = "_leftActionLayout";
            // 
            // _new
            // 
            resources.ApplyResources(this._new, "_new");
            this._new.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ClientSite_ActionButton;
            this._new.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Success;
            this._new.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this._new.Image = ((System.Drawing.Image)(resources.GetObject("_new.Image")));
            this._new.Name = "_new";
            // 
            // _edit
            // 
            resources.ApplyResources(this._edit, "_edit");
            this._edit.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ClientSite_Button;
            this._edit.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Success;
            this._edit.Name = "_edit";
            // 
            // _showNotifications
            // 
            resources.ApplyResources(this._showNotifications, "_showNotifications");
            this._showNotifications.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ClientSite_Button;
            this._showNotifications.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Success;
            this._showNotifications.Name = "_showNotifications";
            // 
            // _tree
            // 
            resources.ApplyResources(this._tree, "_tree");
            this._tree.Name = "_tree";
            // 
            // _import
            // 
            resources.ApplyResources(this._import, "_import");
            this._import.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ClientSite_Button;
            this._import.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Success;
            this._import.Name = "_import";
            // 
            // _export
            // 
            resources.ApplyResources(this._export, "_export");
            this._export.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ClientSite_Button;
            this._export.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Success;
            this._export.Name = "_export";
            // 
            // UserEventsTableView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tree);
            this.Controls.Add(this._topTable);
            this.Controls.Add(this._header);
            this.Name = "UserEventsTableView";
            this._topTable.ResumeLayout(false);
            this._topTable.PerformLayout();
            this._rightActionLayout.ResumeLayout(false);
            this._rightActionLayout.PerformLayout();
            this._leftActionLayout.ResumeLayout(false);
            this._leftActionLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private UserEventsTreeListView _tree;
        protected Garvanex.Controls.Layouts.CscTableLayoutPanel _topTable;
        protected Garvanex.Controls.Layouts.CscFlowLayoutPanel _rightActionLayout;
        protected Garvanex.Controls.Controls.CscIconButton _delete;
        protected Garvanex.Controls.Layouts.CscFlowLayoutPanel _leftActionLayout;
        protected Garvanex.Controls.UserControls.CscLine _line;
        private Garvanex.Controls.UserControls.CscTableHeaderControl _header;
        private System.Windows.Forms.Panel Panel;
        private Garvanex.Controls.Controls.CscSimpleButton _edit;
        private Garvanex.Controls.Controls.CscSimpleButton _showNotifications;
        private Garvanex.Controls.Controls.CscDropDownButton _new;
        private Garvanex.Controls.Controls.CscSimpleButton _import;
        private Garvanex.Controls.Controls.CscSimpleButton _export;
    }
}
