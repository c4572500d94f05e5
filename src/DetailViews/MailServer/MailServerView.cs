/*
 * Registers the mail server's single Details page. Its factories create a
 * MailServerDetailViewModel and wrap a zero-margin MailServerDetailView around a given view model,
 * with the caption taken from resources. The owning MailServerViewModel is attached afterwards.
 */
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.MailServer
{
    public partial class MailServerView : CsObjectView
    {
        public MailServerView()
        {
            this.InitializeComponent();

            this.ViewInfos.Add(
                PageViewType.Details,
                new ViewInfo
                {
                    Text = Resources.MailServerView_Text,
                    Image = ImageHelper.GetImage16(ImageType.Server),
                    ViewGenerator =
                        vm => new ViewWrapper
                        {
                            View = new MailServerDetailView {Margin = new Padding(0), ViewModel = vm},
                            Caption = Resources.MailServerView_Caption
                        },
                    ViewModelGenerator = () => new MailServerDetailViewModel(),
                });
            // Set after the view info is added; the owning view model registers the matching
            // Details page type.
            this.ViewModel = new MailServerViewModel();
        }
    }
}
