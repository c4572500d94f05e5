// Stand-in for the Direct2D scene library's controller: owns a scene's data, is locked while read or changed, and
// tells when the scene must be drawn again.
using System;
using System.Windows;

namespace Csc.D2D
{
    public interface IController
    {
        Rect ClientRect { get; set; }

        ISceneData Data { get; }

        IDisposable Lock();

        void RequestUpdate();

        event EventHandler Updated;
    }
}
