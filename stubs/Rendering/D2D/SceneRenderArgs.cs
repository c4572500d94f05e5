// Stand-in for the Direct2D scene library's arguments of one rendering of a scene.
using System.Windows;
using SharpDX.Direct2D1;
using FactoryDw = SharpDX.DirectWrite.Factory;

namespace Csc.D2D
{
    public class SceneRenderArgs
    {
        public SceneRenderArgs(RenderTarget renderTarget, FactoryDw directWriteFactory, ISceneResources resources, IScene scene, Rect rect)
        {
            RenderTarget = renderTarget;
            DirectWriteFactory = directWriteFactory;
            Resources = resources;
            Scene = scene;
            Rect = rect;
        }

        public RenderTarget RenderTarget { get; }

        public FactoryDw DirectWriteFactory { get; }

        public ISceneResources Resources { get; }

        public IScene Scene { get; }

        public Rect Rect { get; }
    }
}
