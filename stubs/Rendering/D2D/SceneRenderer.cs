// Stand-in for the Direct2D scene library's base of a scene renderer. The stand-in draws nothing; it counts the
// renderings asked of it and keeps AutoClear (clear the target before drawing).
namespace Csc.D2D
{
    public class SceneRenderer : ISceneRenderer
    {
        public bool AutoClear { get; set; }

        public int RenderCount { get; private set; }

        public virtual void RenderPart(SceneRenderArgs args)
        {
            RenderCount++;
        }
    }
}
