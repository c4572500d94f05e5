namespace Garvanex.Shell.Views.DetailViews.Action {
    using System.ComponentModel;

    partial class ActivatePtzTourActionDetailView {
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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivatePtzTourActionDetailView));
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._ptzTour = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._reload = new Garvanex.Controls.Controls.CscSimpleButton();
            this._target = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._title = new Garvanex.Controls.UserControls.CscTextBox();
            this._actionType = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ptzTour.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionType.IconTextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._ptzTour, 0, 3);
            this._table.Controls.Add(this._reload, 0, 3);
            this._table.Controls.Add(this._target, 0, 2);
            this._table.Controls.Add(this._title, 0, 1);
            this._table.Controls.Add(this._actionType, 0, 0);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _ptzTour
            // 
            resources.ApplyResources(this._ptzTour, "_ptzTour");
            this._ptzTour.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._ptzTour.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._ptzTour.IconTextEditProperties.Image = null;
            this._ptzTour.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Right;
            this._ptzTour.IconTextEditProperties.ReadOnly = true;
            this._ptzTour.IsButtonVisible = true;
            this._ptzTour.Name = "_ptzTour";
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
            // ActivatePtzTourActionDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "ActivatePtzTourActionDetailView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ptzTour.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionType.IconTextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Controls.Layouts.CscTableLayoutPanel _table;
        private Controls.UserControls.CscIconEditBox _ptzTour;
        private Controls.Controls.CscSimpleButton _reload;
        private Controls.UserControls.CscIconEditBox _target;
        private Controls.UserControls.CscTextBox _title;
        protected Controls.UserControls.CscIconEditBox _actionType;
    }
}
