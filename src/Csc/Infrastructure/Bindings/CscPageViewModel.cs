namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A page of an object's detail view (see the part in CscPageViewModel.Parent.cs for the
    /// object it belongs to).
    /// </summary>
    public abstract partial class CscPageViewModel : ChangeableViewModel
    {
        [NotifyPropertyChanged(false)]
        public bool IsLoaded { get; set; }

        [NotifyPropertyChanged(false)]
        public bool IsUnloadRequired { get; protected set; }

        public virtual void Initialize()
        {
        }

        /// <summary>
        /// Runs before the object's update request is built; false stops the save.
        /// </summary>
        public virtual bool BeforeCreateUpdateRequest()
        {
            return true;
        }

        /// <summary>
        /// Tells the page it became the shown one.
        /// </summary>
        public void Activate()
        {
            OnActivated();
        }

        protected virtual void OnActivated()
        {
        }
    }
}
