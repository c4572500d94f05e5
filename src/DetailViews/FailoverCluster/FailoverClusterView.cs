/*
 * Registers the failover cluster's single Details page. Its view info supplies the tab text, the
 * server icon and two factories: one creates a FailoverClusterDetailViewModel, the other wraps a
 * new FailoverClusterDetailView around a given view model. The owning FailoverClusterViewModel is
 * attached afterwards.
 */
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.FailoverCluster
{
    public partial class FailoverClusterView : CsObjectView
    {
        public FailoverClusterView()
        {
            this.InitializeComponent();

            this.ViewInfos.Add(
                PageViewType.Details,
                new ViewInfo
                {
                    Text = Resources.FailoverClusterView_Text,
                    Image = ImageHelper.GetImage16(ImageType.Server),
                    ViewGenerator =
                        vm => new ViewWrapper
                        {
                            View = new FailoverClusterDetailView {ViewModel = vm}, Caption = Resources.FailoverClusterView_Caption
                        },
                    ViewModelGenerator = () => new FailoverClusterDetailViewModel()
                });

            // The owning view model registers the same PageViewType.Details key that is used for
            // the view info above.
            this.ViewModel = new FailoverClusterViewModel();
        }
    }
}
