/*
 * Hosts the layout template editor as a Windows Forms view with one details page and a
 * LayoutTemplateViewModel. The page's view-model generator creates the detail view and builds the
 * detail view model around that view's controller. The view generator then reuses the same view
 * instance, so for each page the view-model generator must run before the view generator.
 */
namespace Garvanex.Shell.Views.DetailViews.LayoutTemplate
{
    using System.ComponentModel;
    using System.Windows.Forms;

    using Csc.Infrastructure.Bindings;
    using Garvanex.Shell.Helpers;
    using Garvanex.Shell.Properties;
    using Csc.Views;
    using Csc.Data;

    public class LayoutTemplateView : CsObjectView
    {
        private IContainer components = null;

        public LayoutTemplateView()
        {
            InitializeComponent();

            // Captured by both generators below. It stays null until ViewModelGenerator runs.
            LayoutTemplateDetailView layoutTemplateDetailView = null;

            this.ViewInfos.Add(
                PageViewType.Details,
                new ViewInfo
                {
                    Text = Resources.LayoutTemplateView_Text,
                    Image = ImageHelper.GetImage16(ImageType.LayoutTemplate),
                    ViewGenerator = vm =>
                    {
                        layoutTemplateDetailView.ViewModel = vm;

                        return new ViewWrapper { View = layoutTemplateDetailView, Caption = Resources.LayoutTemplateView_Caption };
                    },
                    ViewModelGenerator = () =>
                    {
                        layoutTemplateDetailView = new LayoutTemplateDetailView();

                        return new LayoutTemplateDetailViewModel(layoutTemplateDetailView.LayoutTemplateController);
                    }
                });

            this.ViewModel = new LayoutTemplateViewModel();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only when disposing explicitly, and only if it was
            // created.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Name = "LayoutTemplateView";

            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
