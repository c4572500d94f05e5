/*
 * Places a circular fisheye region on a video scene and exposes it in fractions of the scene.
 * GarvanexFisheyeUiProperties is the editing model shown through FisheyePropertiesView. The
 * fisheye keeps a square Rectangle, and RelativeCenter and RelativeDiameter convert between that
 * rectangle and fractions of SceneData.Bounds, clamping inputs to 0..1. The editing model reads
 * those values rounded and writes edits straight back before raising Updated.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using CentralServer;
using Csc.D2D;
using Csc.D2D.VideoOverlay;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Ui;
using Garvanex.Shell.Properties;
using SharpDX;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    public class GarvanexFisheye : Fisheye, IUiPropertiesProvider
    {
        /// <summary>
        /// Created on the first GetUiProperties call and reused afterwards.
        /// </summary>
        private GarvanexFisheyeUiProperties _uiProperties;

        /// <summary>
        /// Measured against the scene diagonal, not the width: with bounds 1600x1200 (diagonal
        /// 2000) and a 500-wide rectangle this returns 0.25.
        /// </summary>
        public float RelativeDiameter
        {
            get { return (float) (Rectangle.Width/SceneData.Bounds.Size.ToVector().Length); }
            // Clamps to 0..1, then builds a square around the current center; 0.25 on a 2000
            // diagonal gives radius 250, so a 500x500 square with the same center.
            set
            {
                if (value < 0)
                    value = 0;

                if (value > 1)
                    value = 1;

                var currentCenter = Rectangle.Center();
                var radius = SceneData.Bounds.Size.ToVector().Length/2d*value;
                var r = new Rect(currentCenter.X - radius, currentCenter.Y - radius,
                    2*radius, 2*radius);
                Rectangle = r;
            }
        }

        /// <summary>
        /// Center as fractions of scene width and height, e.g. (800,600) on 1600x1200 reads as
        /// (0.5,0.5).
        /// </summary>
        public Vector2 RelativeCenter
        {
            get { return Rectangle.Center().ToRelative(SceneData.Bounds.Size).ToVector2(); }
            set
            {
                if (value.X < 0)
                    value.X = 0;

                if (value.Y < 0)
                    value.Y = 0;

                if (value.X > 1)
                    value.X = 1;

                if (value.Y > 1)
                    value.Y = 1;

                // Location is the top-left corner, so half the width is subtracted on both axes,
                // which relies on the rectangle being square; center (0.5,0.5) with width 500 on
                // 1600x1200 gives (550,350).
                Location = (value.ToPoint().ToAbsolute(SceneData.Bounds.Size) -
                            new Vector(Rectangle.Width/2d, Rectangle.Width/2d));
            }
        }

        public void Initialize(Vector2 center, float relativeDiameter)
        {
            // Zeroing first discards earlier geometry: the center is placed while the width is 0,
            // so Location lands on the center point, and the diameter then grows the square around
            // it.
            Rectangle = new Rect(0, 0, 0, 0);
            RelativeCenter = center;
            RelativeDiameter = relativeDiameter;
        }
        #region IUiPropertiesProvider Members

        public IUiProperties GetUiProperties()
        {
            return _uiProperties ?? (_uiProperties = new GarvanexFisheyeUiProperties(this));
        }

        public MountTypes MountType
        {
            get; set;
        }
        #endregion
    }

    [View(typeof (FisheyePropertiesView))]
    internal class GarvanexFisheyeUiProperties : ChangeableViewModel, IUiProperties
    {
        public GarvanexFisheyeUiProperties(GarvanexFisheye owner)
        {
            Owner = owner;
        }

        [Display(Name = "Fisheye_UiProperties_Center_DisplayName", ResourceType = typeof (Resources), Order = 1)]
        [UsedImplicitly]
        [Category("Appearance")]
        public UiPointF Location
        {
            get
            {
                // Rounded to three decimals for display; edits go through RelativeCenter and get
                // its clamping.
                var relative = Owner.RelativeCenter;
                return new UiPointF((float) Math.Round(relative.X, 3), (float) Math.Round(relative.Y, 3));
            }
            set
            {
                Owner.RelativeCenter = new Vector2(value.X, value.Y);
                RaiseUpdated();
            }
        }

        [Browsable(false)]
        [NotifyPropertyChanged(false)]
        public float X
        {
            get { return Location.X; }
            set
            {
                // Reads the rounded Location, replaces one axis and writes it back, so the other
                // axis is also stored at its rounded value.
                var point = Location;
                point.X = value;
                Location = point;
                RaiseUpdated();
            }
        }

        [Browsable(false)]
        [NotifyPropertyChanged(false)]
        public float Y
        {
            get { return Location.Y; }
            set
            {
                var point = Location;
                point.Y = value;
                Location = point;
                RaiseUpdated();
            }
        }

        [Display(Name = "Fisheye_UiProperties_Diameter_DisplayName", ResourceType = typeof (Resources), Order = 2)]
        [UsedImplicitly]
        [NotifyPropertyChanged(false)]
        [Category("Appearance")]
        public float Diameter
        {
            get { return (float) Math.Round(Owner.RelativeDiameter, 3); }
            set
            {
                Owner.RelativeDiameter = value;
                RaiseUpdated();
            }
        }

        [Browsable(false)]
        [NotifyPropertyChanged(false)]
        public MountTypes MountType
        {
            get { return Owner.MountType; }
            set
            {
                Owner.MountType = value;
                RaiseUpdated();
            }
        }

        public GarvanexFisheye Owner { get; private set; }

        IUiPropertiesProvider IUiProperties.Owner
        {
            get { return Owner; }
        }

        public event EventHandler Updated;

        /// <summary>
        /// Every setter writes to Owner at once, so there is nothing left to push here.
        /// </summary>
        public void UpdateOwner()
        {
        }

        public bool Fix()
        {
            return true;
        }

        public void RaiseUpdated()
        {
            // Property notifications go out first, then the Updated event.
            this.NotifyProperties(false);
            OnUpdated();
        }

        protected virtual void OnUpdated()
        {
            var handler = Updated;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
