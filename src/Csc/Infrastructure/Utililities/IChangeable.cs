using System;

namespace Csc.Infrastructure.Utililities
{
    /// <summary>
    /// Something whose edits are tracked: IsChanged until ResetChanges makes the current state the
    /// unchanged one.
    /// </summary>
    public interface IChangeable
    {
        bool IsChanged { get; }

        void DetectChanges();

        void ResetChanges();
    }
}
