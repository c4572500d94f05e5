/*
 * Sets up a resource view for indicators with a single Details page: its generator builds an
 * IndicatorDetailPageView with no margin and gives it the supplied view model. A new
 * IndicatorDetailViewModel is created for that page. IndicatorViewModel works on system-database
 * indicators and registers the matching Details page model.
 */
using System.Drawing;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Indicator
{
    public partial class IndicatorView : CsObjectView
    {
        public IndicatorView()
        {
            InitializeComponent();

            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.IndicatorView_Text,
                Image = ImageHelper.GetImage16(ImageType.Binding),
                ViewGenerator = vm =>
                {
                    var view = new IndicatorDetailPageView();
                    view.Margin = new Padding(0);
                    view.ViewModel = vm;
                    return view;
                },
                ViewModelGenerator = () => new IndicatorDetailViewModel()
            });

            ViewModel = new IndicatorViewModel();
        }
    }

    public class IndicatorViewModel : ResourceViewModel<CentralServer.Indicator>
    {
        public IndicatorViewModel()
            : base(CentralServer.DatabaseType.System)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }
    }
}
