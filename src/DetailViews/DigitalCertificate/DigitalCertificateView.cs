/*
 * Registers a single Details page for HTTPS certificate resources. The view adds a ViewInfo whose
 * generators create a DigitalCertificateDetailViewModel and wrap it in a
 * DigitalCertificateDetailPageView. Its ViewModel is a DigitalCertificateViewModel that works on
 * the HttpsCertificates database type and registers page view model info for the same Details page
 * type.
 */
using System.ComponentModel;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using CentralServer;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.DigitalCertificate
{
    public class DigitalCertificateView : CsObjectView
    {
        private IContainer components;

        public DigitalCertificateView()
        {
            InitializeComponent();

            ViewInfos.Add(PageViewType.Details, new ViewInfo()
            {
                Text = Resources.CounterView_Text,
                Image = ImageHelper.GetImage16(ImageType.HttpsCertificateItem),
                ViewGenerator = vm =>
                {
                    // A new page is built for each generated view model, with zero margin so it
                    // fills the host without a gap.
                    var page = new DigitalCertificateDetailPageView();
                    page.Margin = new System.Windows.Forms.Padding(0);
                    page.ViewModel = vm;
                    return page;
                },
                ViewModelGenerator = () => new DigitalCertificateDetailViewModel(),
            });

            // The Details key registered here matches the ViewInfo key above, which pairs this
            // view model's Details page with the page view.
            ViewModel = new DigitalCertificateViewModel();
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
            this.Name = "GlobalEventView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    public class DigitalCertificateViewModel : ResourceViewModel<HttpsCertificate>
    {
        public DigitalCertificateViewModel()
            : base(DatabaseType.HttpsCertificates)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }
    }
}
