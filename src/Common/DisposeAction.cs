/*
 * Runs a given action when disposed, at most once, so a using block can undo a setup step when it
 * exits.
 */
using System;

namespace Garvanex.Shell.Views.Common
{
	public class DisposeAction : IDisposable
	{
		private readonly Action _action;
		private bool _disposed;

		public DisposeAction(Action action)
		{
			_action = action ?? throw new ArgumentNullException(nameof(action));
		}


		#region Implementation of IDisposable

		public void Dispose()
		{
			if (_disposed)
				return;
			_disposed = true;
			_action.Invoke();
		}

		#endregion
	}
}
