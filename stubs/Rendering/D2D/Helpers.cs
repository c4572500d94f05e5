// Stand-in for the Direct2D scene library's transforms between scene and client coordinates (through the data's
// ISceneView; data without a view is shown one to one).
using System.Windows;

namespace Csc.D2D
{
    public static class Helpers
    {
        /// <summary>
        /// The client point where scene point is shown.
        /// </summary>
        public static Point TransformPoint(ISceneData data, Point point)
        {
            if (!(data is ISceneView view) || view.Zoom == 0)
                return point;
            return new Point((point.X - view.Offset.X) * view.Zoom, (point.Y - view.Offset.Y) * view.Zoom);
        }

        /// <summary>
        /// The scene data as <typeparamref name="T"/> (e.g. the scene with its bounds), or null when it is none.
        /// </summary>
        public static T TryCast<T>(this ISceneData data) where T : class
        {
            return data as T;
        }

        /// <summary>
        /// The scene point shown at client point.
        /// </summary>
        public static Point TransformClientPoint(ISceneData data, Point point)
        {
            if (!(data is ISceneView view) || view.Zoom == 0)
                return point;
            return new Point(point.X / view.Zoom + view.Offset.X, point.Y / view.Zoom + view.Offset.Y);
        }
    }
}
