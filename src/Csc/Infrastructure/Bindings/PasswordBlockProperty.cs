namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A password field with its "password set" check box: IsPasswordSet tells whether a password
    /// is (to be) set, Password1 holds the password entered. Both are tracked as sub-models.
    /// </summary>
    public class PasswordBlockProperty : ChangeableViewModel
    {
        public PasswordBlockProperty()
        {
            IsPasswordSet = new BaseProperty<bool>(false);
            Password1 = new BaseProperty<string>(null);
            RegisterSubModel(() => IsPasswordSet);
            RegisterSubModel(() => Password1);
            IsPasswordSet.StateChanged += (sender, e) => UpdateState();
            Password1.StateChanged += (sender, e) => UpdateState();
        }

        public BaseProperty<bool> IsPasswordSet { get; }

        public BaseProperty<string> Password1 { get; }

        /// <summary>
        /// Starts over: the check box shows isPasswordSet, the password box is empty, nothing is
        /// changed.
        /// </summary>
        public void Reset(bool isPasswordSet)
        {
            IsPasswordSet.Reset(isPasswordSet);
            Password1.Reset((string)null);
            ResetChanges();
            UpdateState();
        }
    }
}
