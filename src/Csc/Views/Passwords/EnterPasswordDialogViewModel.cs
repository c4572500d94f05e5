using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;

namespace Csc.Views.Passwords
{
    /// <summary>
    /// The dialog that asks for a password, with the hint given for it when there is one.
    /// </summary>
    public class EnterPasswordDialogViewModel : DialogViewModel
    {
        private string _hint;

        public EnterPasswordDialogViewModel()
        {
            Caption = Csc.Properties.Resources.EnterPasswordDialogViewModel_Caption;
            RegisterSubModel(() => Pass);
            OkCommand = new HardCommand(() => Close(true));
            CancelCommand = new HardCommand(() => Close(false));
        }

        public BaseProperty<string> Pass { get; } = new BaseProperty<string>();

        /// <summary>
        /// The hint of the password (null: none).
        /// </summary>
        public string Hint
        {
            get { return _hint; }
            set { SetField2(ref _hint, value); }
        }

        public ICommand OkCommand { get; }

        public ICommand CancelCommand { get; }
    }
}
