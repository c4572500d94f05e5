/*
 * Registers a Details page for ONVIF servers: its caption, a 16-pixel icon, a generator that wraps
 * a new OnvifServerDetailView around the page view model, and a factory for that view model. The
 * view then gets its own OnvifServerViewModel.
 */
using System.Windows.Forms;

using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews;
using Csc.Data;


namespace Garvanex.Shell.Views.DetailViews.OnvifServer
{
    public partial class OnvifServerView : CsObjectView
    {
        public OnvifServerView()
            : base()
        {
            InitializeComponent();

            ViewInfos.Add(PageViewType.Details, new ViewInfo()
            {
                Text = Resources.Caption_Details,
                Image = ImageHelper.GetImage16(ImageType.onviftb),
                ViewGenerator = vm =>
                {
                    var wrapper = new Csc.Views.ViewWrapper();
                    // ViewModel is set in the initializer, which triggers the detail view's
                    // binding handler.
                    wrapper.View = new OnvifServerDetailView() { Margin = new Padding( 0 ), ViewModel = vm };
                    wrapper.Caption = Resources.Caption_Details;
                    return wrapper;
                },
                ViewModelGenerator = () => new OnvifServerDetailViewModel()
            });

            this.ViewModel = new OnvifServerViewModel();
        }
    }
}
