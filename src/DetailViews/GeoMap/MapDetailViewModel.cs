/*
 * Edits a GeoMap's title on the Details page. The title must not be empty or whitespace. Load
 * takes the title and marks the map as new when its Id is negative, and Save writes the title
 * back.
 */
using System.Linq.Expressions;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.GeoMap
{
    public class MapDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private ICSObject _resource;

        [TrackChanges]
        private string _title;

        public MapDetailViewModel()
        {
            // The rule fails for a null, empty or whitespace title and shows the title field
            // error.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                x => Resources.MapDetailViewModel_TitleField_Error);
        }

        public bool IsNew { get; private set; }

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;

            var geoMap = (CentralServer.GeoMap)_resource;

            Title = geoMap.Title;

            // A negative Id means the map has not been saved yet; for example, Id -1 makes IsNew
            // true.
            IsNew = geoMap.Id < 0;

            // Changes are reset after Title is set, so the loaded value does not count as an edit.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var geoMap = (CentralServer.GeoMap)resource;

            // Only the title is written, and nothing is added to the request.
            geoMap.Title = Title;
        }

        public string Title
        {
            get { return _title; }
            set { SetProperty2(ref _title, value, nameof(Title)); }
        }
    }
}
