/*
 * Settings for a grid export: a fixed target chosen at construction, plus export options and
 * nullable page settings that can each be left unset.
 */
using System.Drawing.Printing;

using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;

using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.TableViews
{
	public class ExportParameters
	{
		public ExportParameters(ExportTarget exportTarget)
		{
			ExportTarget = exportTarget;
		}

		public ExportTarget ExportTarget { get; }

		public ExportOptionsBase ExportOptions { get; set; }

		public bool? Landscape { get; set; }

		public PaperKind? PaperKind { get; set; }

		public int? AutoFitToPagesWidth { get; set; }

		public bool? PrintHorzLines { get; set; }

		public bool? PrintVertLines { get; set; }
	}
}
