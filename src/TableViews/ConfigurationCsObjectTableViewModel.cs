/*
 * Configuration table view models run AddDefaultEnableableActions once during construction.
 */
namespace Garvanex.Shell.Views.TableViews
{
	public abstract class ConfigurationCsObjectTableViewModel<T> : BaseCsObjectTableViewModel<T>
		where T : class, IBaseCsObjectTableItem
	{
		protected ConfigurationCsObjectTableViewModel()
		{
			AddDefaultEnableableActions();
		}
	}
}
