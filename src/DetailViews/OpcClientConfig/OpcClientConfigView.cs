/*
 * Hosts one OpcClientConfigViewModel and registers a Details entry whose generators build the page
 * view and its category wrapper on demand.
 */
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using System.Windows.Forms;
using Csc.Infrastructure.Exceptions;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.OpcClientConfig
{
    public partial class OpcClientConfigView : CsObjectView
    {
        #region Constructors

        public OpcClientConfigView()
        {
            InitializeComponent();

            // This single instance is captured by ViewModelGenerator, so every wrapper it creates
            // wraps the same view model.
            var viewModel = new OpcClientConfigViewModel();

            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.OpcClientConfigView_Text,
                Image = ImageHelper.GetImage16(ImageType.OpcClientConfig),
                ViewGenerator = vm =>
                {
                    var page = new OpcClientConfigDetailPageView
                    {
                        Margin = new Padding(0)
                    };

                    page.ViewModel = vm;
                    return page;
                },
                ViewModelGenerator = () => new GarvanexPageViewModelCategoryWrapper(viewModel, "Details")
            });

            // Assigned only after the Details entry has been registered.
            ViewModel = viewModel;
        }

        #endregion
    }
}
