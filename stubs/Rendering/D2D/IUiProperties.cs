// Stand-in for the Direct2D scene library's editable properties of a scene object (shown in a property grid): the
// owner, writing edited values back to it (UpdateOwner), making them consistent (Fix) and the Updated notice.
using System;

namespace Csc.D2D
{
    public interface IUiProperties
    {
        IUiPropertiesProvider Owner { get; }

        event EventHandler Updated;

        void UpdateOwner();

        bool Fix();

        void RaiseUpdated();
    }
}
