/*
 * Holds a map's marking scene: the Map object and its MapItems, wrapped in CscImageMapData. Load
 * rebuilds the scene from the server response. Save turns the scene back into Add, Update and
 * Destroy request objects by comparing it with the items that were loaded. The parent MapViewModel
 * supplies the image, and its ImageChanged event resizes the scene and is passed on to the view.
 */
#region

using System.IO;
using System.Linq;
using CentralServer;
using Csc.D2D;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.Map.Data;
using System;
using System.Collections.Generic;

#endregion

namespace Garvanex.Shell.Views.DetailViews.Map
{
    public class MapMarkingDetailViewModel :
            GarvanexPageViewModel,
            ICSObjectPageViewModel
    {
        /// <summary>
        /// The items as last loaded, used by Save to find deletions; cleared on each Load.
        /// </summary>
        private readonly List<MapItem> _originalItems = new List<MapItem>();

        /// <summary>
        /// Set by the view through SetTouched and reset only by Load.
        /// </summary>
        [TrackChanges]
        private bool _isTouched;

        private MapViewModel _parent;
        private ICSObject _resource;

        private readonly CscImageMapDataFactory _garvanexImageMapDataFactory;

        public MapMarkingDetailViewModel(CscImageMapDataFactory garvanexImageMapDataFactory)
        {
            _garvanexImageMapDataFactory = garvanexImageMapDataFactory;
        }

        [NotifyPropertyChanged(false)]
        public CscImageMapData ImageMapScene { get; private set; }

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;
            var map = (CentralServer.Map)_resource;
            _isTouched = false;
            _originalItems.Clear();
            if (response != null)
                _originalItems.AddRange(response.GetCsObjects<MapItem>());
            var data = CscImageMapData.Create(_garvanexImageMapDataFactory, map, _originalItems);

            // Keeps the previous viewport and zoom so a reload does not move the view. On the
            // first load there is no scene yet, so the view fits the map.
            if (ImageMapScene != null)
            {
                data.ViewPort = ImageMapScene.ViewPort;
                data.ScaleVector = ImageMapScene.ScaleVector;
            }

            ImageMapScene = data;
            UpdateState();
        }

        public void Save(
            ICSObject resource,
            UpdateRequest request)
        {
            var map = (CentralServer.Map)resource;
            ImageMapScene.UpdateCSObject(ImageMapScene);
            map.UIData = ImageMapScene.Map.UIData;

            // Every map object in the scene is sent, whether changed or not: Add when its CSObject
            // is new, Update otherwise.
            var mapItems = ImageMapScene.GetAllItems().OfType<ICscMapObject>();

            foreach (var mapItem in mapItems)
            {
                mapItem.UpdateCSObject(ImageMapScene);
                request.UpdateRequestObjects.Add(mapItem.CSObject.IsNew() ?
                    new UpdateRequestObject(RequestOperationType.Add, mapItem.CSObject) :
                    new UpdateRequestObject(RequestOperationType.Update, mapItem.CSObject));
            }

            // An original item is destroyed when no scene item's CSObject equals it. For example,
            // items A, B and C loaded, and a scene holding A, C and a new D, give Update A, Update
            // C, Add D and Destroy B.
            var removedItems =
                _originalItems.Where(
                    originalItem =>
                    !ImageMapScene.GetAllItems().OfType<ICscMapObject>().Any(x => x.CSObject.Equals(originalItem)))
                    .ToList();

            foreach (var item in removedItems)
            {
                request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Destroy, item));
            }
        }

        protected override void OnParent(ICscObjectViewModel viewModel)
        {
            _parent = (MapViewModel)viewModel;
            _parent.ImageChanged += _parent_ImageChanged;
        }

        private void _parent_ImageChanged(object sender, EventArgs e)
        {
            // The scene takes the new image's size before the view is told, so the view's refit
            // uses that size.
            ImageMapScene.Size = _parent.Image.Size.ToSize();
            OnImageChanged();
            UpdateState();
        }

        public event EventHandler ImageChanged;

        protected virtual void OnImageChanged()
        {
            ImageChanged?.Invoke(this, EventArgs.Empty);
        }

        public byte[] ImageData
        {
            get { return _parent.ImageData; }
        }

        /// <summary>
        /// Only the first call after a Load sets the flag and updates state; later calls return at
        /// once.
        /// </summary>
        public void SetTouched()
        {
            if (_isTouched) { return; }
            _isTouched = true;
            UpdateState();
        }
    }
}
