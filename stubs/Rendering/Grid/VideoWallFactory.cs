// Stand-in for the Direct2D scene library's factory of a video wall editor's controller, renderer and resources.
namespace Csc.D2D.VideoWall
{
    public class VideoWallFactory : IFactory
    {
        public IController CreateController() => new VideoWallController();

        public ISceneRenderer CreateRenderer() => new SceneRenderer();

        public ISceneResources CreateResources() => new SceneResources();
    }
}
