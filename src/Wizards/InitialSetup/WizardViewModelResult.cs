/*
 * A wizard dialog result created with false, plus a settable IsClientStarted flag.
 */
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.Wizards.InitialSetup {
	public class WizardViewModelResult : ViewDialogResult {
		public WizardViewModelResult() : base(false) {

		}

		public bool IsClientStarted { get; set; }
	}
}
