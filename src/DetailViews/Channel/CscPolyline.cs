/*
 * Overlay polyline that adds a string Id hiding the base one, a default title, and its points
 * relative to the scene bounds, plus a slot for the UI properties object that edits it.
 */
using System.Linq;
using System.Windows;
using Csc.D2D;
using D2DPolyline = Csc.D2D.VideoOverlay.Polyline;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    internal class CscPolyline : D2DPolyline, IUiPropertiesProvider
    {
        #region Fields

        private IUiProperties _uiProperties;

        #endregion

        #region Dependency properties

        public string DefaultTitle { get; set; }
        public new string Id { get; set; }

        /// <summary>
        /// Gets the relative <see cref="Points"/> of the polyline.
        /// </summary>
        public Point[] RelativePoints
        {
            // Converts each point against the current SceneData.Bounds size, so relative values
            // follow the scene while absolute Points are recomputed on every set.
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
