using System;
using System.Linq;
using Csc.Infrastructure.Bindings;
using System.ComponentModel;

namespace Csc.Views.Grids
{
    /// <summary>
    /// Grid rows that are validated as a whole: <see cref="IsValid"/> is what
    /// <see cref="GetIsValid"/> answers (by default, true), read again on each
    /// <see cref="BaseGridViewModel{T}.Update"/>; <see cref="IsValidChanged"/> tells when it changes.
    /// </summary>
    public class GridViewModel<T> : BaseGridViewModel<T>, IValidatableGridViewModel
    {
        private bool _isValid = true;

        public GridViewModel()
        {
        }

        /// <summary>
        /// The rows are <paramref name="items"/> (a new list when null).
        /// </summary>
        public GridViewModel(BindingList<T> items)
            : base(items)
        {
        }

        public event EventHandler IsValidChanged;

        public bool IsValid
        {
            get { return _isValid; }
        }

        public override void Update()
        {
            var isValid = GetIsValid();
            if (isValid != _isValid)
            {
                _isValid = isValid;
                OnPropertyChanged(nameof(IsValid));
                IsValidChanged?.Invoke(this, EventArgs.Empty);
            }
            base.Update();
        }

        /// <summary>
        /// Checks the rows again (see <see cref="GetIsValid"/>); true when they are valid.
        /// </summary>
        public bool Validate()
        {
            Update();
            return IsValid;
        }

        /// <summary>
        /// Makes the first row with broken rules the current row and raises GridError, so the view
        /// shows the error.
        /// </summary>
        public void ActivateError()
        {
            var row = Items.FirstOrDefault(x => x is ValidatableGridItem item && !item.Validate());
            if (row != null)
            {
                Current = row;
            }

            OnGridError();
        }

        /// <summary>
        /// Whether the rows are valid; derived models check their rows.
        /// </summary>
        protected virtual bool GetIsValid()
        {
            return true;
        }
    }
}
