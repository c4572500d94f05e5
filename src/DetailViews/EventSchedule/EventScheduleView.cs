/*
 * Sets up the object view for an event schedule resource with a single Details page. Its view
 * model is an EventScheduleViewModel.
 */
using CentralServer;
using Garvanex.Shell.Helpers;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.EventSchedule
{
    using System.Windows.Forms;

    using Csc.Infrastructure.Bindings;

    /// <summary>
    /// Represents details view for <see cref="CentralServer.EventSchedule"/> resource.
    /// </summary>
    public partial class EventScheduleView : CsObjectView
    {
        /// <summary>
        /// Creates a new instance of <see cref="EventScheduleView"/> class.
        /// </summary>
        public EventScheduleView()
        {
            this.InitializeComponent();

            // The page view and its view model come from these generators. Each generated
            // EventScheduleDetailView gets the view model it is passed.
            this.ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Properties.Resources.EventScheduleView_Text,
                Image = ImageHelper.GetImage16(ImageType.EventSchedule),
                ViewGenerator = vm => new EventScheduleDetailView { ViewModel = vm },
                ViewModelGenerator = () => new EventScheduleDetailViewModel()
            });

            this.ViewModel = new EventScheduleViewModel();
        }
    }
}
