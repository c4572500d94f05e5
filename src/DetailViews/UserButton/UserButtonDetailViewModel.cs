/*
 * Declares no members of its own. All behavior comes from ResourceDetailPageViewModel, whose
 * constructor receives true.
 */
using CentralServer;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;

namespace Garvanex.Shell.Views.DetailViews.UserButton
{
	public class UserButtonDetailViewModel : ResourceDetailPageViewModel
	{
		public UserButtonDetailViewModel()
			: base(true)
		{
		}
	}
}
