using VMSManagedDevices.Serialization.Data;
using Csc.Infrastructure.Bindings;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers
{
    /// <summary>
    /// Mapping page view model.
    /// </summary>
    [View(typeof(MappingPageView))]
    public class MappingPageViewModel : PageViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MappingPageViewModel"/> class.
        /// </summary>
        public MappingPageViewModel(MessageHandlerViewModel parent)
        {
            Parent = parent;
            // The assignment runs before the call, so the property is already set when it is
            // registered under its own name.
            RegisterSubModel(nameof(MappingViewModel), MappingViewModel = new MappingViewModel(this));
        }

        /// <summary>
        /// Gets the message handler view model.
        /// </summary>
        public MessageHandlerViewModel Parent { get; }

        /// <summary>
        /// Gets the mapping view model.
        /// </summary>
        [TrackChanges(TrackChangesDetectionOptions.OnlyTrackChangesIfModelExists)]
        public MappingViewModel MappingViewModel { get; }
        
        /// <summary>
        /// Gets the message handler.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public MessageHandler Item { get { return Parent.Item; } }

        /// <summary>
        /// Loads model values into view.
        /// </summary>
        public override void Load()
        {
            // Item reads Parent.Item on each access, so loading and saving always use the parent's
            // current handler.
            MappingViewModel.Load(Item);
            // Clears tracking after loading, so loaded values don't count as edits.
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Saves values from view (UI) into the model.
        /// </summary>
        public override void Save()
        {
            MappingViewModel.Save(Item);
        }
    }
}
