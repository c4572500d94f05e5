/*
 * Holds one grid row for a status problem. It copies the critical flag, the text and the numeric
 * error code, and converts the given time from server time to UI time.
 */
namespace Garvanex.Shell.Views.TableViews.Monitoring.Common
{
	using System;

	using CentralServer;

	using Garvanex.Shell.Helpers;

	public class StatusProblemGridItem : TableItem
	{
		public StatusProblemGridItem(DateTime time, StatusProblem statusProblem)
		{
			IsCritical = statusProblem.IsCritical;
			ErrorText = statusProblem.ErrorText;
			// Error is declared nullable but is always set here from the cast code.
			Error = (int)statusProblem.Error;
			Time = time.FromServerToUiTime();
		}
		
		public string ErrorText { get; }
		public int? Error { get; }
		public DateTime? Time { get; }
		public bool IsCritical { get; }
	}
}
