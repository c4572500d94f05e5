using System.Windows.Forms;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A view shown as a dialog (DialogUtils.ShowDialogView): its view model gives the caption and
    /// closes the dialog; the buttons are the dialog form's accept and cancel buttons.
    /// </summary>
    public interface IDialogView : IView
    {
        IDialogViewModel DialogViewModel { get; }

        IButtonControl AcceptButton { get; }

        IButtonControl CancelButton { get; }
    }
}
