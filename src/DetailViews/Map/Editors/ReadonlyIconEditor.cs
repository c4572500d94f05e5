/*
 * Presents an icon editor with IsReadOnly set to true and ShowButton set to false once its own
 * layout is initialized.
 */
namespace Garvanex.Shell.Views.DetailViews.Map.Editors
{
    public class ReadonlyIconEditor : DynamicIconEditor
    {


        #region Constructors

        public ReadonlyIconEditor()
        {
            InitializeComponent();

            IsReadOnly = true;
            ShowButton = false;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ReadonlyIconEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ReadonlyIconEditor";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
