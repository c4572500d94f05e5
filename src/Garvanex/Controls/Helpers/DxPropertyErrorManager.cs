using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using DevExpress.XtraEditors;
using Garvanex.Controls.BaseUserControls;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// Shows the validation errors of a view model (<see cref="DataSource"/>, an
    /// <see cref="IDataErrorInfo"/>) on the editors of a view: the error of property P goes to the
    /// editor named "_p" (or "p", ignoring case; a captioned field passes it to its editor), else to the editor
    /// that the owner's bindings tie to P, is
    /// refreshed whenever the view model raises PropertyChanged, and is cleared when the property
    /// has no error any more or the manager is disposed.
    /// </summary>
    public class DxPropertyErrorManager : IDisposable
    {
        private readonly Control _owner;
        private object _dataSource;
        private readonly Dictionary<string, BaseEdit> _editorsWithError = new Dictionary<string, BaseEdit>();

        public DxPropertyErrorManager(Control owner)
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
                ClearErrors();
                _dataSource = value;
                if (_dataSource is INotifyPropertyChanged newSource)
                    newSource.PropertyChanged += DataSource_PropertyChanged;
                // A failed OK validates without changing a property: the view model tells it by ValidationErrorRaised.
                if (_dataSource is ValidatableViewModel newModel)
                    newModel.ValidationErrorRaised += DataSource_PropertyChanged;
                UpdateErrors();
            }
        }

        /// <summary>
        /// Reads every property error of the data source again and shows it on its editor.
        /// </summary>
        public void UpdateErrors()
        {
            var errorInfo = _dataSource as IDataErrorInfo;
            if (errorInfo == null)
                return;
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(_dataSource))
            {
                UpdateError(errorInfo, property.Name);
            }
        }

        public void Dispose()
        {
            DataSource = null;
        }

        /// <summary>
        /// The editor that shows the errors of <paramref name="propertyName"/>, or null.
        /// </summary>
        public BaseEdit FindEditor(string propertyName)
        {
            var names = new[] { "_" + propertyName, propertyName };
            var control = FindControls(_owner)
                .FirstOrDefault(x => names.Any(n => string.Equals(x.Name, n, StringComparison.OrdinalIgnoreCase)))
                ?? (_owner as Controls.CscXtraUserControl)?.ControlBindings.GetControls(_dataSource, propertyName).OfType<BaseEdit>().FirstOrDefault();
            if (control is BaseEdit edit)
                return edit;
            if (control is EditorWrapper wrapper)
                return FindControls(wrapper).OfType<BaseEdit>().FirstOrDefault();
            return null;
        }

        private void UpdateError(IDataErrorInfo errorInfo, string propertyName)
        {
            string error;
            try
            {
                error = errorInfo[propertyName];
            }
            catch (Exception)
            {
                error = null;
            }

            BaseEdit edit;
            if (string.IsNullOrEmpty(error))
            {
                if (_editorsWithError.TryGetValue(propertyName, out edit))
                {
                    edit.ErrorText = string.Empty;
                    _editorsWithError.Remove(propertyName);
                }
                return;
            }

            edit = FindEditor(propertyName);
            if (edit == null)
                return;
            edit.ErrorText = error;
            _editorsWithError[propertyName] = edit;
        }

        private void ClearErrors()
        {
            foreach (var edit in _editorsWithError.Values)
                edit.ErrorText = string.Empty;
            _editorsWithError.Clear();
        }

        private void DataSource_PropertyChanged(object sender, EventArgs e)
        {
            if (_owner.IsDisposed)
                return;
            if (_owner.InvokeRequired)
            {
                _owner.BeginInvoke(new Action(UpdateErrors));
                return;
            }
            UpdateErrors();
        }

        private static IEnumerable<Control> FindControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (var grandChild in FindControls(child))
                    yield return grandChild;
            }
        }
    }
}
