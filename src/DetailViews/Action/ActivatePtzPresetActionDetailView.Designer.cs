using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.D2D;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public partial class ActivatePtzPresetActionDetailView
    {
        private CscTableLayoutPanel _garvanexTableLayoutPanel1;
        private CscTextBox _title;
        private CscIconEditBox _target;
        private CscLookupEditBox _ptz;
        private Garvanex.Controls.Controls.CscSimpleButton _reload;
        private Garvanex.Controls.UserControls.CscLookupEditBox _ptzPriority;
        protected CscIconEditBox _actionType;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivatePtzPresetActionDetailView));
            this._garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._actionType = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._ptzPriority = new Garvanex.Controls.UserControls.CscLookupEditBox();
            this._reload = new Garvanex.Controls.Controls.CscSimpleButton();
            this._target = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._title = new Garvanex.Controls.UserControls.CscTextBox();
            this._ptz = new Garvanex.Controls.UserControls.CscLookupEditBox();
            this._garvanexTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._actionType.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(this._garvanexTableLayoutPanel1, "_garvanexTableLayoutPanel1");
            this._garvanexTableLayoutPanel1.Controls.Add(this._actionType, 0, 0);
            this._garvanexTableLayoutPanel1.Controls.Add(this._ptzPriority, 0, 3);
            this._garvanexTableLayoutPanel1.Controls.Add(this._reload, 0, 5);
            this._garvanexTableLayoutPanel1.Controls.Add(this._target, 0, 2);
            this._garvanexTableLayoutPanel1.Controls.Add(this._title, 0, 1);
            this._garvanexTableLayoutPanel1.Controls.Add(this._ptz, 0, 4);
            this._garvanexTableLayoutPanel1.LineColor = System.Drawing.Color.Empty;
            this._garvanexTableLayoutPanel1.LineWidth = 0F;
            this._garvanexTableLayoutPanel1.Name = "_garvanexTableLayoutPanel1";
            // 
            // _actionType
            // 
            resources.ApplyResources(this._actionType, "_actionType");
            this._actionType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._actionType.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._actionType.IconTextEditProperties.Image = null;
            this._actionType.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._actionType.IconTextEditProperties.ReadOnly = true;
            this._actionType.IsButtonVisible = true;
            this._actionType.Name = "_actionType";
            // 
            // _ptzPriority
            // 
            resources.ApplyResources(this._ptzPriority, "_ptzPriority");
            this._ptzPriority.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._ptzPriority.Name = "_ptzPriority";
            // 
            // _reload
            // 
            resources.ApplyResources(this._reload, "_reload");
            this._reload.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LargeButton;
            this._reload.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ActiveGuardResources;
            this._reload.Name = "_reload";
            this._reload.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _target
            // 
            resources.ApplyResources(this._target, "_target");
            this._target.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._target.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._target.IconTextEditProperties.Image = null;
            this._target.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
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
            // _ptz
            // 
            resources.ApplyResources(this._ptz, "_ptz");
            this._ptz.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._ptz.Name = "_ptz";
            // 
            // ActivatePtzPresetActionDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._garvanexTableLayoutPanel1);
            this.Name = "ActivatePtzPresetActionDetailView";
            this._garvanexTableLayoutPanel1.ResumeLayout(false);
            this._garvanexTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._actionType.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
