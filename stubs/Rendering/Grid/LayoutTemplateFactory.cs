// Stand-in for the Direct2D scene library's factory of a layout template editor's controller, renderer and resources.
namespace Csc.D2D.LayoutTemplate
{
    public class LayoutTemplateFactory : IFactory
    {
        public IController CreateController() => new LayoutTemplateController();

        public ISceneRenderer CreateRenderer() => new SceneRenderer();

        public ISceneResources CreateResources() => new SceneResources();
    }
}
