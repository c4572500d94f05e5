/*
 * Holds the geo map scene for the marking page and turns it into server changes. Load keeps the
 * received map items as the original set, builds the scene from the GeoMap and those items, and
 * clears the touched flag. Save writes the map's UIData and queues an insert or update for each
 * server-backed scene object. It also queues a delete for each original item that is no longer in
 * the scene. SetTouched records user interaction, so the next Save stores the current view as the
 * home position.
 */
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Ui;
using System.Collections.Generic;
using System.Linq;
using Csc.Data;
using Csc.D2D;
using Garvanex.Shell.Views.DetailViews.GeoMap.Data;

namespace Garvanex.Shell.Views.DetailViews.GeoMap
{
    public class GeoMapMarkingDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        [TrackChanges]
        private bool _isTouched;

        [NotifyPropertyChanged(false)]
        public CscGeoMapData GeoMapScene { get; set; }

        /// <summary>
        /// These are the items as loaded; Save compares against them to find deletions.
        /// </summary>
        private readonly List<MapItem> _originalItems = new List<MapItem>();
        private ICSObject _resource;
        private readonly CscGeoMapDataFactory _geoMapDataFactory;

        public GeoMapMarkingDetailViewModel(CscGeoMapDataFactory geoMapDataFactory)
        {
            _geoMapDataFactory = geoMapDataFactory;

            GeoMapScene = (CscGeoMapData)_geoMapDataFactory.CreateMapData();
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;

            var geoMap = (CentralServer.GeoMap)_resource;

            _originalItems.Clear();
            // A null response leaves no original items, so Save then queues no deletes.
            if (response != null)
                _originalItems.AddRange(response.GetCsObjects<MapItem>());

            GeoMapScene = CscGeoMapData.Create(_geoMapDataFactory, geoMap, _originalItems);

            _isTouched = false;
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var map = (CentralServer.GeoMap)resource;

            // The home position is replaced only after the user has touched the map; otherwise the
            // loaded one is kept.
            if (_isTouched)
            {
                GeoMapScene.HomePosition = new GeoPosition
                {
                    Coordinate = GeoMapScene.CenterCoordinate,
                    Zoom = GeoMapScene.ZoomLevel,
                    RelativeZoom = GeoMapScene.RelativeZoom,
                };
            }

            GeoMapScene.UpdateCSObject(GeoMapScene);
            map.UIData = GeoMapScene.Map.UIData;

            foreach (var mapObject in GeoMapScene.GetAllItems().OfType<ICscMapObject>())
            {
                mapObject.UpdateCSObject(GeoMapScene);

                // Every scene object is queued, even an unchanged one; IsNew chooses Insert, and
                // anything else is sent as Update.
                request.UpdateRequestObjects.Add(mapObject.CSObject.IsNew()
                    ? new UpdateRequestObject(RequestOperationType.Insert, mapObject.CSObject)
                    : new UpdateRequestObject(RequestOperationType.Update, mapObject.CSObject));
            }

            // Each original item is matched by Equals against the scene objects' CSObject, and any
            // without a match is deleted.
            foreach (var originalItem in _originalItems.Where(originalItem =>
                         !GeoMapScene.GetAllItems().OfType<ICscMapObject>().Any(x => x.CSObject.Equals(originalItem))))
            {
                request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Delete, originalItem));
            }
        }

        public void SetTouched()
        {
            // Only the first touch after Load calls UpdateState.
            if (_isTouched)
                return;

            _isTouched = true;
            UpdateState();
        }
    }
}
