/*
 * Builds the profile editor from two pages, Details and Configuration. Each page is registered as
 * a ViewInfo whose generators create the page view around a given view model and create that view
 * model. Both view models receive the same _context, so the database selected on one page is seen
 * by the other. The root DataSourceProfileViewModel registers matching page types.
 */
using Csc.Infrastructure.Bindings;
using Garvanex.Controls.Controls;
using Csc.Views;
using Garvanex.Shell.Helpers;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    public partial class DataSourceProfileView : CsObjectView
    {
        /// <summary>
        /// One context per editor. The field initializer runs before the constructor body, so the
        /// generator lambdas below capture an existing instance.
        /// </summary>
        private readonly DataSourceProfileEditDataContext _context = new DataSourceProfileEditDataContext();

        public DataSourceProfileView()
        {
            InitializeComponent();

            // The page type used here must match one registered in DataSourceProfileViewModel for
            // the page to pair with its info.
            this.ViewInfos.Add(
                PageViewType.Details,
                new ViewInfo
                {
                    Text = Properties.Resources.Caption_Details,
                    Image = ImageHelper.GetImage16(ImageType.PropertiesTable),
                    ViewGenerator = vm => new ViewWrapper
                    {
                        View = new DataSourceProfileDetailView { Margin = new System.Windows.Forms.Padding(0), ViewModel = vm },
                        Caption = Properties.Resources.Caption_Details
                    },
                    ViewModelGenerator = () => new DataSourceProfileDetailViewModel(_context)
                });

            this.ViewInfos.Add(
                PageViewType.DataSourceProfileConfiguration,
                new ViewInfo
                {
                    Text = Properties.Resources.Caption_Configuration,
                    Image = ImageHelper.GetImage16(ImageType.MapSettings),
                    ViewGenerator = vm => new ViewWrapper
                    {
                        View = new DataSourceProfileConfigurationPageView { Margin = new System.Windows.Forms.Padding(0), ViewModel = vm },
                        Caption = Properties.Resources.Caption_Configuration
                    },
                    ViewModelGenerator = () => new DataSourceProfileConfigurationViewModel(_context)
                });

            // Set the view model to the root view model of interest
            base.ViewModel = new DataSourceProfileViewModel();
        }
    }
}
