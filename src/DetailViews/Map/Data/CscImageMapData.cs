/*
 * Holds an image-backed map scene tied to a server Map record. Setting Map reads its XML UIData
 * into the scene size, the background image's placement (stored relative to the map size) and the
 * snap grid; UpdateCSObject builds the same record from current state and writes it back as XML.
 * Create builds a whole scene through a factory, assigning Map first and then creating,
 * initializing and adding one item per MapItem. The nested properties class exposes size, image
 * placement and snap-grid settings to a property grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Windows;
using CentralServer;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using Csc.D2D;
using Csc.D2D.Maps;
using Csc.D2D.Maps.ImageMap;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Serialization;
using Csc.Infrastructure.Ui;
using Csc.Maps.ImageMap;
using Garvanex.Shell.Properties;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.DetailViews.Map.Data
{
    public class CscImageMapData : ImageMapData, ICscMapObject, IUiPropertiesProvider
    {
        private CentralServer.Map _map;

        public CscImageMapData()
        {
        }

        public CscImageMapData(CscImageMapData other) : base(other)
        {
        }

        /// <summary>
        /// Reads through Map, so Map must be assigned first.
        /// </summary>
        public int Id => Map.Id;

        public CentralServer.Map Map
        {
            get
            {
                return _map;
            }

            set
            {
                _map = value;
                // The map is stored even when UIData is blank or fails to deserialize; in those
                // cases the current size, background and grid settings stay as they are.
                if (value != null && !string.IsNullOrWhiteSpace(value.UIData))
                {
                    CsMapUiData uiData;
                    if (value.UIData.TryDeserializeXml(out uiData))
                    {
                        // Size is set first because the relative image location and size are
                        // converted to absolute values against it.
                        Size = uiData.Size.ToWindowsSize();
                        Background.Location = uiData.RelativeImageLocation.ToPoint().ToAbsolute(Size);
                        Background.Size = uiData.RelativeImageSize.ToWindowsSize().ToAbsolute(Size);
                        // A missing ShowSnapGrid value hides the grid; a missing scale vector
                        // stays null, which the grid property reads as unlocked.
                        SnapGrid.IsVisible = uiData.ShowSnapGrid ?? false;
                        SnapGrid.ScaleVector = uiData.SnapGridScaleVector?.ToVector();
                    }
                }
            }
        }

        /// <summary>
        /// Has no initializer or setter, so it is always false, unlike the map items.
        /// </summary>
        public bool IsCloneable { get; }

        public ICSObject CSObject => Map;

        public void UpdateCSObject(MapData scene)
        {
            // The stored size comes from the scene passed in, while the image placement is made
            // relative to this object's own Size.
            var uiData = new CsMapUiData
            {
                Size = scene.Size.ToSizeF(),
                RelativeImageLocation = Background.Location.ToRelative(Size).ToPointF(),
                RelativeImageSize = Background.Size.ToRelative(Size).ToSizeF(),
                ShowSnapGrid = SnapGrid.IsVisible,
                SnapGridScaleVector = SnapGrid.ScaleVector?.ToPointF()
            };
            var uiDataString = uiData.SerializeXml();
            Map.UIData = uiDataString;
        }

        /// <summary>
        /// Left empty: this object is configured through the Map setter rather than from a MapItem.
        /// </summary>
        public void Initialize(MapData data, CentralServer.MapItem mapItem)
        {
        }

        IUiProperties IUiPropertiesProvider.GetUiProperties()
        {
            return new CscMapUiProperties(this);
        }
        
        public override object Clone()
        {
            return new CscImageMapData(this);
        }

        public static CscImageMapData Create(IMapDataFactory factory, CentralServer.Map map, IEnumerable<CentralServer.MapItem> mapitems)
        {
            // The factory must return a CscImageMapData, or this cast throws.
            var data = (CscImageMapData)factory.CreateMapData();
            data.Map = map;
            foreach (var mapItem in mapitems)
            {
                var mapItemType = (MapItemType) mapItem.Type;
                // Items whose type the factory does not produce come back null and are skipped;
                // each item is initialized before being added, so its default-title count excludes
                // itself.
                var mapObject = factory.CreateMapItem(data, mapItemType);
                if (mapObject == null)
                    continue;
                ((ICscMapObject) mapObject).Initialize(data, mapItem);
                data.Items.Add(mapObject);
            }
            return data;
        }

        private class CscMapUiProperties : UiProperties<CscImageMapData>
        {
            public CscMapUiProperties(CscImageMapData imageMapOwner)
                : base(imageMapOwner)
            {
            }

            [Category("Appearance")]
            [Display(Name = "CscMapUiProperties_MapSize", ResourceType = typeof(Resources), Order = 1)]
            [UsedImplicitly]
            public UiSizeF Size { get { return new UiSizeF((float)Owner.Size.Width, (float)Owner.Size.Height); } set { Owner.Size = value.ToSize(); } }

            [Category("Appearance")]
            [Display(Name = "CscMapUiProperties_ImageSize", ResourceType = typeof(Resources), Order = 3)]
            [UsedImplicitly]
            public UiSizeF ImageSize { get { return new UiSizeF((float)Owner.Background.Width, (float)Owner.Background.Height); } set { Owner.Background.Size = new System.Windows.Size(value.Width, value.Height); } }

            [Category("Appearance")]
            [Display(Name = "CscMapUiProperties_ImageLocation", ResourceType = typeof(Resources), Order = 4)]
            [UsedImplicitly]
            public UiPointF ImageLocation { get { return new UiPointF((float)Owner.Background.Location.X, (float)Owner.Background.Location.Y); } set { Owner.Background.Location = new System.Windows.Point(value.X, value.Y); } }

            [Category("Appearance")]
            [Display(Name = "CscMapUiProperties_ShowSnapGrid", ResourceType = typeof(Resources), Order = 5)]
            [EditorControl(typeof(RepositoryItemCheckEdit), false)]
            public bool ShowSnapGrid { get { return Owner.SnapGrid.IsVisible; } set { Owner.SnapGrid.IsVisible = value; } }

            [Category("Appearance")]
            [Display(Name = "CscMapUiProperties_LockSnapGrid", ResourceType = typeof(Resources), Order = 6)]
            [EditorControl(typeof(RepositoryItemCheckEdit), false)]
            public bool LockSnapGrid
            {
                // Locking stores the map's current ScaleVector as a fixed grid scale; unlocking
                // clears it to null.
                get { return Owner.SnapGrid.ScaleVector != null; }
                set { Owner.SnapGrid.ScaleVector = value ? Owner.ScaleVector : (Vector?)null; }
            }
        }
    }
}
