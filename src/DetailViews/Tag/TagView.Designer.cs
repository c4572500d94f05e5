namespace Garvanex.Shell.Views.DetailViews.Tag
{
    using System.ComponentModel;
    using Csc.Data;

    partial class TagView
    {
        private IContainer components = null;

        public TagView()
        {
            this.InitializeComponent();

            {
                var viewInfo = new ViewInfo()
                {
                    Text = Properties.Resources.TagView_Text,
                    Image = Helpers.ImageHelper.GetImage16(ImageType.Section16),
                    ViewGenerator = vm => new Csc.Views.ViewWrapper() {View = new TagDetailView() {Margin = new System.Windows.Forms.Padding(0), ViewModel = vm}, Caption = Properties.Resources.TagView_Text}, ViewModelGenerator = () => new TagDetailViewModel()
                };

                this.ViewInfos.Add(PageViewType.Details, viewInfo);
            }

            this.ViewModel = new TagViewModel() { };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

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
    }
}
