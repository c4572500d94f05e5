/*
 * Exposes an overlay rectangle's position and size as fractions of the scene bounds size. Its
 * title shows that size as whole percentages, refreshed on each rectangle update.
 */
namespace Garvanex.Shell.Views.DetailViews.Channel.Editors {
    using System;
    using System.Windows;
    using Csc.D2D;
    using Csc.D2D.VideoOverlay;
    using Properties;
    using SharpDX;
    using Point = System.Windows.Point;
    using Rectangle = Csc.D2D.VideoOverlay.Rectangle;

    internal class GarvanexMaximumObjectSizeRectangle : Rectangle {
        public Vector2 RelativeLocation {
            get => this.Location.ToRelative(this.SceneData.Bounds.Size).ToVector2();
            set => this.Location = new Point(value.X, value.Y).ToAbsolute(this.SceneData.Bounds.Size);
        }

        public Size2F RelativeSize {
            get => this.Size.ToRelative(this.SceneData.Bounds.Size).ToSize2F();
            set => this.Size = value.ToSize().ToAbsolute(this.SceneData.Bounds.Size);
        }

        protected override void OnRectangleUpdate(ref Rect rect) {
            base.OnRectangleUpdate(ref rect);
            // A relative width of 0.254 and height of 0.5 become the format arguments 25 and 50:
            // each is multiplied by 100 and then rounded.
            this.Title =
                string.Format(Resources.GarvanexMaximumObjectSizeRectangle_Title_Format,
                    Math.Round(this.RelativeSize.Width * 100f), Math.Round(this.RelativeSize.Height * 100f));
        }
    }
}
