/*
 * An access restriction whose answer comes from a caller-supplied function, evaluated again on
 * every check.
 */
using System;

using Csc.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.TableViews
{
	public class DelegateRestriction : IRestriction
	{
		private readonly Func<bool> _checkAccess;

		public DelegateRestriction(Func<bool> checkAccess)
		{
			_checkAccess = checkAccess;
		}

		public bool CheckAccess() => _checkAccess();
	}
}
