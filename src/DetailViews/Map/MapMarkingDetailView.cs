/*
 * Hosts the image map editor, where items are placed on a map's background image, and connects it
 * to a MapMarkingDetailViewModel. The constructor takes the editor's controller, hides item types
 * whose feature is not in Globals.Features, and subscribes to controller and host events before
 * any view model exists. When a view model is bound, its scene is pushed into the controller and
 * its image bytes become the background. Each rebuild goes through RecreateResources, and
 * MapWfHost_InitializingResources adds that background. Controller touches are passed on to the
 * view model so its change state updates.
 */
#region

using System.Linq;
using CentralServer;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Data;
using Csc.D2D;
using Csc.D2D.Maps;
using Csc.D2D.Maps.ImageMap;
using static Csc.D2D.WfHost;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Views.DetailViews.Map.Data;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
#endregion

namespace Garvanex.Shell.Views.DetailViews.Map
{
    public class MapMarkingDetailView : CscXtraView
    {
        /// <summary>
        /// Taken from the editor's host and cast, so the host must use an
        /// ImageMapMapEditorController. The constructor needs _mapEditor to exist from
        /// InitializeComponent before this is read.
        /// </summary>
        private readonly ImageMapMapEditorController _controller;

        /// <summary>
        /// Background image bytes kept between resource rebuilds. It is null when the view model
        /// has no image data, and then no background entry is added.
        /// </summary>
        private BinaryData _backgroundBinaryData;

        private IContainer components;

        private Garvanex.Controls.Map.GarvanexImageMapEditor _mapEditor;

        public MapMarkingDetailView()
        {
            InitializeComponent();

            _controller = (ImageMapMapEditorController)_mapEditor.MapWfHost.Controller;
            GarvanexImageMapDataFactory = new CscImageMapDataFactory();
            _mapEditor.Initialize(GarvanexImageMapDataFactory);

            _controller.Touched += Controller_Touched;
            _controller.ItemsCollectionUpdated += Controller_ItemsCollectionUpdated;

            _mapEditor.MapWfHost.InitializingResources += MapWfHost_InitializingResources;

            _mapEditor.ResourcesUpdated += ResourcesUpdated;

            // Each of these seven item types is shown only when its matching entry is in
            // Globals.Features.
            _mapEditor.Items[MapItemType.UrlLink].Visible = Globals.Features.Contains(Feature.UrlLink);
            _mapEditor.Items[MapItemType.OpcScada].Visible = Globals.Features.Contains(Feature.OpcScada);
            _mapEditor.Items[MapItemType.CctvCamera].Visible = Globals.Features.Contains(Feature.Cctv);
            _mapEditor.Items[MapItemType.MetarStation].Visible = Globals.Features.Contains(Feature.Metar);
            _mapEditor.Items[MapItemType.DeviceSensor].Visible = Globals.Features.Contains(Feature.ManagedDeviceView);
            _mapEditor.Items[MapItemType.Watcher].Visible = Globals.Features.Contains(Feature.Watcher);
            _mapEditor.Items[MapItemType.CalculatedTagOrganizer].Visible = Globals.Features.Contains(Feature.ManagedCalculations);

            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += MapMarkingDetailView_ViewModelUnbinding;
        }

        public CscImageMapDataFactory GarvanexImageMapDataFactory { get; }

        private void Controller_ItemsCollectionUpdated(object sender, EventArgs e)
        {
            UpdateResources(false);
        }

        private void Controller_Touched(object sender, EventArgs e)
        {
            // Touches can arrive while no view model is bound, so a null ViewModel is skipped.
            var viewModel = ViewModel != null ? (MapMarkingDetailViewModel)ViewModel : null;
            viewModel?.SetTouched();
        }

        /// <summary>
        /// Detaches the two handlers added in OnViewModelBinding, so an unbound view model no
        /// longer calls into this view.
        /// </summary>
        private void MapMarkingDetailView_ViewModelUnbinding(object sender, EventArgs e)
        {
            var viewModel = (MapMarkingDetailViewModel)ViewModel;
            viewModel.ImageChanged -= ViewModel_ImageChanged;
            viewModel.StateChanged -= ViewModel_StateChanged;
        }

        // this event is fired when the MapWfHost wants to update the resources
        // we must set additional resource like the background image here
        private void MapWfHost_InitializingResources(object sender, InitializingResourcesEventArgs e)
        {
            var resources = (MapResources)e.Resources;

            if (_backgroundBinaryData != null)
            {
                // Replaces the whole dictionary with one entry keyed by the data's own Name. When
                // there is no background, BinaryDatas is left as the host set it.
                resources.BinaryDatas = new Dictionary<string, BinaryData>
                {
                    { _backgroundBinaryData.Name, _backgroundBinaryData }
                };
            }
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (MapMarkingDetailViewModel)ViewModel;
            viewModel.ImageChanged += ViewModel_ImageChanged;
            viewModel.StateChanged += ViewModel_StateChanged;

            // The scene's viewport is read before SetData, and only an empty one, equal to
            // default(Rect), triggers Fit. The view model copies the old viewport onto a reloaded
            // scene, so the first load fits the map and later reloads keep the user's view. All of
            // this runs under the controller's lock.
            ControlBindings.AddActionPropertyBinding(
                this,
                (MapMarkingDetailViewModel)ViewModel,
                x => x.ImageMapScene,
                delegate (MapMarkingDetailView view, CscImageMapData data)
                {
                    using (_controller.Lock())
                    {
                        var vp = data.ViewPort;
                        _controller.SetData(data);
                        _controller.ClearSelection();
                        if (vp == default(System.Windows.Rect))
                            _controller.Fit();
                    }
                });

            ControlBindings.Register(
                new DxPropertyErrorManager(this)
                {
                    DataSource = viewModel
                });

            // Builds the first background from the newly bound view model.
            UpdateResources(true);
        }

        private void ResourcesUpdated(object sender, EventArgs e)
        {
            UpdateResources(false);
        }

        private void UpdateResources(bool updateBackground)
        {
            var viewModel = (MapMarkingDetailViewModel)ViewModel;
            if (updateBackground)
            {
                // No view model, or an empty ImageData array, clears the background. For example,
                // a zero-length array gives null here, and the rebuilt resources carry no
                // background entry.
                _backgroundBinaryData = viewModel == null || viewModel.ImageData.Length <= 0
            ? null
            : new BinaryData
                {
                    Data = viewModel.ImageData,
                    Name = "BackgroundImage"
                };
            }

            _mapEditor.MapWfHost.RecreateResources();
        }

        /// <summary>
        /// A new image changes the scene size, so the background is rebuilt and the view is refit
        /// to it.
        /// </summary>
        private void ViewModel_ImageChanged(object sender, EventArgs e)
        {
            UpdateResources(true);
            _controller.Fit();
        }

        private void ViewModel_StateChanged(object sender, EventArgs e)
        {
            using (_mapEditor.MapWfHost.Controller.Lock())
                _mapEditor.MapWfHost.Controller.RequestUpdate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapMarkingDetailView));
            this._mapEditor = new Garvanex.Controls.Map.GarvanexImageMapEditor();
            this.SuspendLayout();
            // 
            // _mapEditor
            // 
            resources.ApplyResources(this._mapEditor, "_mapEditor");
            this._mapEditor.Name = "_mapEditor";
            // 
            // MapMarkingDetailView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this._mapEditor);
            this.Name = "MapMarkingDetailView";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        #endregion
    }
}
