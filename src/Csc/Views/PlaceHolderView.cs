using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Garvanex.Controls.Controls;

namespace Csc.Views
{
    /// <summary>
    /// A place in a screen whose content depends on the view model: ViewModelBinding handlers put
    /// the right control into <see cref="Control"/>. With <see cref="UseDefaultBindings"/> set, a
    /// view model naming its view (<see cref="ViewAttribute"/>) shows that view, made once per type;
    /// a binding that chose no control shows <see cref="DefaultControl"/>. The shown view gets the
    /// view model, and loses it on unbinding.
    /// </summary>
    public class PlaceHolderView : CscXtraView
    {
        private Control _control;

        private readonly Dictionary<Type, Control> _views = new Dictionary<Type, Control>();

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
            if (!UseDefaultBindings)
                return;
            var viewType = ViewModel?.GetType().GetCustomAttributes(typeof(ViewAttribute), true).Cast<ViewAttribute>().FirstOrDefault()?.ViewType;
            if (viewType != null)
            {
                if (!_views.TryGetValue(viewType, out var view))
                    _views[viewType] = view = (Control)Activator.CreateInstance(viewType);
                Control = view;
            }
            else if (Control == null || _views.ContainsValue(Control))
                Control = DefaultControl;
            if (IsDefault && Control is IView shown)
                shown.ViewModel = ViewModel;
            // The bound view shows the fields of its view model: an auto-sized holder's container lays it out again.
            Parent?.PerformLayout();
        }

        private bool IsDefault => Control != null && (Control == DefaultControl || _views.ContainsValue(Control));

        private void UnbindDefault()
        {
            if (UseDefaultBindings && IsDefault && Control is IView view)
                view.ViewModel = null;
        }
    }
}
