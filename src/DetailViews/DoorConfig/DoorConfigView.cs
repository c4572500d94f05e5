/*
 * Builds the door configuration view around a single DoorConfigViewModel. It registers a Details
 * page whose view and page view model are made on demand by generators, then sets that model as
 * the view's own ViewModel.
 */
#region

using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Csc.Data;

#endregion

namespace Garvanex.Shell.Views.DetailViews.DoorConfig
{
    /// <summary>
    ///     View class that represents the view for the configuration of a Door.
    /// </summary>
    public partial class DoorConfigView : CsObjectView
    {
        #region Constructors

        public DoorConfigView()
        {
            InitializeComponent();

            // The ViewModelGenerator lambda captures dvm, so every Details page model wraps this
            // same instance.
            var dvm = new DoorConfigViewModel();
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Properties.Resources.DoorView_Text,
                Image = ImageHelper.GetImage16(Csc.Data.ImageType.Door),
                ViewGenerator = vm => new DoorConfigDetailPageView {Margin = new System.Windows.Forms.Padding(0), ViewModel = vm},
                ViewModelGenerator = () => new GarvanexPageViewModelCategoryWrapper(dvm, "Details")
            });

            ViewModel = dvm;
        }

        #endregion
    }
}
