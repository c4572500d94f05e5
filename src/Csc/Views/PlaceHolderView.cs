using System.ComponentModel;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Garvanex.Controls.Controls;

namespace Csc.Views
{
    /// <summary>
    /// A place in a screen whose content depends on the view model: ViewModelBinding handlers put
    /// the right control into <see cref="Control"/>. With <see cref="UseDefaultBindings"/> set, a
    /// binding that chose no control shows <see cref="DefaultControl"/>, which gets the view model
    /// when it is a view, and loses it on unbinding.
    /// </summary>
    public class PlaceHolderView : CscXtraView
    {
        private Control _control;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Control Control
        {
            get { return _control; }
            set
            {
                if (_control == value)
                    return;
                SuspendLayout();
                if (_control != null && _control.Parent == this)
                    Controls.Remove(_control);
                _control = value;
                if (_control != null)
                {
                    _control.Dock = DockStyle.Fill;
                    Controls.Add(_control);
                }
                ResumeLayout(true);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Control DefaultControl { get; set; }

        [DefaultValue(false)]
        public bool UseDefaultBindings { get; set; }

        public PlaceHolderView()
        {
            ViewModelBound += (s, e) => BindDefault();
            ViewModelUnbinding += (s, e) => UnbindDefault();
        }

        private void BindDefault()
        {
            if (!UseDefaultBindings || DefaultControl == null)
                return;
            if (Control == null)
                Control = DefaultControl;
            if (Control == DefaultControl && DefaultControl is IView view)
                view.ViewModel = ViewModel;
        }

        private void UnbindDefault()
        {
            if (UseDefaultBindings && Control == DefaultControl && DefaultControl is IView view)
                view.ViewModel = null;
        }
    }
}
