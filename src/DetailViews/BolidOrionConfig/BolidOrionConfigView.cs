using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using System.Windows.Forms;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.BolidOrionConfig {
    /// <summary>
    /// A view that represents a Bolid Orion configuration view.
    /// </summary>
    public partial class BolidOrionConfigView : CsObjectView {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="BolidOrionConfigView"/> class.
        /// </summary>
        public BolidOrionConfigView() {
            this.InitializeComponent();
            // This one instance is both the view's ViewModel and the parent wrapped by every
            // generated page view model, so all pages edit the same object.
            BolidOrionConfigViewModel bocvm = new BolidOrionConfigViewModel();
            this.ViewInfos.Add(PageViewType.Details, new ViewInfo {
                Text = Properties.Resources.BolidOrionConfigView_Text,
                Image = ImageHelper.GetImage16(ImageType.Servers),
                ViewGenerator = vm => new BolidOrionConfigDetailPageView() { Margin = new Padding(0), ViewModel = vm },
                ViewModelGenerator = () => new GarvanexPageViewModelCategoryWrapper(bocvm, "Details")
            });

            this.ViewModel = bocvm;
        }
        #endregion Public Constructors
    }
}
