// Stand-in for the Direct2D scene library's renderer of a scene.
namespace Csc.D2D
{
    public interface ISceneRenderer
    {
        void RenderPart(SceneRenderArgs args);
    }
}
