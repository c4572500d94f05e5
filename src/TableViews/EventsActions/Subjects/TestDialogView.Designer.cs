namespace Garvanex.Shell.Views.TableViews.EventsActions.Subjects
{
    partial class TestDialogView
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
            this.multiPageView1 = new Garvanex.Shell.Views.MultiPageView();
            this.SuspendLayout();
            // 
            // multiPageView1
            // 
            this.multiPageView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiPageView1.Location = new System.Drawing.Point(0, 0);
            this.multiPageView1.Margin = new System.Windows.Forms.Padding(0);
            this.multiPageView1.Name = "multiPageView1";
            this.multiPageView1.Size = new System.Drawing.Size(785, 493);
            this.multiPageView1.TabIndex = 0;
            // 
            // UserControl1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.multiPageView1);
            this.Name = "UserControl1";
            this.Size = new System.Drawing.Size(785, 493);
            this.ResumeLayout(false);

        }

        #endregion

        private Garvanex.Shell.Views.MultiPageView multiPageView1;
    }
}
