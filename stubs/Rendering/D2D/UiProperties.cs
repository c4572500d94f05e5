// Stand-in for the Direct2D scene library's base of a scene object's editable properties: the owner and the
// Updated notice raised when a property changes the owner. The base writes nothing back by itself (UpdateOwner) and
// its values are always consistent (Fix).
using System;

namespace Csc.D2D
{
    public class UiProperties<T> : IUiProperties where T : class, IUiPropertiesProvider
    {
        public UiProperties(T owner)
        {
            Owner = owner;
        }

        public T Owner { get; }

        IUiPropertiesProvider IUiProperties.Owner => Owner;

        public event EventHandler Updated;

        public virtual void UpdateOwner()
        {
        }

        public virtual bool Fix()
        {
            return true;
        }

        public void RaiseUpdated()
        {
            OnUpdated();
        }

        protected virtual void OnUpdated()
        {
            Updated?.Invoke(this, EventArgs.Empty);
        }
    }
}
