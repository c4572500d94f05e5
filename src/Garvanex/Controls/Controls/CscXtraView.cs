using System;
using System.ComponentModel;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Base of the console's views. Setting <see cref="ViewModel"/> unbinds the previous view model
    /// (ViewModelUnbinding, UnbindViewModel, ViewModelUnbound), raises ViewModelChanged and binds the
    /// new one (BindViewModel, ViewModelBinding, ViewModelBound) once the view has its handle (at
    /// once when it has one, else when it is created); setting null only unbinds.
    /// </summary>
    public class CscXtraView : CscXtraUserControl, IView
    {
        private object _viewModel;

        /// <summary>Raised while a view model is bound, after <see cref="BindViewModel"/>.</summary>
        public event EventHandler ViewModelBinding;

        /// <summary>Raised after a view model has been bound.</summary>
        public event EventHandler ViewModelBound;

        /// <summary>Raised while the view model is unbound, before <see cref="UnbindViewModel"/>.</summary>
        public event EventHandler ViewModelUnbinding;

        /// <summary>Raised after the view model has been unbound.</summary>
        public event EventHandler ViewModelUnbound;

        /// <summary>
        /// Raised when <see cref="ViewModel"/> changed: after the old one is unbound and before the
        /// new one is bound (handlers prepare what the binding reads).
        /// </summary>
        public event EventHandler ViewModelChanged;

        /// <summary>
        /// The type of view model the view expects (informational: the view casts to it when it binds).
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Type ViewModelType { get; set; }

        /// <summary>
        /// Whether a view model is bound.
        /// </summary>
        [Browsable(false)]
        public bool IsBound { get; private set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object ViewModel
        {
            get { return _viewModel; }
            set
            {
                if (ReferenceEquals(_viewModel, value))
                    return;
                Unbind();
                _viewModel = value;
                ViewModelChanged?.Invoke(this, EventArgs.Empty);
                if (_viewModel != null && IsHandleCreated)
                    Bind();
            }
        }

        /// <summary>
        /// Unbinds and binds the current view model again.
        /// </summary>
        public void RebindViewModel()
        {
            Unbind();
            if (_viewModel != null && IsHandleCreated)
                Bind();
        }

        /// <summary>
        /// A view model set before the view has its handle is bound now: the view binds when it is
        /// about to be shown, after its owner has prepared the view model (loaded its object).
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (_viewModel != null && !IsBound)
                Bind();
        }

        /// <summary>
        /// Binds the view's controls to <see cref="ViewModel"/>; derived views override it.
        /// </summary>
        protected virtual void BindViewModel()
        {
        }

        /// <summary>
        /// Undoes <see cref="BindViewModel"/>; derived views override it.
        /// </summary>
        protected virtual void UnbindViewModel()
        {
        }

        private void Bind()
        {
            IsBound = true;
            BindViewModel();
            ViewModelBinding?.Invoke(this, EventArgs.Empty);
            ViewModelBound?.Invoke(this, EventArgs.Empty);
        }

        private void Unbind()
        {
            if (!IsBound)
                return;
            ViewModelUnbinding?.Invoke(this, EventArgs.Empty);
            UnbindViewModel();
            IsBound = false;
            ViewModelUnbound?.Invoke(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Unbind();
            base.Dispose(disposing);
        }
    }
}
