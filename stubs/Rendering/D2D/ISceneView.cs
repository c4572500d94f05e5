// Stand-in for the Direct2D scene library's view of scene data in a window: the scene point shown at the client
// origin and the client units per scene unit.
using System.Windows;

namespace Csc.D2D
{
    public interface ISceneView
    {
        Vector Offset { get; set; }

        double Zoom { get; set; }
    }
}
