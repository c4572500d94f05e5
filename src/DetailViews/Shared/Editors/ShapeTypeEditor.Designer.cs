using System.Collections.Generic;
using Garvanex.Controls.Helpers;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Utililities;
using ImageType = Csc.Resources.BmpResource;
using ShapeType = Csc.D2D.VideoOverlay.ShapeType;

namespace Garvanex.Shell.Views.DetailViews.Shared.Editors
{
    partial class ShapeTypeEditor
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShapeTypeEditor));
            this._shapeTypeEdit = new Garvanex.Controls.Controls.CscComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this._shapeTypeEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _shapeTypeEdit
            // 
            this._shapeTypeEdit.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Edit;
            this._shapeTypeEdit.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ActiveGuard;
            resources.ApplyResources(this._shapeTypeEdit, "_shapeTypeEdit");
            this._shapeTypeEdit.Name = "_shapeTypeEdit";
            this._shapeTypeEdit.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._shapeTypeEdit.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this._shapeTypeEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this._shapeTypeEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._shapeTypeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_shapeTypeEdit.Properties.Buttons"))))});
            this._shapeTypeEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this._shapeTypeEdit.Properties.UseChangedBackColor = true;
            // 
            // ShapeTypeEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(_shapeTypeEdit);
            this.Name = "ShapeTypeEditor";
            ((System.ComponentModel.ISupportInitialize)(this._shapeTypeEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private Garvanex.Controls.Controls.CscComboBoxEdit _shapeTypeEdit;
    }
}
