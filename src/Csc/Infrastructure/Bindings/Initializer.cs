using System;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// Marks a view model as being loaded while it exists: changes are not detected and the state
    /// is not updated until it is disposed (then the state is updated once).
    /// </summary>
    public sealed class Initializer : IDisposable
    {
        private ChangeableViewModel _viewModel;

        public Initializer(ChangeableViewModel viewModel)
        {
            _viewModel = viewModel ?? throw new ArgumentNullException(nameof(viewModel));
            _viewModel.BeginInitialize();
        }

        public void Dispose()
        {
            _viewModel?.EndInitialize();
            _viewModel = null;
        }
    }
}
