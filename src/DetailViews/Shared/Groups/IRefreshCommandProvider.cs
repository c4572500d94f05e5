namespace Garvanex.Shell.Views.DetailViews.Shared.Groups
{
	using Csc.Infrastructure.Bindings.Commands;

	/// <summary>
	/// A page view model that offers a command to load its object again.
	/// </summary>
	public interface IRefreshCommandProvider
	{
		ICommand RefreshCommand { get; }
	}
}
