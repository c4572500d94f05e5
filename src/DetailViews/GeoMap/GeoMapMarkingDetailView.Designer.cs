using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Map;
using Csc.D2D;
using Csc.D2D.Maps;
using Csc.D2D.Maps.GeoMap;
using Csc.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.Map;
using Garvanex.Shell.Views.DetailViews.Map.Editors;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.GeoMap
{
    public class GeoMapMarkingDetailView : CscXtraView
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeoMapMarkingDetailView));
            this._mapEditor = new Garvanex.Controls.Map.GarvanexGeoMapEditor();
            this.SuspendLayout();
            // 
            // _mapEditor
            // 
            resources.ApplyResources(this._mapEditor, "_mapEditor");
            this._mapEditor.Name = "_mapEditor";
            // 
            // GeoMapMarkingDetailView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this._mapEditor);
            this.Name = "GeoMapMarkingDetailView";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        #endregion
        private readonly GeoMapMapEditorController _controller;

        private GarvanexGeoMapEditor _mapEditor;

        public GeoMapMarkingDetailView()
        {
            InitializeComponent();

            _controller = (GeoMapMapEditorController)_mapEditor.MapWfHost.Controller;

            CscGeoMapDataFactory = new Data.CscGeoMapDataFactory(_controller);

            _mapEditor.Initialize(CscGeoMapDataFactory);

            var mapEditorHost = Globals.CurrentSession.DataManager.Do(x => x.GetGeoMapUrl());
            _controller.OsmData.BaseUrl = mapEditorHost;

            _controller.Touched += Controller_Touched;
            _controller.ItemsCollectionUpdated += Controller_ItemsCollectionUpdated;
            _controller.ItemClicked += ControllerItemClicked;
            _controller.ItemMouseOver += _controller_ItemMouseOver;
            _mapEditor.MapWfHost.InitializingResources += MapWfHost_InitializingResources;
            _mapEditor.ResourcesUpdated += ResourcesUpdated;

            _mapEditor.Items[MapItemType.ControlPanel].Visible = Globals.Features.Contains(Feature.AccessControl);
            _mapEditor.Items[MapItemType.AccessControl].Visible = Globals.Features.Contains(Feature.AccessControlPoint);
            _mapEditor.Items[MapItemType.Camera].Visible = Globals.Features.Contains(Feature.Camera);
            _mapEditor.Items[MapItemType.Area].Visible = Globals.Features.Contains(Feature.GeneralSecurity);
            _mapEditor.Items[MapItemType.MapAction].Visible = Globals.Features.Contains(Feature.MapActions);
            _mapEditor.Items[MapItemType.Speaker].Visible = Globals.Features.Contains(Feature.Announcements);
            _mapEditor.Items[MapItemType.TextOverlay].Visible = Globals.Features.Contains(Feature.IndicatorLedOut);

            ViewModelBinding+= OnViewModelBinding;
            ViewModelUnbinding += OnViewModelUnbinding;
        }

        public Garvanex.Shell.Views.DetailViews.GeoMap.Data.CscGeoMapDataFactory CscGeoMapDataFactory { get; }

        private void _controller_ItemMouseOver(object sender, GeoMapMapEditorController.ItemEventArgs e)
        {
            if (e.MapItem is Attribution)
            {
                Cursor = Cursors.Hand;
                return;
            }

            Cursor = Cursors.Default;
        }

        private void Controller_ItemsCollectionUpdated(object sender, EventArgs e)
        {
            UpdateResources();
        }

        private void Controller_Touched(object sender, EventArgs e)
        {
            ((GeoMapMarkingDetailViewModel)ViewModel)?.SetTouched();
        }

        private void ControllerItemClicked(object sender, GeoMapMapEditorController.ItemEventArgs e)
        {
            try
            {
                var attribution = e.MapItem as Attribution;
                if (attribution == null)
                    return;

                if (string.IsNullOrWhiteSpace(attribution.Link))
                    return;

                Task.Run(() => Process.Start(attribution.Link));
            }
            catch (Exception)
            {
            }
        }

        private void MapWfHost_InitializingResources(object sender, Csc.D2D.WfHost.InitializingResourcesEventArgs e)
        {
            var resources = (MapResources)e.Resources;
            resources.SlippyMapData = _controller.OsmData;

            if (_controller.Data.Attribution != null)
                _controller.Data.Attribution.RealSize = new SharpDX.Size2F(resources.AttributionTextLayout.Metrics.Width,
                    resources.AttributionTextLayout.Metrics.Height);
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (GeoMapMarkingDetailViewModel)ViewModel;

            viewModel.StateChanged += ViewModel_StateChanged;

            ControlBindings.AddActionPropertyBinding<GeoMapMarkingDetailView, GeoMapMarkingDetailViewModel, Data.CscGeoMapData>(this,
                viewModel, x => x.GeoMapScene, (view, data) =>
                {
                    using (_controller.Lock())
                    {
                        _controller.SetData(data);
                        _controller.Reset();
                    }
                });

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = viewModel });

            UpdateResources();
        }

        private void OnViewModelUnbinding(object sender, EventArgs e)
        {
            ((GeoMapMarkingDetailViewModel)ViewModel).StateChanged -= ViewModel_StateChanged;
        }

        private void ResourcesUpdated(object sender, EventArgs e)
        {
            UpdateResources();
        }

        private void UpdateResources()
        {
            _mapEditor.MapWfHost.RecreateResources();
        }

        private void ViewModel_StateChanged(object sender, EventArgs e)
        {
            using (_mapEditor.MapWfHost.Controller.Lock())
            {
                _mapEditor.MapWfHost.Controller.RequestUpdate();
            }
        }
    }
}
