namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// What a dialog ended with: accepted or not, plus whatever a derived result carries. It
    /// converts to bool (accepted) and to bool? (null for no result).
    /// </summary>
    public class ViewDialogResult
    {
        public ViewDialogResult(bool isAccepted)
        {
            IsAccepted = isAccepted;
        }

        public bool IsAccepted { get; set; }

        /// <summary>
        /// Clears the result before the dialog is shown again.
        /// </summary>
        public void Reset()
        {
            IsAccepted = false;
            OnReset();
        }

        /// <summary>
        /// Same as IsAccepted.
        /// </summary>
        public bool IsSuccess
        {
            get { return IsAccepted; }
            set { IsAccepted = value; }
        }

        /// <summary>
        /// Always true: a result exists (as a bool? that is not null).
        /// </summary>
        public bool HasValue => true;

        public bool Value => IsAccepted;

        /// <summary>
        /// Whether the dialog was accepted; false for no result.
        /// </summary>
        public bool Coerce()
        {
            return IsAccepted;
        }

        public static implicit operator bool(ViewDialogResult result)
        {
            return result != null && result.IsAccepted;
        }

        public static implicit operator bool?(ViewDialogResult result)
        {
            return result?.IsAccepted;
        }

        protected virtual void OnReset()
        {
        }
    }
}
