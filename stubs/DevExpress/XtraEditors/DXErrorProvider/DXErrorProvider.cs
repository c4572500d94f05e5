// Stand-in for DevExpress XtraEditors.DXErrorProvider DXErrorProvider: keeps an error text and type per control and shows it with a WinForms ErrorProvider; can read errors of bound IDXDataErrorInfo objects.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public class DXErrorProvider : Component
    {
        /// <summary>
        /// One WinForms ErrorProvider shows every entry here, so Default, Information, Warning and
        /// Critical errors all get the same icon, whereas DevExpress shows a distinct icon for each
        /// ErrorType.
        /// </summary>
        private readonly ErrorProvider _provider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        private readonly Dictionary<Control, ErrorInfo> _errors = new Dictionary<Control, ErrorInfo>();
        private object _dataSource;

        public DXErrorProvider()
        {
        }

        public DXErrorProvider(ContainerControl parentControl) : this()
        {
            ContainerControl = parentControl;
        }

        public DXErrorProvider(IContainer container) : this()
        {
            container?.Add(this);
        }

        public ContainerControl ContainerControl
        {
            get => _provider.ContainerControl;
            set => _provider.ContainerControl = value;
        }

        public object DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                UpdateBinding();
            }
        }

        /// <summary>
        /// DataMember is stored but never read, and setting DataSource only triggers UpdateBinding,
        /// which reads every binding under ContainerControl whatever its source; DevExpress
        /// resolves errors through the given DataSource and DataMember.
        /// </summary>
        public string DataMember { get; set; } = string.Empty;

        public bool HasErrors => _errors.Values.Any(x => x.ErrorType != ErrorType.None && !string.IsNullOrEmpty(x.ErrorText));

        public void SetError(Control control, string errorText) => SetError(control, errorText, ErrorType.Default);

        public void SetError(Control control, string errorText, ErrorType errorType)
        {
            if (control == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(errorText) || errorType == ErrorType.None)
            {
                _errors.Remove(control);
                _provider.SetError(control, string.Empty);
            }
            else
            {
                _errors[control] = new ErrorInfo(errorText, errorType);
                _provider.SetError(control, errorText);
            }
            if (control is BaseEdit edit)
            {
                edit.ErrorText = errorText;
            }
        }

        public string GetError(Control control) => control != null && _errors.TryGetValue(control, out var info) ? info.ErrorText : string.Empty;

        public ErrorType GetErrorType(Control control) => control != null && _errors.TryGetValue(control, out var info) ? info.ErrorType : ErrorType.None;

        public IList<Control> GetControlsWithError() => _errors.Keys.ToList();

        public IList<Control> GetControlsWithError(ErrorType errorType) => _errors.Where(x => x.Value.ErrorType == errorType).Select(x => x.Key).ToList();

        public void ClearErrors()
        {
            foreach (var control in _errors.Keys.ToList())
            {
                SetError(control, null);
            }
        }

        /// <summary>Reads the errors of the bound IDXDataErrorInfo objects for every control bound under the container.</summary>
        public void UpdateBinding()
        {
            if (ContainerControl == null)
            {
                return;
            }
            foreach (var control in AllControls(ContainerControl))
            {
                foreach (Binding binding in control.DataBindings)
                {
                    var source = binding.BindingManagerBase?.Current ?? binding.DataSource;
                    if (source is IDXDataErrorInfo info)
                    {
                        var error = new ErrorInfo();
                        info.GetPropertyError(binding.BindingMemberInfo.BindingField, error);
                        SetError(control, error.ErrorText, error.ErrorType);
                    }
                }
            }
        }

        public void RefreshControls() => UpdateBinding();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _provider.Dispose();
            }
            base.Dispose(disposing);
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (var grandChild in AllControls(child))
                {
                    yield return grandChild;
                }
            }
        }
    }
}
