/*
 * A restriction with a constant answer; the shared Allowed and Restricted instances cover both
 * cases without allocating new objects.
 */
using Csc.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.TableViews
{
	public class FixedRestriction : IRestriction
	{
		public static readonly IRestriction Allowed = new FixedRestriction(true);
		public static readonly IRestriction Restricted = new FixedRestriction(false);

		private readonly bool _allow;

		public FixedRestriction(bool allow)
		{
			_allow = allow;
		}

		public bool CheckAccess() => _allow;
	}
}
