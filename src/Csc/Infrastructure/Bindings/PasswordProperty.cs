namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A password edited in a checked password box: the check box tells whether a password is
    /// (to be) set, the password is entered once or, with re-entry, twice. <see cref="EditValue"/>
    /// is the password to store: null while none is set.
    /// </summary>
    public class PasswordProperty : ChangeableViewModel
    {
        private bool _isPasswordSet;
        private string _password;
        private string _password2;
        private bool _isReenterPasswordEnabled;

        public PasswordProperty()
        {
            AddValidationRule(() => Password2, () => this,
                x => !x.IsPasswordSet || !x.IsReenterPasswordEnabled || x.Password == x.Password2,
                x => Csc.Properties.Resources.SetPasswordDialogViewModel_Passwords_do_not_match);
        }

        [TrackChanges]
        public bool IsPasswordSet
        {
            get { return _isPasswordSet; }
            set { SetField2(ref _isPasswordSet, value); }
        }

        [TrackChanges]
        public string Password
        {
            get { return _password; }
            set { SetField2(ref _password, value); }
        }

        public string Password2
        {
            get { return _password2; }
            set { SetField2(ref _password2, value); }
        }

        public bool IsReenterPasswordEnabled
        {
            get { return _isReenterPasswordEnabled; }
            set { SetField2(ref _isReenterPasswordEnabled, value); }
        }

        /// <summary>
        /// The password when one is set, else null; setting it fills both boxes and the check box.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public string EditValue
        {
            get { return IsPasswordSet ? Password ?? string.Empty : null; }
            set
            {
                IsPasswordSet = value != null;
                Password = value;
                Password2 = value;
            }
        }
    }
}
