using System;
using System.Runtime.CompilerServices;
using Csc.Infrastructure.Bindings;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Csc.Views.Grids
{
    /// <summary>
    /// A grid row that reports its errors to the grid (per property and for the whole row) and
    /// notifies changes of its properties, including properties stored elsewhere (read and written
    /// through a getter and a setter).
    /// </summary>
    public class ValidatableGridItem : CommandViewModel, IDXDataErrorInfo
    {
        /// <summary>Raised while the row updates its state, before the properties are notified.</summary>
        public new event EventHandler Updating;

        /// <summary>
        /// The error of <paramref name="propertyName"/>; rows that validate override it.
        /// </summary>
        public virtual void GetPropertyError(string propertyName, ErrorInfo info)
        {
        }

        /// <summary>
        /// The error of the whole row; rows that validate override it.
        /// </summary>
        public virtual void GetError(ErrorInfo info)
        {
        }

        /// <summary>
        /// Whether the row has no error (warnings and information do not count).
        /// </summary>
        public bool Validate()
        {
            var info = new ErrorInfo();
            GetError(info);
            return string.IsNullOrEmpty(info.ErrorText)
                   || (info.ErrorType != ErrorType.Default && info.ErrorType != ErrorType.Critical);
        }

        /// <summary>
        /// Writes <paramref name="value"/> through <paramref name="setter"/> when it differs from what
        /// <paramref name="getter"/> reads, and then notifies <paramref name="propertyName"/>.
        /// </summary>
        protected bool SetProperty<T>(Func<T> getter, Action<T> setter, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(getter(), value))
                return false;
            setter(value);
            OnPropertyChanged(propertyName);
            return true;
        }

        protected override void OnUpdatingState()
        {
            base.OnUpdatingState();
            Updating?.Invoke(this, EventArgs.Empty);
        }
    }
}
