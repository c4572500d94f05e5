/*
 * Per-id selection state, plus whether and from which ids a selection is inherited.
 */
using System.Collections.Generic;

namespace Garvanex.Shell.Views.Common.Folders.AssignedFolders
{
    public interface IInheritedSelector
    {
        IEnumerable<int> GetInheritedFrom(int id);
        bool GetIsInherited(int id);
        bool GetIsSelected(int id);
        void SetIsSelected(int id, bool value);
    }
}
