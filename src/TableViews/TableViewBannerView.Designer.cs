namespace Garvanex.Shell.Views.TableViews
{
    partial class TableViewBannerView
    {
        /// <summary> 
        /// 必須されたデザイナー変数。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Controls.Layouts.CscTableLayoutPanel cscTableLayoutPanel1;
        private Controls.UserControls.CscLine cscLine1;
        private Controls.Controls.CscScrollableControl _scrollable1;
        private Common.InformationView _information;
        private Controls.Controls.CscScrollableControl _scrollable2;
        private Common.LimitiationView _limitation;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableViewBannerView));
            this.cscTableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this.cscLine1 = new Garvanex.Controls.UserControls.CscLine();
            this._scrollable1 = new Garvanex.Controls.Controls.CscScrollableControl();
            this._scrollable2 = new Garvanex.Controls.Controls.CscScrollableControl();
            this._information = new Garvanex.Shell.Views.Common.InformationView();
            this._limitation = new Garvanex.Shell.Views.Common.LimitiationView();
            this.cscTableLayoutPanel1.SuspendLayout();
            this._scrollable1.SuspendLayout();
            this._scrollable2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cscTableLayoutPanel1
            // 
            this.cscTableLayoutPanel1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.cscTableLayoutPanel1, "cscTableLayoutPanel1");
            this.cscTableLayoutPanel1.Controls.Add(this.cscLine1, 0, 1);
            this.cscTableLayoutPanel1.Controls.Add(this._scrollable1, 0, 0);
            this.cscTableLayoutPanel1.Controls.Add(this._scrollable2, 0, 2);
            this.cscTableLayoutPanel1.Name = "cscTableLayoutPanel1";
            // 
            // cscLine1
            // 
            resources.ApplyResources(this.cscLine1, "cscLine1");
            this.cscLine1.LineWidth = 1;
            this.cscLine1.Name = "cscLine1";
            this.cscLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _scrollable1
            // 
            this._scrollable1.Panel.Controls.Add(this._information);
            resources.ApplyResources(this._scrollable1, "_scrollable1");
            this._scrollable1.Name = "_scrollable1";
            this._scrollable1.TabStop = false;
            // 
            // _scrollable2
            // 
            this._scrollable2.Panel.Controls.Add(this._limitation);
            resources.ApplyResources(this._scrollable2, "_scrollable2");
            this._scrollable2.Name = "_scrollable2";
            this._scrollable2.TabStop = false;
            // 
            // _information
            // 
            resources.ApplyResources(this._information, "_information");
            this._information.Name = "_information";
            // 
            // _limitation
            // 
            resources.ApplyResources(this._limitation, "_limitation");
            this._limitation.Name = "_limitation";
            // 
            // TableViewBannerView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cscTableLayoutPanel1);
            this.Name = "TableViewBannerView";
            this.cscTableLayoutPanel1.ResumeLayout(false);
            this.cscTableLayoutPanel1.PerformLayout();
            this._scrollable1.ResumeLayout(false);
            this._scrollable1.PerformLayout();
            this._scrollable2.ResumeLayout(false);
            this._scrollable2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
