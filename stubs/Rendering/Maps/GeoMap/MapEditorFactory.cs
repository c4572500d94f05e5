// Stand-in for the map library's factory of a geographic map editor's controller, renderer and resources.
namespace Csc.D2D.Maps.GeoMap
{
    public class MapEditorFactory : IFactory
    {
        public IController CreateController() => new GeoMapMapEditorController();

        public ISceneRenderer CreateRenderer() => new SceneRenderer();

        public ISceneResources CreateResources() => new MapResources();
    }
}
