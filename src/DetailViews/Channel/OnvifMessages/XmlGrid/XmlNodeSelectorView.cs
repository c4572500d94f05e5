/*
 * Selector view that places an XML tree control inside the base table selector and hands it to the
 * base class as its TableControl.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.XmlGrid
{
    public class XmlNodeSelectorView : TableSelectorView
    {
        private System.ComponentModel.IContainer components = null;
        private XmlTreeListView _tree;

        public XmlNodeSelectorView()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each SetChildIndex call moves a control to index 0, the front of the z-order. The tree
        /// moves last, so it ends up in front of the header.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XmlNodeSelectorView));
            this._tree = new XmlTreeListView();
            this.SuspendLayout();
            // 
            // _header
            // 
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.HeaderOptions.Text = "Items";
            resources.ApplyResources(this._header, "_header");
            // 
            // _tree
            // 
            resources.ApplyResources(this._tree, "_tree");
            this._tree.Name = "_tree";
            // 
            // XmlNodeSelectorView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tree);
            this.Name = "XmlNodeSelectorView";
            this.TableControl = this._tree;
            this.Controls.SetChildIndex(this._header, 0);
            this.Controls.SetChildIndex(this._tree, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
