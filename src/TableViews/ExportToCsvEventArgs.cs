/*
 * Carries the path chosen in a save dialog to handlers that write the CSV.
 */
using System;

namespace Garvanex.Shell.Views.TableViews
{
	public class ExportToCsvEventArgs : EventArgs
	{
		public string Path { get; set; }
	}
}
