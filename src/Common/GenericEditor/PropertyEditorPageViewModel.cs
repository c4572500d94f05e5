using Csc.Infrastructure.Bindings;
using Csc.Views;

namespace Garvanex.Shell.Views.Common.GenericEditor
{
    /// <summary>
    /// Single view in the property editor.
    /// </summary>
    [View(typeof(PropertyEditorPageView))]
    public class PropertyEditorPageViewModel : PageViewModel
    {
        /// <summary>
        /// Properties view model.
        /// </summary>
        [TrackChanges(TrackChangesDetectionOptions.ValidationOnly)]
        public PropertiesViewModel PropertiesViewModel { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent"><see cref="PropertyEditorViewModel"/> parent.</param>
        /// <param name="propertiesViewModel"><see cref="PropertiesViewModel"/> with properties.</param>
        public PropertyEditorPageViewModel(PropertyEditorViewModel parent, PropertiesViewModel propertiesViewModel)
        {
            // The parent is kept so the page can reach the editor it belongs to.
            Parent = parent;
            PropertiesViewModel = propertiesViewModel;
            // The sub-model is registered under the same name as the property, so its validation
            // state is tracked with this page.
            RegisterSubModel("PropertiesViewModel", PropertiesViewModel);
        }

        /// <summary>
        /// Gets the parent property editor view model.
        /// </summary>
        public PropertyEditorViewModel Parent { get; }

        /// <summary>
        /// Load data.
        /// </summary>
        public override void Load()
        {
            // Change tracking is reset before the update, so a page that has just loaded reports
            // itself as unchanged.
            ResetChanges();
            Update();
        }

        /// <summary>
        /// Return the page caption.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public string Caption => PropertiesViewModel?.Caption;

        /// <inheritdoc/>
        public override void Save()
        {
        }
    }
}
