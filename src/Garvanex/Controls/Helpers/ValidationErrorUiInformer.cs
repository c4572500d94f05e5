using System;
using System.ComponentModel;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// Tells the user whether the view model of a view (<see cref="DataSource"/>, an
    /// <see cref="IDataErrorInfo"/>) is valid: while it has an error, the form's accept button is
    /// disabled and the error shows as its tool tip.
    /// </summary>
    public class ValidationErrorUiInformer : IDisposable
    {
        private readonly Control _owner;
        private readonly ToolTip _toolTip = new ToolTip();
        private object _dataSource;

        public ValidationErrorUiInformer(Control owner)
        {
            _owner = owner ?? throw new ArgumentNullException(nameof(owner));
        }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                if (_dataSource is INotifyPropertyChanged oldSource)
                    oldSource.PropertyChanged -= DataSource_PropertyChanged;
                if (_dataSource is ValidatableViewModel oldModel)
                    oldModel.ValidationErrorRaised -= DataSource_PropertyChanged;
                _dataSource = value;
                if (_dataSource is INotifyPropertyChanged newSource)
                    newSource.PropertyChanged += DataSource_PropertyChanged;
                // A failed OK validates without changing a property: the view model tells it by ValidationErrorRaised.
                if (_dataSource is ValidatableViewModel newModel)
                    newModel.ValidationErrorRaised += DataSource_PropertyChanged;
                Update();
            }
        }

        /// <summary>
        /// The view model's current error, empty when it is valid.
        /// </summary>
        public string Error
        {
            get { return (_dataSource as IDataErrorInfo)?.Error ?? string.Empty; }
        }

        public void Dispose()
        {
            DataSource = null;
            _toolTip.Dispose();
        }

        private void Update()
        {
            var button = _owner.FindForm()?.AcceptButton as Control;
            if (button == null)
                return;
            var error = Error;
            button.Enabled = error.Length == 0;
            _toolTip.SetToolTip(button, error.Length == 0 ? null : error);
        }

        private void DataSource_PropertyChanged(object sender, EventArgs e)
        {
            if (_owner.IsDisposed)
                return;
            if (_owner.InvokeRequired)
                _owner.BeginInvoke(new Action(Update));
            else
                Update();
        }
    }
}
