namespace Csc.Infrastructure.Bindings.Commands
{
    /// <summary>
    /// A condition a restricted command needs (a permission, a feature, a kind of object).
    /// </summary>
    public interface IRestriction
    {
        bool CheckAccess();
    }
}
