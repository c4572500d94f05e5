using System;
using Csc.Infrastructure.Bindings;

namespace Csc.Infrastructure.Utililities
{
    /// <summary>
    /// Holds back a view model's state updates for a block of edits: the updates are suspended
    /// while it lives and disposing it resumes them, so the view model updates its state once at
    /// the end (nested managers update at the outermost end).
    /// </summary>
    public sealed class UpdateManager : IDisposable
    {
        private CommandViewModel _viewModel;

        public UpdateManager(CommandViewModel viewModel, UpdateMode mode = UpdateMode.Default)
        {
            _viewModel = viewModel;
            _viewModel?.SuspendUpdates();
        }

        /// <summary>
        /// Why the updates are held back; every mode ends with one update of the state.
        /// </summary>
        public enum UpdateMode
        {
            Default,

            /// <summary>While loading: notifications wait until the load is done.</summary>
            Blocked,

            /// <summary>While a view changes the view model from outside.</summary>
            External,

            /// <summary>While a batch of edits runs; the final update is processed at the end.</summary>
            ProcessFinalUpdates
        }

        /// <summary>
        /// A manager of no view model, for blocks that hold nothing back.
        /// </summary>
        public static UpdateManager Default => new UpdateManager(null);

        public void Dispose()
        {
            var viewModel = _viewModel;
            _viewModel = null;
            viewModel?.ResumeUpdates();
        }
    }
}
