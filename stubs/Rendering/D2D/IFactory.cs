// Stand-in for the Direct2D scene library's factory of a scene's controller, renderer and resources.
namespace Csc.D2D
{
    public interface IFactory
    {
        IController CreateController();

        ISceneRenderer CreateRenderer();

        ISceneResources CreateResources();
    }
}
