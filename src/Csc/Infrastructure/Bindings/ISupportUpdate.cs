namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A view model whose state updates can be held back and run again.
    /// </summary>
    public interface ISupportUpdate
    {
        void Update();

        void SuspendUpdates();

        /// <summary>
        /// Ends a SuspendUpdates; the state is updated when <paramref name="update"/> is true.
        /// </summary>
        void ResumeUpdates(bool update);
    }
}
