using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Garvanex.Shell.Views.DetailViews.Channel;
using Garvanex.Controls.Helpers;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    partial class VncDetailView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.CscWrapper _crop;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel cscTableLayoutPanel3;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel cscTableLayoutPanel2;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel cscTableLayoutPanel4;
        private Garvanex.Controls.Controls.CscTextEdit _y;
        private Garvanex.Controls.Controls.CscTextEdit _x;
        private Garvanex.Controls.Controls.CscLabel _widthCaption;
        private Garvanex.Controls.Controls.CscLabel _heightCaption;
        private Garvanex.Controls.Controls.CscTextEdit _width;
        private Garvanex.Controls.Controls.CscTextEdit _height;
        private Garvanex.Controls.Controls.CscLabel _xCaption;
        private Garvanex.Controls.Controls.CscLabel _yCaption;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VncDetailView));
            this._crop = new Garvanex.Controls.UserControls.CscWrapper();
            this.cscTableLayoutPanel3 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this.cscTableLayoutPanel2 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this.cscTableLayoutPanel4 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._y = new Garvanex.Controls.Controls.CscTextEdit();
            this._x = new Garvanex.Controls.Controls.CscTextEdit();
            this._widthCaption = new Garvanex.Controls.Controls.CscLabel();
            this._heightCaption = new Garvanex.Controls.Controls.CscLabel();
            this._width = new Garvanex.Controls.Controls.CscTextEdit();
            this._height = new Garvanex.Controls.Controls.CscTextEdit();
            this._xCaption = new Garvanex.Controls.Controls.CscLabel();
            this._yCaption = new Garvanex.Controls.Controls.CscLabel();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._crop.Panel.SuspendLayout();
            this._crop.SuspendLayout();
            this.cscTableLayoutPanel3.SuspendLayout();
            this.cscTableLayoutPanel2.SuspendLayout();
            this.cscTableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._x.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._width.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._height.Properties)).BeginInit();
            this._table.SuspendLayout();
            this.SuspendLayout();
            // 
            // _crop
            // 
            resources.ApplyResources(this._crop, "_crop");
            this._crop.Name = "_crop";
            // 
            // _crop.Panel
            // 
            resources.ApplyResources(this._crop.Panel, "_crop.Panel");
            this._crop.Panel.Controls.Add(this.cscTableLayoutPanel3);
            this._crop.Panel.Name = "Panel";
            this._crop.PanelDockStyle = null;
            // 
            // cscTableLayoutPanel3
            // 
            resources.ApplyResources(this.cscTableLayoutPanel3, "cscTableLayoutPanel3");
            this.cscTableLayoutPanel3.Controls.Add(this.cscTableLayoutPanel2, 0, 0);
            this.cscTableLayoutPanel3.LineColor = System.Drawing.Color.Empty;
            this.cscTableLayoutPanel3.LineWidth = 0F;
            this.cscTableLayoutPanel3.Name = "cscTableLayoutPanel3";
            // 
            // cscTableLayoutPanel2
            // 
            resources.ApplyResources(this.cscTableLayoutPanel2, "cscTableLayoutPanel2");
            this.cscTableLayoutPanel2.Controls.Add(this.cscTableLayoutPanel4, 0, 0);
            this.cscTableLayoutPanel2.LineColor = System.Drawing.Color.Empty;
            this.cscTableLayoutPanel2.LineWidth = 0F;
            this.cscTableLayoutPanel2.Name = "cscTableLayoutPanel2";
            // 
            // cscTableLayoutPanel4
            // 
            resources.ApplyResources(this.cscTableLayoutPanel4, "cscTableLayoutPanel4");
            this.cscTableLayoutPanel4.Controls.Add(this._y, 3, 0);
            this.cscTableLayoutPanel4.Controls.Add(this._x, 1, 0);
            this.cscTableLayoutPanel4.Controls.Add(this._widthCaption, 0, 1);
            this.cscTableLayoutPanel4.Controls.Add(this._heightCaption, 2, 1);
            this.cscTableLayoutPanel4.Controls.Add(this._width, 1, 1);
            this.cscTableLayoutPanel4.Controls.Add(this._height, 3, 1);
            this.cscTableLayoutPanel4.Controls.Add(this._xCaption, 0, 0);
            this.cscTableLayoutPanel4.Controls.Add(this._yCaption, 2, 0);
            this.cscTableLayoutPanel4.LineColor = System.Drawing.Color.Empty;
            this.cscTableLayoutPanel4.LineWidth = 0F;
            this.cscTableLayoutPanel4.Name = "cscTableLayoutPanel4";
            // 
            // _y
            // 
            this._y.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscTextEdit_Full;
            this._y.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.RightAligned;
            resources.ApplyResources(this._y, "_y");
            this._y.Name = "_y";
            // 
            // _x
            // 
            this._x.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscTextEdit_Full;
            this._x.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.RightAligned;
            resources.ApplyResources(this._x, "_x");
            this._x.Name = "_x";
            // 
            // _widthCaption
            // 
            this._widthCaption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscFieldCaption_ContainerNested;
            this._widthCaption.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this._widthCaption, "_widthCaption");
            this._widthCaption.Name = "_widthCaption";
            // 
            // _heightCaption
            // 
            this._heightCaption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscFieldCaption_ContainerNested;
            this._heightCaption.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this._heightCaption, "_heightCaption");
            this._heightCaption.Name = "_heightCaption";
            // 
            // _width
            // 
            this._width.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscTextEdit_Full;
            this._width.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.RightAligned;
            resources.ApplyResources(this._width, "_width");
            this._width.Name = "_width";
            // 
            // _height
            // 
            this._height.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscTextEdit_Full;
            this._height.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.RightAligned;
            resources.ApplyResources(this._height, "_height");
            this._height.Name = "_height";
            // 
            // _xCaption
            // 
            this._xCaption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscFieldCaption_ContainerNested;
            this._xCaption.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this._xCaption, "_xCaption");
            this._xCaption.Name = "_xCaption";
            // 
            // _yCaption
            // 
            this._yCaption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscFieldCaption_ContainerNested;
            this._yCaption.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this._yCaption, "_yCaption");
            this._yCaption.Name = "_yCaption";
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._crop, 0, 0);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // VncDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "VncDetailView";
            this._crop.Panel.ResumeLayout(false);
            this._crop.Panel.PerformLayout();
            this._crop.ResumeLayout(false);
            this._crop.PerformLayout();
            this.cscTableLayoutPanel3.ResumeLayout(false);
            this.cscTableLayoutPanel3.PerformLayout();
            this.cscTableLayoutPanel2.ResumeLayout(false);
            this.cscTableLayoutPanel2.PerformLayout();
            this.cscTableLayoutPanel4.ResumeLayout(false);
            this.cscTableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._x.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._width.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._height.Properties)).EndInit();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
