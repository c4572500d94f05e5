namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A binding between a control property and a view-model property (see
    /// <see cref="PropertyBinding"/>).
    /// </summary>
    public abstract class ControlBinding : BindingBase
    {
        /// <summary>
        /// Moves the view model's value to the control now.
        /// </summary>
        public void ReadValue()
        {
            UpdateTarget();
        }
    }
}
