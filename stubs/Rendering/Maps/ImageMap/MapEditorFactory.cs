// Stand-in for the map library's factory of an image map editor's controller, renderer and resources.
namespace Csc.D2D.Maps.ImageMap
{
    public class MapEditorFactory : IFactory
    {
        public IController CreateController() => new ImageMapMapEditorController();

        public ISceneRenderer CreateRenderer() => new SceneRenderer();

        public ISceneResources CreateResources() => new MapResources();
    }
}
