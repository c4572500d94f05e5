using System;

namespace Csc.Infrastructure.Utililities
{
    /// <summary>
    /// Something whose edits are tracked: IsChanged until ResetChanges makes the current state the
    /// unchanged one. (A ChangeableViewModel also offers DetectChanges, which compares its tracked
    /// values again.)
    /// </summary>
    public interface IChangeable
    {
        bool IsChanged { get; }

        void ResetChanges();
    }
}
