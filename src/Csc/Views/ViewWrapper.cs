using System.ComponentModel;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;

namespace Csc.Views
{
    /// <summary>
    /// Shows a view below a header that carries its caption. The wrapper's view model is the
    /// wrapped view's, and as a dialog it takes the wrapped view's dialog view model and buttons.
    /// </summary>
    public class ViewWrapper : CscXtraView, IDialogView
    {
        private readonly CscViewHeaderControl _header;
        private Control _view;
        private CscViewHeaderControl.ViewHeaderControlMode _viewHeaderControlMode;

        public ViewWrapper()
        {
            _header = new CscViewHeaderControl { Name = "Header", Dock = DockStyle.Top, DrawLine = true };
            Controls.Add(_header);
            IsFormWrapper = true;
            ViewModelChanged += (s, e) => PassViewModel();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscViewHeaderControl Header
        {
            get { return _header; }
        }

        [Localizable(true)]
        public string Caption
        {
            get { return _header.Text; }
            set { _header.Text = value; }
        }

        /// <summary>
        /// The wrapped view, filling the wrapper below the header.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Control View
        {
            get { return _view; }
            set
            {
                if (_view == value)
                    return;
                SuspendLayout();
                if (_view != null && _view.Parent == this)
                    Controls.Remove(_view);
                _view = value;
                if (_view != null)
                {
                    // The wrapper is as large as the view it wraps (its designed size) below its header.
                    Size = new System.Drawing.Size(_view.Width, _view.Height + _header.Height);
                    _view.Dock = DockStyle.Fill;
                    Controls.Add(_view);
                    _view.BringToFront();
                    if (ViewModel == null && _view is IView view)
                        ViewModel = view.ViewModel;
                }
                ResumeLayout(true);
            }
        }

        /// <summary>
        /// How the header shows; Hidden hides it.
        /// </summary>
        public CscViewHeaderControl.ViewHeaderControlMode ViewHeaderControlMode
        {
            get { return _viewHeaderControlMode; }
            set
            {
                _viewHeaderControlMode = value;
                _header.HeaderMode = value;
                _header.Visible = value != CscViewHeaderControl.ViewHeaderControlMode.Hidden
                                  && value != CscViewHeaderControl.ViewHeaderControlMode.None;
            }
        }

        /// <summary>
        /// Whether the wrapper heads a whole form (its header then shows as a form header).
        /// </summary>
        [DefaultValue(true)]
        public bool IsFormWrapper
        {
            get { return _header.IsFormHeader; }
            set { _header.IsFormHeader = value; }
        }

        public IDialogViewModel DialogViewModel
        {
            get { return (_view as IDialogView)?.DialogViewModel ?? ViewModel as IDialogViewModel; }
        }

        public IButtonControl AcceptButton
        {
            get { return (_view as IDialogView)?.AcceptButton; }
        }

        public IButtonControl CancelButton
        {
            get { return (_view as IDialogView)?.CancelButton; }
        }

        /// <summary>
        /// Shows the wrapper as a dialog; true when the dialog was accepted.
        /// </summary>
        public bool ShowDialogView(DialogOptions options = null)
        {
            return DialogUtils.ShowDialogView(this, options);
        }

        private void PassViewModel()
        {
            if (_view is IView view && !ReferenceEquals(view.ViewModel, ViewModel))
                view.ViewModel = ViewModel;
        }
    }
}
