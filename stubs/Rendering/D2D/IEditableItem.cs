// Stand-in for the Direct2D scene library's contract of a scene object an editor controller can place, hit-test and
// move (scene units).
using System.Windows;

namespace Csc.D2D
{
    public interface IEditableItem
    {
        Point Location { get; set; }

        Rect GetBounds();

        void Move(Vector move);
    }
}
