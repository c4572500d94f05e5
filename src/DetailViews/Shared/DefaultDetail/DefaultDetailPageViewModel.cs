using System.Linq;
using CentralServer;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Shared.DefaultDetail
{
    /// <summary>
    /// Base view model for simple resources with a title field
    /// </summary>
    public class DefaultDetailPageViewModel<T> : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider where T : IResource
    {
        #region Fields

        [TrackChanges] private string _title;

        private ICSObject _resource;

        #endregion

        /// <summary>
        /// The title rule fails for null, empty or whitespace-only text, so blanks never count as
        /// valid.
        /// </summary>
        public DefaultDetailPageViewModel()
        {
            // Title provided
            AddValidationRule<DefaultDetailPageViewModel<T>, string>(
                () => Title,
                () => this,
                (x) => !string.IsNullOrWhiteSpace(x.Title),
                (x) => Resources.DefaultDetailPageViewModel_TitleField_Error);
        }

        #region Properties

        public string Title
        {
            get => _title;
            [UsedImplicitly]
            set => SetProperty2(ref _title, value, "Title");
        }

        #endregion

        /// <summary>
        /// Populate the view from a resource one
        /// </summary>
        /// <param name="resource">Resource</param>
        /// <param name="response">Associated web response</param>
        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;
            // Throws InvalidCastException if the resource is not a T.
            var r = (T)_resource;

            // Properties
            _title = r.Title;

            // The field was set directly, so no change was raised. Resetting makes the loaded
            // title the unchanged baseline, then UpdateState refreshes the page state.
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Update the origin resource
        /// </summary>
        /// <param name="resource">Resource</param>
        /// <param name="request">Request to be filled</param>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            // Writes into the resource kept by Load; Load must run before Save.
            var r = (T)_resource;
            r.Title = _title;
        }
    }
}
