/*
 * Holds the editable title of a global event. Load copies it from the server object and Save
 * writes it back. A validation rule rejects a null, empty or whitespace-only title.
 */
using CentralServer;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.GlobalEvent
{
    public class GlobalEventDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        public GlobalEventDetailViewModel()
        {
            AddValidationRule(() => Title,
                              () => this,
                              x => !string.IsNullOrWhiteSpace(x.Title),
                              x => Resources.GlobalEventDetailViewModel_TitleField_Error);
        }

        string _title;
        public string Title
        {
            get => _title;
            [UsedImplicitly]
            set => SetProperty2(ref _title, value);
        }

        CentralServer.ICSObject _resource;
        /// <summary>
        /// The title goes into the backing field directly, bypassing SetProperty2. TrackChanges and
        /// UpdateState run only after the value is in place.
        /// </summary>
        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;
            var globalEvent = (CentralServer.GlobalEvent)_resource;
            _title = globalEvent.Title;
            TrackChanges(() => _title);
            UpdateState();
        }

        /// <summary>
        /// Only the title is copied back, and the cast requires the object to be a GlobalEvent.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            ((CentralServer.GlobalEvent)resource).Title = _title;
        }
    }
}
