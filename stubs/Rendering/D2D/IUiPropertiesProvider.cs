// Stand-in for the Direct2D scene library's contract of a scene object that offers editable properties.
namespace Csc.D2D
{
    public interface IUiPropertiesProvider
    {
        IUiProperties GetUiProperties();
    }
}
