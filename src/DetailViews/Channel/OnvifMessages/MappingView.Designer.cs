namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages
{
    partial class MappingView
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
        private void InitializeComponent()
        {
            _container = new Garvanex.Controls.Controls.CscSplitContainer();
            _itemSpliContaner = new Garvanex.Controls.Controls.CscSplitContainer();
            _editorHolder = new Csc.Views.PlaceHolderView();
            _itemsTableView = new Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlerElements.MessageHandlerElementTableView();
            _xmlTableView = new Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.XmlGrid.XmlTableView();
            ((System.ComponentModel.ISupportInitialize)_container).BeginInit();
            _container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_itemSpliContaner).BeginInit();
            _itemSpliContaner.SuspendLayout();
            SuspendLayout();
            // 
            // _container
            // 
            _container.Dock = System.Windows.Forms.DockStyle.Fill;
            _container.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            _container.Location = new System.Drawing.Point(0, 0);
            _container.Margin = new System.Windows.Forms.Padding(0);
            _container.Name = "_container";
            // 
            // _container.Panel1
            // 
            _container.Panel1.Controls.Add(_itemSpliContaner);
            // 
            // _container.Panel2
            // 
            _container.Panel2.Controls.Add(_xmlTableView);
            _container.Panel2.MinSize = 160;
            _container.Size = new System.Drawing.Size(1280, 720);
            _container.SplitterPosition = 858;
            _container.TabIndex = 12;
            _container.Text = "cscSplitContainer1";
            // 
            // _itemSpliContaner
            // 
            _itemSpliContaner.Dock = System.Windows.Forms.DockStyle.Fill;
            _itemSpliContaner.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            _itemSpliContaner.Location = new System.Drawing.Point(0, 0);
            _itemSpliContaner.Margin = new System.Windows.Forms.Padding(0);
            _itemSpliContaner.Name = "_itemSpliContaner";
            // 
            // _itemSpliContaner.Panel1
            // 
            _itemSpliContaner.Panel1.Controls.Add(_editorHolder);
            // 
            // _itemSpliContaner.Panel2
            // 
            _itemSpliContaner.Panel2.Controls.Add(_itemsTableView);
            _itemSpliContaner.Size = new System.Drawing.Size(858, 720);
            _itemSpliContaner.SplitterPosition = 367;
            _itemSpliContaner.TabIndex = 0;
            _itemSpliContaner.Text = "cscSplitContainer1";
            // 
            // _editorHolder
            // 
            _editorHolder.Dock = System.Windows.Forms.DockStyle.Fill;
            _editorHolder.Location = new System.Drawing.Point(0, 0);
            _editorHolder.Margin = new System.Windows.Forms.Padding(0);
            _editorHolder.Name = "_editorHolder";
            _editorHolder.Size = new System.Drawing.Size(367, 720);
            _editorHolder.TabIndex = 3;
            _editorHolder.UseDefaultBindings = true;
            // 
            // _itemsTableView
            // 
            _itemsTableView.Dock = System.Windows.Forms.DockStyle.Fill;
            _itemsTableView.Location = new System.Drawing.Point(0, 0);
            _itemsTableView.Name = "_itemsTableView";
            _itemsTableView.Size = new System.Drawing.Size(490, 720);
            _itemsTableView.TabIndex = 0;
            // 
            // _xmlTableView
            // 
            _xmlTableView.Dock = System.Windows.Forms.DockStyle.Fill;
            _xmlTableView.Location = new System.Drawing.Point(0, 0);
            _xmlTableView.Name = "_xmlTableView";
            _xmlTableView.Size = new System.Drawing.Size(421, 720);
            _xmlTableView.TabIndex = 0;
            // 
            // MappingView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_container);
            Margin = new System.Windows.Forms.Padding(0);
            Name = "MappingView";
            Size = new System.Drawing.Size(1280, 720);
            ((System.ComponentModel.ISupportInitialize)_container).EndInit();
            _container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)_itemSpliContaner).EndInit();
            _itemSpliContaner.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private Garvanex.Controls.Controls.CscSplitContainer _container;
        private Garvanex.Controls.Controls.CscSplitContainer _itemSpliContaner;
        private MessageHandlerElements.MessageHandlerElementTableView _itemsTableView;
        private Csc.Views.PlaceHolderView _editorHolder;
        private XmlGrid.XmlTableView _xmlTableView;
    }
}
