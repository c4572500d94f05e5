namespace Csc.Infrastructure.Bindings.Commands
{
    /// <summary>
    /// A command that can be told to raise CanExecuteChanged from outside, so bound controls
    /// re-read CanExecute.
    /// </summary>
    public interface IRaiseCanExecuteChanged
    {
        bool CanRaiseCanExecuteChanged { get; }

        void RaiseCanExecuteChanged();
    }
}
