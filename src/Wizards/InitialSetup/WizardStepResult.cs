/*
 * Holds the outcome of a wizard step as an immutable state plus an optional description. The
 * constructor is private, so results come only from the five factories, each tied to one state,
 * and Default maps to Unknown. A null description lets WizardStepViewModel.ProcessResult supply
 * the standard text for that state.
 */
namespace Garvanex.Shell.Views.Wizards.InitialSetup {
	public class WizardStepResult {
		private WizardStepResult(WizardStepState state, string description = null) {
			this._state = state;
			this._description = description;
		}

		public string Description => this._description;

		public WizardStepState State => this._state;

		public static WizardStepResult Completed(string description = null) => new WizardStepResult(WizardStepState.Completed, description);

		public static WizardStepResult Cancelled(string description = null) => new WizardStepResult(WizardStepState.Cancelled, description);

		public static WizardStepResult Default(string description = null) => new WizardStepResult(WizardStepState.Unknown, description);

		public static WizardStepResult Failed(string description = null) => new WizardStepResult(WizardStepState.Failed, description);

		public static WizardStepResult Skipped(string description = null) => new WizardStepResult(WizardStepState.Skipped, description);

		readonly WizardStepState _state;
		readonly string _description;
	}
}
