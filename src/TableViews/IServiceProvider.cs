/*
 * Generic service lookup; inside this namespace it shadows System.IServiceProvider.
 */
namespace Garvanex.Shell.Views.TableViews
{
    public interface IServiceProvider
    {
        T GetService<T>();
    }
}
