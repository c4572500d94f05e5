using System.Windows.Forms;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// The form DialogUtils.CreateDialog puts a view on; <see cref="Result"/> tells how the dialog
    /// ended.
    /// </summary>
    public class ViewDialogForm : Form
    {
        /// <summary>
        /// The view model of the dialog shown (null when the view has none).
        /// </summary>
        public IDialogViewModel ViewModel { get; internal set; }

        /// <summary>
        /// The view model's result, else one made from the form's DialogResult.
        /// </summary>
        public ViewDialogResult Result
        {
            get { return ViewModel?.Result ?? new ViewDialogResult(DialogResult == DialogResult.OK); }
        }
    }
}
