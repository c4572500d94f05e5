using System;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// One link held by ControlBindings; disposing it unhooks it from the objects it links.
    /// </summary>
    public abstract class BindingBase : IDisposable
    {
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Moves the view model's current state to the control.
        /// </summary>
        public abstract void UpdateTarget();

        public void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            IsDisposed = true;
            Unhook();
        }

        protected abstract void Unhook();
    }
}
