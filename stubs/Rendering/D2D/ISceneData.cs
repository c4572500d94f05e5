// Stand-in for the Direct2D scene library's scene data: the objects of a scene and its bounds in scene units.
using System;
using System.Windows;

namespace Csc.D2D
{
    public interface ISceneData
    {
        Rect Bounds { get; }

        TimeSpan RenderTime { get; set; }

        IScene GetScene(TimeSpan renderTime);
    }
}
