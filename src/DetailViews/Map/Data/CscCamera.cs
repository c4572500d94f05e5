/*
 * Represents a camera placed on a map scene and backed by a server-side MapItem. Initialize must
 * run before the linked-resource properties are used, since they read and write MapItem directly.
 * It sets a default radius, sector and view angle, a numbered default title, and then applies any
 * stored UIData, which overrides those defaults. UpdateCSObject writes the scene state back into
 * MapItem.UIData, and the nested properties class routes property-grid edits back to the camera.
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
using Csc.D2D.Maps;
using Csc.Infrastructure;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Serialization;
using Csc.Infrastructure.Ui;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using static Garvanex.Shell.Views.DetailViews.Map.Editors.ResourceIdEditor;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.DetailViews.Map.Data
{
	public class CscCamera : Camera, ICscMapObject
    {
		public bool IsCloneable { get; } = true;

        public CscCamera()
        {
        }

        /// <summary>
        /// Carries over DefaultTitle and MapItem so the clone keeps the same fallback name and
        /// server-side item.
        /// </summary>
        public CscCamera(CscCamera other) : base(other)
        {
            DefaultTitle = other.DefaultTitle;
            MapItem = other.MapItem;
        }
        
		public string DefaultTitle { get; set; }

        /// <summary>
        /// Changing the link recomputes Title, so the linked resource's display name replaces the
        /// default title; setting 0 restores DefaultTitle.
        /// </summary>
        public int LinkedResourceId
        {
            get { return MapItem.LinkedResourceId; }
            set { MapItem.LinkedResourceId = value; UpdateTitle(); }
        }
        /// <summary>
        /// Unlike LinkedResourceId, this leaves Title alone; the property grid also switches
        /// UseIndicatorColor on or off when it is set.
        /// </summary>
        public int LinkedResourceId2
        {
            get { return MapItem.LinkedResourceId2; }
            set { MapItem.LinkedResourceId2 = value; }
        }
        public CentralServer.MapItem MapItem { get; private set; }
        public CentralServer.ICSObject CSObject => MapItem;

        public void Initialize(MapData data, CentralServer.MapItem mapItem)
        {
            MapItem = mapItem;
            // Both radius components are half the scene's diagonal, capped at 45: a 60×80 scene
            // has diagonal 100, giving 50 and then 45, while a 30×40 scene gives 25.
            RadiusVector = new Vector(Math.Min(data.Size.ToVector().Length / 2, 45), Math.Min(data.Size.ToVector().Length / 2, 45));
            IsSectorVisible = true;
            ViewAngle = 60;
            // Numbers the cameras already in the scene plus one; Create adds the item only after
            // Initialize, so with two cameras present the new one gets index 3.
            DefaultTitle =
                string.Format(Csc.Maps.Properties.Resources.Camera_DefaultTitle_Format,
                    data.GetAllItems().OfType<Camera>().Count() + 1);
            UpdateTitle();
            if (!string.IsNullOrWhiteSpace(mapItem.UIData))
                SetUiData(data, mapItem.UIData);
			// Runs after UIData is applied, so a camera whose stored indicator-color flag is off
			// gets its second link cleared.
			if (!UseIndicatorColor)
                LinkedResourceId2 = 0;
        }

        public void UpdateCSObject(MapData scene)
        {
            MapItem.UIData = GetUiData(scene);
        }

        public override object Clone()
        {
            return new CscCamera(this);
        }

        protected override IUiProperties CreateUiProperties()
        {
            return new CscCameraUiProperties(this);
        }

        /// <summary>
        /// Zero, the int default, means no linked resource, so the numbered DefaultTitle is shown
        /// instead.
        /// </summary>
        private void UpdateTitle()
        {
            Title = MapItem.LinkedResourceId != default(int)
                ? MapItem.LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                : DefaultTitle;
        }

		/// <summary>
		/// Display names are resource keys and Order sets the position in the grid; Angle,
		/// ViewAngle and Radius have no setters, so they are read-only there.
		/// </summary>
		private class CscCameraUiProperties : GarvanexUiMapIconItemProperties<CscCamera>
        {
            public CscCameraUiProperties(CscCamera owner)
                : base(owner)
            {
            }

            [UsedImplicitly]
            [Category("Appearance")]
            [Display(Name = "CscCameraUiProperties_LinkedResource", ResourceType = typeof(Resources), Order = 200)]
			[EditorControl(typeof(CustomRepositoryItem<ChannelIdEditor>))]
			public int LinkedResourceId { get { return Owner.LinkedResourceId; } set { Owner.LinkedResourceId = value; } }

            [Category("Appearance")]
            [Display(Name = "CscCameraUiProperties_RotationAngle", ResourceType = typeof(Resources), Order = 1000)]
            [UsedImplicitly]
            public double Angle => Owner.Angle;

            [Category("Appearance")]
            [Display(Name = "CscCameraUiProperties_ViewAngle", ResourceType = typeof(Resources), Order = 1100)]
            [UsedImplicitly]
            public double ViewAngle => Owner.ViewAngle;

            /// <summary>
            /// Shown as the vector length, so the default (45, 45) radius displays as about 63.6.
            /// </summary>
            [Category("Appearance")]
            [Display(Name = "CscCameraUiProperties_Radius", ResourceType = typeof(Resources), Order = 1200)]
            [UsedImplicitly]
            public double Radius => Owner.RadiusVector.Length;

            [UsedImplicitly]
            [Category("Appearance")]
            [Display(Name = "CscCameraUiProperties_RotateIcon", ResourceType = typeof(Resources), Order = 1300)]
            [EditorControl(typeof(RepositoryItemCheckEdit), false)]
            public bool IsIconRotatable { get { return Owner.IsIconRotatable; } set { Owner.IsIconRotatable = value; } }

            [Category("Appearance")]
            [Display(Name = "CscCameraUiProperties_ShowSector", ResourceType = typeof(Resources), Order = 1400)]
            [UsedImplicitly]
            [EditorControl(typeof(RepositoryItemCheckEdit), false)]
            public bool IsSectorVisible { get { return Owner.IsSectorVisible; } set { Owner.IsSectorVisible = value; } }

            [UsedImplicitly]
            [Category("Appearance")]
            [Display(Name = "CscUiProperties_SectorColor", ResourceType = typeof(Resources), Order = 1500)]
            [EditorControl(typeof(CscRepositoryItemSolidColorEdit))]
            public virtual Color SectorColor
            {
                get
                {
                    var sectorColor = Owner.SectorColor;
                    // A missing sector color is shown as Color.Empty, and the setter maps
                    // Color.Empty back to null before raising OnUpdated.
                    return sectorColor.HasValue ? sectorColor.Value.ToColor() : Color.Empty;
                }
                set { Owner.SectorColor = value.IsEmpty ? null : (SharpDX.Color4?)value.ToColor(); OnUpdated(); }
            }

            /// <summary>
            /// Setting a nonzero id turns UseIndicatorColor on and 0 turns it off, which is the
            /// flag Initialize checks.
            /// </summary>
            [UsedImplicitly]
            [Category("Appearance")]
            [Display(Name = "CscCameraUiProperties_LinkedIndicator", ResourceType = typeof(Resources), Order = 1700)]
            [EditorControl(typeof(CustomRepositoryItem<ColorSourceLinkedResourceIdEditor>))]
            public int LinkedResourceId2 { get { return Owner.LinkedResourceId2; } set { Owner.LinkedResourceId2 = value; Owner.UseIndicatorColor = value != 0; OnUpdated(); } }
        }
    }
}
