/*
 * Dialog result built with base(false) that carries an object id, creation parameters and two
 * flags: one for a new-object request and one for applied.
 */
namespace Garvanex.Shell.Views.DetailViews
{
	using Csc.Data;
	using Csc.Infrastructure.Bindings;

	public class CsObjectViewDialogResult : ViewDialogResult
	{
		public CsObjectViewDialogResult()
			: base(false)
		{
		}

		public int Id { get; set; }

		public bool IsNewRequested { get; set; }

		public CsObjectCreationParameters CsObjectCreationParameters { get; set; }

		public bool IsApplied { get; set; }
	}
}
