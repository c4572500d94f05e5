namespace Garvanex.Shell.Views.DetailViews.SecurityOutputConfig
{
    using Garvanex.Shell.Helpers;
    using Csc.Data;

    public class SecurityOutputConfigView : CsObjectView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// <see cref="SecurityOutputConfigView"/> constructor.
        /// </summary>
        public SecurityOutputConfigView()
        {
            InitializeComponent();

            var viewModel = new SecurityOutputConfigViewModel();
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Garvanex.Shell.Properties.Resources.Caption_Details,
                Image = ImageHelper.GetImage16(ImageType.SecurityOutputIndex),
                ViewGenerator = vm =>
                {
                    var container = new SecurityOutputConfigDetailPageView();
                    container.Margin = new System.Windows.Forms.Padding(0);
                    container.ViewModel = vm;
                    return container;
                },
                ViewModelGenerator = () => new GarvanexPageViewModelCategoryWrapper(viewModel, nameof(PageViewType.Details))
            });
            ViewModel = viewModel;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">"true" if managed resources should be disposed; otherwise, "false".</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region | Component Designer generated code|

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GlobalEventView
            // 
            this.Name = "GlobalEventView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
