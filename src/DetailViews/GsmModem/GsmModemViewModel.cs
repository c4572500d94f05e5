/*
 * Resource view model for a CentralServer.GsmModem stored in the Config database. It registers the
 * Details page, for which GsmModemView supplies a view.
 */
#region

using CentralServer;
using static CentralServer.GsmModem;

#endregion

namespace Garvanex.Shell.Views.DetailViews.GsmModem
{
	/// <summary>
	///     Общая модель представления(конфигурации) для датасорса
	/// </summary>
	public class GsmModemViewModel : ResourceViewModel<CentralServer.GsmModem>
	{
		public GsmModemViewModel() : base( DatabaseType.Config )
		{
			PageViewModelInfos.Register( new PageViewModelInfo( PageViewType.Details ) );
		}
	}
}
