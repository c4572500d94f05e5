/*
 * Wraps a geographic-map camera and binds it to a MapItem record. Initialize reads the record's
 * tracking flag and saved UI data into the camera, and UpdateCSObject writes them back. The radius
 * is stored as a vector in scene units and scaled by scene width over the Earth's circumference,
 * so the property grid can show and edit it in metres, capped at 1000. The title is the linked
 * resource's display name, or a numbered default title when no resource is linked. A private
 * properties class exposes the editable values to the property grid.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Linq;
using System.Windows;
using CentralServer;
using Garvanex.Controls.Controls;
using Garvanex.Controls.CustomRepositoryItem.Generic;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using Csc.D2D;
using Csc.Data;
using Csc.Infrastructure;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Ui;
using Csc.Infrastructure.Utililities;
using Csc.Maps;
using Garvanex.Shell.Data;
using static Garvanex.Shell.Views.DetailViews.Map.Editors.ResourceIdEditor;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using SharpDX;

using Color = System.Drawing.Color;
using D2DHelpers = Csc.D2D.HelpersD2D;

namespace Garvanex.Shell.Views.DetailViews.GeoMap.Data
{
    using Properties = Garvanex.Shell.Properties.Resources;

    public class GarvanexCamera : Csc.D2D.Maps.Camera, ICscMapObject
    {
        /// <summary>
        /// Scene width divided by this is the scene length treated as one kilometre; Initialize,
        /// CheckRadiusVector and Radius all rely on this scale.
        /// </summary>
        private const double EarthCircumferenceKm = 40075.016685578485;
        /// <summary>
        /// The same circumference in metres, used to turn scene lengths into metres for the grid.
        /// </summary>
        private const double EarthCircumferenceMeters = 4.007501668557849e+07;

        public bool IsCloneable { get; } = true;

        public GarvanexCamera()
        {
        }

        /// <summary>
        /// Used by Clone. The copy takes other's default title and MapItem, so its title and linked
        /// ids read from the same record.
        /// </summary>
        public GarvanexCamera(GarvanexCamera other) : base(other)
        {
            DefaultTitle = other.DefaultTitle;
            MapItem = other.MapItem;
        }

        public string DefaultTitle { get; set; }

        /// <summary>
        /// Reads and writes through MapItem, so MapItem must already be set by Initialize or the
        /// copy constructor. A write also refreshes Title.
        /// </summary>
        public int LinkedResourceId
        {
            get => MapItem.LinkedResourceId;
            set
            {
                MapItem.LinkedResourceId = value;
                UpdateTitle();
            }
        }

        public int LinkedResourceId2
        {
            get => MapItem.LinkedResourceId2;
            set => MapItem.LinkedResourceId2 = value;
        }

        public MapItem MapItem { get; private set; }

        /// <summary>
        /// Must run before the linked ids or the title are used. Each radius component is width /
        /// circumference / 2, which gives a vector about 0.707 km long in scene units; Radius shows
        /// it as 707.1 metres. The default title numbers this camera one higher than the count of
        /// cameras that data returns, so it is 4 when that count is 3.
        /// </summary>
        public void Initialize(Csc.D2D.Maps.MapData data, MapItem mapItem)
        {
            RadiusVector = new Vector(data.Bounds.Width / EarthCircumferenceKm / 2,
                data.Bounds.Width / EarthCircumferenceKm / 2);
            IsSectorVisible = true;
            ViewAngle = 60;

            DefaultTitle = String.Format(Csc.Maps.Properties.Resources.Camera_DefaultTitle_Format,
                data.GetAllItems().OfType<Csc.D2D.Maps.Camera>().Count() + 1);

            // MapItem must be assigned before UpdateTitle, which reads its LinkedResourceId.
            MapItem = mapItem;

            UpdateTitle();

            IsLocationTrackable = mapItem.Trackable;

            // Saved UI data is applied only when present, and it overrides the defaults set above.
            if (!String.IsNullOrWhiteSpace(mapItem.UIData))
                SetUiData(data, mapItem.UIData);

            // If the restored state leaves the indicator colour off, the second linked id is
            // cleared. This keeps it in step with UseIndicatorColor, as the grid setter for
            // LinkedResourceId2 also does.
            if (!UseIndicatorColor)
                LinkedResourceId2 = 0;
        }

        #region IGarvanexMapObject

        public ICSObject CSObject
        {
            get => MapItem;
        }

        /// <summary>
        /// Reverses Initialize by copying the tracking flag and the serialised UI state back into
        /// MapItem.
        /// </summary>
        public void UpdateCSObject(Csc.D2D.Maps.MapData scene)
        {
            MapItem.Trackable = IsLocationTrackable;
            MapItem.UIData = this.GetUiData(scene);
        }

        #endregion

        public override object Clone()
        {
            return new GarvanexCamera(this);
        }

        /// <summary>
        /// Caps the length at width / circumference, which is one kilometre (1000 m in Radius), and
        /// keeps the direction. Without scene data there is no scale, so the vector is left
        /// unchanged.
        /// </summary>
        protected override void CheckRadiusVector(ref Vector vector)
        {
            if (SceneData == null)
                return;

            double maxRadius = SceneData.Bounds.Width / EarthCircumferenceKm;

            if (vector.Length > maxRadius)
            {
                vector.Normalize();
                vector = vector * (maxRadius);
            }
        }

        protected override Csc.D2D.IUiProperties CreateUiProperties()
        {
            return new GarvanexGeoCameraUiProperties(this);
        }

        /// <summary>
        /// A non-zero linked resource id wins and is shown through the resource display name
        /// formatter. Zero falls back to DefaultTitle.
        /// </summary>
        private void UpdateTitle()
        {
            Title = MapItem.LinkedResourceId != 0
                ? MapItem.LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                : DefaultTitle;
        }

        /// <summary>
        /// Property-grid view of a camera. Each property reads or writes the owner, and Order sets
        /// the display order within each category.
        /// </summary>
        private class GarvanexGeoCameraUiProperties : GarvanexUiMapIconItemProperties<GarvanexCamera>
        {
            public GarvanexGeoCameraUiProperties(GarvanexCamera owner) : base(owner)
            {
            }

            [UsedImplicitly]
            [Category("Appearance")]
            [Display(Name = nameof(Properties.GarvanexCameraUiProperties_LinkedResource), ResourceType = typeof(Properties),
                Order = 200)]
            [EditorControl(typeof(CustomRepositoryItem<ChannelIdEditor>), true, true, DefaultBoolean.Default,
                DefaultBoolean.Default)]
            public int LinkedResourceId
            {
                get => Owner.LinkedResourceId;
                set => Owner.LinkedResourceId = value;
            }

            /// <summary>
            /// Angle and ViewAngle have only getters, so the grid shows them without allowing
            /// edits.
            /// </summary>
            [Category("Appearance")]
            [Display(Name = nameof(Properties.GarvanexCameraUiProperties_RotationAngle),
                ResourceType = typeof(Properties), Order = 1000)]
            [UsedImplicitly]
            public double Angle
            {
                get => Owner.Angle;
            }

            [Category("Appearance")]
            [Display(Name = nameof(Properties.GarvanexCameraUiProperties_ViewAngle), ResourceType = typeof(Properties),
                Order = 1100)]
            [UsedImplicitly]
            public double ViewAngle
            {
                get => Owner.ViewAngle;
            }

            [Category("Appearance")]
            [Display(Name = nameof(Properties.GarvanexCameraUiProperties_Radius), ResourceType = typeof(Properties),
                Order = 1200)]
            [UsedImplicitly]
            public double Radius
            {
                // Converts the scene length to metres by multiplying by metres per scene unit,
                // then rounds to 0.1 m. This needs SceneData to be set.
                get => Math.Round(Owner.RadiusVector.Length *
                                  (EarthCircumferenceMeters / Owner.SceneData.Bounds.Width), 1);
                set
                {
                    // Clamped to 0..1000 metres. A zero-length vector has no direction, so it
                    // takes the diagonal direction that Initialize uses.
                    value = Math.Max(0, value);
                    value = Math.Min(1000, value);

                    Vector vector = Owner.RadiusVector;
                    if (vector.Length == 0)
                        vector = new Vector(1, 1);
                    vector.Normalize();
                    // Dividing metres by metres per scene unit gives the scene length. For
                    // example, 500 m on a scene of width W becomes a length of 500 * W /
                    // 40075016.7.
                    vector *= value / (EarthCircumferenceMeters / Owner.SceneData.Bounds.Width);

                    Owner.RadiusVector = vector;
                }
            }

            [UsedImplicitly]
            [Category("Appearance")]
            [Display(Name = nameof(Properties.GarvanexCameraUiProperties_RotateIcon), ResourceType = typeof(Properties),
                Order = 1300)]
            [EditorControl(typeof(RepositoryItemCheckEdit), false, true, DefaultBoolean.Default,
                DefaultBoolean.Default)]
            public bool IsIconRotatable
            {
                get => Owner.IsIconRotatable;
                set => Owner.IsIconRotatable = value;
            }

            [Category("Appearance")]
            [Display(Name = nameof(Properties.GarvanexCameraUiProperties_ShowSector), ResourceType = typeof(Properties),
                Order = 1400)]
            [UsedImplicitly]
            [EditorControl(typeof(RepositoryItemCheckEdit), false, true, DefaultBoolean.Default,
                DefaultBoolean.Default)]
            public bool IsSectorVisible
            {
                get => Owner.IsSectorVisible;
                set => Owner.IsSectorVisible = value;
            }

            [UsedImplicitly]
            [Category("Appearance")]
            [Display(Name = nameof(Properties.GarvanexUiProperties_SectorColor),
                ResourceType = typeof(Properties), Order = 1500)]
            [EditorControl(typeof(CscRepositoryItemSolidColorEdit), true, true, DefaultBoolean.Default, DefaultBoolean.Default)]
            public virtual Color SectorColor
            {
                get
                {
                    Color4? c = Owner.SectorColor;

                    // A null sector colour maps to Color.Empty, and the setter maps Empty back to
                    // null, so the value round-trips through the grid.
                    return c == null ? Color.Empty : ((Color4) c).ToColor();
                }
                set
                {
                    Owner.SectorColor = value.IsEmpty
                        ? (Color4?) null
                        : (Color4) value.ToColor();
                    OnUpdated();
                }
            }

            [UsedImplicitly]
            [Category("Appearance")]
            [Display(Name = nameof(Properties.GarvanexCameraUiProperties_LinkedIndicator), 
                ResourceType = typeof(Properties),
                Order = 1700)]
            [EditorControl(typeof(CustomRepositoryItem<ColorSourceLinkedResourceIdEditor>), true, true,
                DefaultBoolean.Default, DefaultBoolean.Default)]
            public int LinkedResourceId2
            {
                get => Owner.LinkedResourceId2;
                // A non-zero id turns the indicator colour on and zero turns it off, then
                // OnUpdated is called.
                set
                {
                    Owner.LinkedResourceId2 = value;
                    Owner.UseIndicatorColor = value != 0;
                    OnUpdated();
                }
            }

            [Category("Appearance")]
            [Display(Name = nameof(Properties.UiProperties_Coordinate), ResourceType = typeof(Properties),
                Order = 2000)]
            [UsedImplicitly]
            public GeoCoordinate Coordinate
            {
                // Converts between the scene location and a geographic coordinate using the scene
                // bounds. Both directions need SceneData.
                get => Owner.Location.PointToGeoCoordinate(Owner.SceneData.Bounds);
                set
                {
                    var point = value.GeoCoordinateToPoint(Owner.SceneData.Bounds);
                    Owner.Location = point;
                }
            }

            [UsedImplicitly]
            [Category("Tracking")]
            [Display(Name = nameof(Properties.GarvanexCameraUiProperties_TrackLocation), ResourceType = typeof(Properties),
                Order = 2100)]
            [EditorControl(typeof(RepositoryItemCheckEdit), false, true, DefaultBoolean.Default,
                DefaultBoolean.Default)]
            [RequiredFeature(Feature.LocationTracking)]
            public bool IsLocationTrackable
            {
                get => Owner.IsLocationTrackable;
                set => Owner.IsLocationTrackable = value;
            }
        }
    }
}
