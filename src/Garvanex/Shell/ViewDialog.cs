using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell
{
    /// <summary>
    /// A dialog form around one view (Control): it takes the caption, icon and accept/cancel
    /// buttons of the view's dialog view model and closes when that view model asks to.
    /// </summary>
    public class ViewDialog : Form
    {
        private Control _control;
        private IDialogViewModel _viewModel;
        private Control _focused;

        public ViewDialog()
        {
            MinimizeBox = false;
            MaximizeBox = false;
            KeyPreview = true;
            FormBorderStyle = FormBorderStyle.FixedDialog;
        }

        /// <summary>
        /// The view shown by the dialog, filling it; the previous one is removed.
        /// </summary>
        public Control Control
        {
            get { return _control; }
            set
            {
                if (_control == value)
                {
                    return;
                }

                if (_control != null)
                {
                    Controls.Remove(_control);
                }

                _control = value;
                if (_control == null)
                {
                    return;
                }

                ClientSize = _control.Size;
                _control.Dock = DockStyle.Fill;
                Controls.Add(_control);
            }
        }

        /// <summary>
        /// The screen that shows the largest part of the bounds; null when no screen shows any.
        /// </summary>
        public static Screen GetScreen(Rectangle bounds)
        {
            return Screen.AllScreens
                .Select(x => new { Screen = x, Area = Rectangle.Intersect(x.WorkingArea, bounds) })
                .Where(x => x.Area.Width > 0 && x.Area.Height > 0)
                .OrderByDescending(x => x.Area.Width * x.Area.Height)
                .Select(x => x.Screen)
                .FirstOrDefault();
        }

        protected override void OnLoad(EventArgs e)
        {
            var dialogView = _control as IDialogView;
            if (dialogView != null)
            {
                AcceptButton = dialogView.AcceptButton;
                CancelButton = dialogView.CancelButton;
            }

            _viewModel = dialogView?.DialogViewModel ?? (_control as IView)?.ViewModel as IDialogViewModel;
            if (_viewModel != null)
            {
                Text = _viewModel.Caption;
                if (_viewModel.IconBitmap != null)
                {
                    Icon = Icon.FromHandle(_viewModel.IconBitmap.GetHicon());
                }
                else
                {
                    ShowIcon = false;
                }

                _viewModel.RequestClose += ViewModel_RequestClose;
            }
            else if (_control != null)
            {
                Text = _control.Text;
            }

            ViewDialogForm.FitToView(this, _control);
            // Sized to its view now; Mono's AutoSize form would leave the view docked to fill at its first size.
            AutoSize = false;
            base.OnLoad(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            _focused = ViewDialogForm.Refocus(this, _focused);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && _viewModel != null && !_viewModel.IsAccepted.HasValue)
            {
                e.Cancel = !_viewModel.OnClosingByUser(false);
            }

            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (_viewModel != null)
            {
                _viewModel.RequestClose -= ViewModel_RequestClose;
                _viewModel = null;
            }

            base.OnFormClosed(e);
        }

        private void ViewModel_RequestClose(object sender, ClosingEventArgs e)
        {
            DialogResult = e.IsAccepted ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }
    }
}
