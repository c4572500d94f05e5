using System.ComponentModel;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.UserControls;
using Garvanex.Controls.Controls;
using DevExpress.Utils;
using Garvanex.Controls.Layouts;
using System.Windows.Forms;
using System.Drawing;
using Garvanex.Controls.BaseUserControls;
using DevExpress.XtraEditors.Controls;
using Garvanex.Controls.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Variable
{
    public partial class ChannelVariableDetailPageView : DetailPageView
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelVariableDetailPageView));
            this._container = new Garvanex.Controls.Controls.CscScrollableControl();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._valueType = new Garvanex.Controls.UserControls.CscLookupEditBox2();
            this._reload = new Garvanex.Controls.Controls.CscSimpleButton();
            this._variable = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._channel = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._title = new Garvanex.Controls.UserControls.CscTextBox();
            this._container.Panel.SuspendLayout();
            this._container.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._valueType.LookUpEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._variable.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._channel.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Header.Panel
            // 
            resources.ApplyResources(this.Header.ControlPanel, "Header.Panel");
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // _container
            // 
            this._container.BackColor = System.Drawing.Color.Transparent;
            this._container.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
            resources.ApplyResources(this._container, "_container");
            this._container.Name = "_container";
            // 
            // _container.Panel
            // 
            this._container.Panel.Controls.Add(this._table);
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.BackColor = System.Drawing.Color.Transparent;
            this._table.Controls.Add(this._valueType, 0, 3);
            this._table.Controls.Add(this._reload, 0, 4);
            this._table.Controls.Add(this._variable, 0, 2);
            this._table.Controls.Add(this._channel, 0, 1);
            this._table.Controls.Add(this._title, 0, 0);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _valueType
            // 
            resources.ApplyResources(this._valueType, "_valueType");
            this._valueType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._valueType.LookUpEditProperties.AutoHeight = ((bool)(resources.GetObject("_valueType.LookUpEditProperties.AutoHeight")));
            this._valueType.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_valueType.LookUpEditProperties.Buttons"))))});
            this._valueType.LookUpEditProperties.ReadOnly = true;
            this._valueType.Name = "_valueType";
            // 
            // _reload
            // 
            resources.ApplyResources(this._reload, "_reload");
            this._reload.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ImageButton;
            this._reload.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.GDISmallButton;
            this._reload.Name = "_reload";
            this._reload.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _variable
            // 
            resources.ApplyResources(this._variable, "_variable");
            this._variable.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._variable.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._variable.IconTextEditProperties.Image = null;
            this._variable.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Default;
            this._variable.IconTextEditProperties.ReadOnly = true;
            this._variable.IsButtonVisible = true;
            this._variable.Name = "_variable";
            // 
            // _channel
            // 
            resources.ApplyResources(this._channel, "_channel");
            this._channel.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._channel.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._channel.IconTextEditProperties.Image = null;
            this._channel.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Default;
            this._channel.IconTextEditProperties.ReadOnly = true;
            this._channel.IsButtonVisible = true;
            this._channel.Name = "_channel";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // ChannelVariableDetailPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._container);
            this.Name = "ChannelVariableDetailPageView";
            this.Controls.SetChildIndex(this.Header, 0);
            this.Controls.SetChildIndex(this._container, 0);
            this._container.Panel.ResumeLayout(false);
            this._container.Panel.PerformLayout();
            this._container.ResumeLayout(false);
            this._container.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._valueType.LookUpEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._variable.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._channel.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private CscScrollableControl _container;
        private CscTableLayoutPanel _table;
        private CscTextBox _title;
        private CscIconEditBox _channel;
        private CscSimpleButton _reload;
        private CscIconEditBox _variable;
        private CscLookupEditBox2 _valueType;
    }
}
