using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.DigitalCertificate
{
    partial class DigitalCertificateDetailPageView
    {
        private System.ComponentModel.IContainer components = null;
        private CscScrollableControl _container;
        private CscTableLayoutPanel _table;
        private CscTextBox _title;
        private CscSimpleButton _createCertificate;
        private CscSimpleButton _importCertificate;
        private CscMemoBox _info;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DigitalCertificateDetailPageView));
            this._container = new Garvanex.Controls.Controls.CscScrollableControl();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._title = new Garvanex.Controls.UserControls.CscTextBox();
            this._info = new Garvanex.Controls.UserControls.CscMemoBox();
            this._importCertificate = new Garvanex.Controls.Controls.CscSimpleButton();
            this._createCertificate = new Garvanex.Controls.Controls.CscSimpleButton();
            this._container.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._info.MemoEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // _container
            // 
            resources.ApplyResources(this._container, "_container");
            this._container.BackColor = System.Drawing.Color.Transparent;
            this._container.ControlDockStyle = System.Windows.Forms.DockStyle.Fill;
            this._container.Panel.Controls.Add(this._table);
            this._container.Name = "_container";
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.BackColor = System.Drawing.Color.Transparent;
            this._table.Controls.Add(this._title, 0, 0);
            this._table.Controls.Add(this._info, 0, 2);
            this._table.Controls.Add(this._importCertificate, 1, 1);
            this._table.Controls.Add(this._createCertificate, 0, 1);
            this._table.Name = "_table";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._table.SetColumnSpan(this._title, 3);
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // _info
            // 
            resources.ApplyResources(this._info, "_info");
            this._table.SetColumnSpan(this._info, 3);
            this._info.IsDescriptionVisible = false;
            this._info.MemoEditProperties.PreferredHeightLinesCount = 6;
            this._info.MemoEditProperties.ReadOnly = true;
            this._info.MemoEditProperties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this._info.Name = "_info";
            // 
            // _importCertificate
            // 
            resources.ApplyResources(this._importCertificate, "_importCertificate");
            this._importCertificate.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Editbox;
            this._importCertificate.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.simpleImageButton;
            this._importCertificate.Name = "_importCertificate";
            // 
            // _createCertificate
            // 
            resources.ApplyResources(this._createCertificate, "_createCertificate");
            this._createCertificate.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Editbox;
            this._createCertificate.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.simpleImageButton;
            this._createCertificate.Name = "_createCertificate";
            // 
            // DigitalCertificateDetailPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._container);
            this.Name = "DigitalCertificateDetailPageView";
            this.Controls.SetChildIndex(this.Header, 0);
            this.Controls.SetChildIndex(this._container, 0);
            this._container.ResumeLayout(false);
            this._container.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._info.MemoEditProperties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
