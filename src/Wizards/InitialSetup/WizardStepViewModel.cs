/*
 * Holds one wizard step's display data and runs it. Run checks Restriction, calls ExecuteDelegate,
 * offers to skip a cancelled step, and turns any exception into a failure. ProcessResult then
 * stores the state and description, raises notifications and returns whether the wizard may move
 * on. Reset restores DefaultDescription and the Unknown state.
 */
using System;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Wizards.InitialSetup {
	public class WizardStepViewModel : CommandViewModel {
		public WizardStepViewModel(WizardViewModel wizardViewModel) {
			this.WizardViewModel = wizardViewModel;
			this.IsSkipAllowed = true;
			// Registers these properties for NotifyProperties. IsCompleted is computed from State
			// and has no setter of its own.
			this.RegisterProperty<WizardStepViewModel, string>(x => x.Description);
			this.RegisterProperty<WizardStepViewModel, WizardStepState>(x => x.State);
			this.RegisterProperty<WizardStepViewModel, bool>(x => x.IsCompleted);
		}

		#region ICsObjectWizardHeading

		public Image Image { get; set; }

		public string Caption { get; set; }

		public string DefaultDescription { get; set; }

		public string Description { get; set; }

		public WizardStepState State { get; set; }

		public WizardViewModel WizardViewModel { get; private set; }

		#endregion

		public bool IsSkipAllowed { get; set; }

		public string ActionDescription { get; set; }

		public Func<WizardStepViewModel, WizardStepResult> ExecuteDelegate { get; set; }

		public IRestriction Restriction { get; set; }

		/// <summary>
		/// A skipped step counts as completed here, whether or not IsSkipAllowed is set.
		/// </summary>
		public bool IsCompleted => this.State == WizardStepState.Completed || this.State == WizardStepState.Skipped;

		public bool Run() {
			WizardStepResult stepResult;

			// Denied access shows a warning and records Failed with the denied text, but forceNext
			// is true, so the wizard moves on anyway.
			if (this.Restriction != null && !this.Restriction.CheckAccess()) {
				DialogUtils.ShowWarning(string.Format(Properties.Resources.WizardStepViewModel_AccessDenied_Format, this.Caption));
				stepResult = WizardStepResult.Failed(string.Format(Properties.Resources.WizardStepViewModel_WizardStepState_Denied_Format, this.Caption));
				return this.ProcessResult(stepResult, true);
			}

			// A step without a delegate completes at once with the standard completed text.
			if (this.ExecuteDelegate == null) {
				stepResult = WizardStepResult.Completed();
				return this.ProcessResult(stepResult);
			}

			try {
				stepResult = this.ExecuteDelegate(this);

				// Only a Cancelled result with skipping allowed triggers the prompt. Yes turns it
				// into Skipped and keeps its description; No leaves it Cancelled, so ProcessResult
				// returns false.
				if (stepResult.State == WizardStepState.Cancelled && this.IsSkipAllowed) {
					var dialogResult = DialogUtils.ShowQuestion(string.Format(
						Properties.Resources.WizardStepViewModel_Run_Question_Format, this.Caption
					), false);
					if (dialogResult == DialogResult.Yes) {
						stepResult = WizardStepResult.Skipped(stepResult.Description);
					}
				}
			} catch (Exception ex) {
				// An exception from the delegate or the prompt becomes Failed with the standard
				// failed text; the exception itself is not kept.
				stepResult = WizardStepResult.Failed();
			}

			return this.ProcessResult(stepResult);
		}

		/// <summary>
		/// Marks the step Skipped, so it returns true only when IsSkipAllowed is set.
		/// </summary>
		public bool Cancel() {
			var stepResult = WizardStepResult.Skipped();
			return this.ProcessResult(stepResult);
		}

		private bool ProcessResult(WizardStepResult stepResult, bool forceNext = false) {
			this.State = stepResult.State;

			// A description from the result takes priority; otherwise Cancelled and Skipped share
			// one text, and Unknown falls back to DefaultDescription.
			if (stepResult.Description == null) {
				switch (stepResult.State) {
					case WizardStepState.Completed:
						this.Description = string.Format(Properties.Resources.WizardStepViewModel_WizardStepState_Completed_Format, this.Caption);
						break;
					case WizardStepState.Cancelled:
					case WizardStepState.Skipped:
						this.Description = string.Format(Properties.Resources.WizardStepViewModel_WizardStepState_Cancelled_Format, this.Caption);
						break;
					case WizardStepState.Failed:
						this.Description = string.Format(Properties.Resources.WizardStepViewModel_WizardStepState_Failed_Format, this.Caption);
						break;
					default:
						this.Description = this.DefaultDescription;
						break;
				}
			} else {
				this.Description = stepResult.Description;
			}

			this.NotifyProperties(false);

			// && binds tighter than ||: Completed or forceNext always return true, but Skipped
			// with IsSkipAllowed false returns false.
			return forceNext || stepResult.State == WizardStepState.Completed || stepResult.State == WizardStepState.Skipped && this.IsSkipAllowed;
		}

		public void Reset() {
			this.Description = this.DefaultDescription;
			this.State = WizardStepState.Unknown;
			this.NotifyProperties(false);
		}
	}
}
