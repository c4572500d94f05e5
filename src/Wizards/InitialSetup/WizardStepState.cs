namespace Garvanex.Shell.Views.Wizards.InitialSetup {
	/// <summary>
	/// Where a wizard step stands. Unknown is 0, the state of a step that has not run or was reset.
	/// </summary>
	public enum WizardStepState {
		Unknown,
		Completed,
		Cancelled,
		Failed,
		Skipped
	}
}
