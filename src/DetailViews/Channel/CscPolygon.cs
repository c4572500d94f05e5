/*
 * Overlay polygon that adds a string Id hiding the base one, a default title, detection timing and
 * threshold settings, and its points relative to the scene bounds, plus a slot for the UI
 * properties object that edits it.
 */
using System.Linq;
using System.Windows;
using Csc.D2D;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using DevExpress.Utils;
using Csc.Infrastructure.Tools;
using D2DPolygon = Csc.D2D.VideoOverlay.Polygon;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    internal class CscPolygon : D2DPolygon, IUiPropertiesProvider
    {
        #region Fields

        private IUiProperties _uiProperties;

        #endregion

        #region Dependency properties

        public string DefaultTitle { get; set; }
        public new string Id { get; set; }
        /// <summary>
        /// Timing values are whole thousandths of the seconds shown by CscPolygonUiProperties, so
        /// the default 1000 displays as 1.
        /// </summary>
        public int ObjectPresenceTime { get; set; } = 1000;
        public int ObjectAbsenceTime { get; set; } = 1000;
        public int ObjectIntersectionThreshold { get; set; } = 50;

        /// <summary>
        /// Gets the relative <see cref="Points"/> of the polygon.
        /// </summary>
        public Point[] RelativePoints
        {
            // Each point is converted against the current SceneData.Bounds size; an empty array
            // yields no points.
            get => Points.Select(x => x.ToRelative(SceneData.Bounds.Size)).ToArray();
            set
            {
                Points = value.Select(x => x.ToAbsolute(SceneData.Bounds.Size)).ToArray();
            }
        }

        #endregion

        #region Public methods

        public IUiProperties GetUiProperties() => _uiProperties;

        public void SetUiProperties(IUiProperties uiProperties) => _uiProperties = uiProperties;


        #endregion

    }
}
