namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// One page of a multi-page view model: Load fills it, Save writes it back; RequestSave may
    /// refuse the save (for instance after asking the user).
    /// </summary>
    public abstract partial class PageViewModel : ChangeableViewModel
    {
        public virtual void Load()
        {
        }

        public virtual void Save()
        {
        }

        public virtual bool RequestSave()
        {
            return true;
        }
    }
}
