using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;

namespace Csc.Views.Passwords
{
    /// <summary>
    /// The dialog that sets a password: the existing password (when it applies), the new one
    /// twice and a hint. OK is possible while the rules of the fields pass; the two new
    /// passwords must be the same.
    /// </summary>
    public class SetPasswordDialogViewModel : DialogViewModel
    {
        public SetPasswordDialogViewModel()
        {
            Caption = Csc.Properties.Resources.SetPasswordDialogViewModel_Caption;
            RegisterSubModel(() => ExistingPass);
            RegisterSubModel(() => Pass1);
            RegisterSubModel(() => Pass2);
            RegisterSubModel(() => Hint);
            Pass2.AddValidationRule(() => Pass2.Value, () => this, x => x.Pass1.ValueT == x.Pass2.ValueT,
                x => Csc.Properties.Resources.SetPasswordDialogViewModel_Passwords_do_not_match);
            foreach (var property in new[] { ExistingPass, Pass1, Pass2, Hint })
            {
                property.PropertyChanged += (sender, e) => UpdateState();
            }

            OkCommand = new HardCommand(() => Close(true), () => Validate());
            CancelCommand = new HardCommand(() => Close(false));
        }

        public BaseProperty<string> ExistingPass { get; } = new BaseProperty<string>();

        public BaseProperty<string> Pass1 { get; } = new BaseProperty<string>();

        public BaseProperty<string> Pass2 { get; } = new BaseProperty<string>();

        public BaseProperty<string> Hint { get; } = new BaseProperty<string>();

        public ICommand OkCommand { get; }

        public ICommand CancelCommand { get; }
    }
}
