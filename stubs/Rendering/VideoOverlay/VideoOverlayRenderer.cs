// Stand-in for the Direct2D scene library's renderer of a video overlay: the renderers of its object types. Draws
// nothing.
using System;
using System.Collections.Generic;

namespace Csc.D2D.VideoOverlay
{
    public class VideoOverlayRenderer : SceneRenderer
    {
        public Dictionary<Type, ISceneRenderer> Renderers { get; set; } = new Dictionary<Type, ISceneRenderer>();
    }
}
