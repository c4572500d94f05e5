namespace Csc.Infrastructure.Bindings.Commands
{
    /// <summary>
    /// Tags that mark user actions of a kind, so views find them (e.g. the action a double click
    /// runs).
    /// </summary>
    public static class ActionTags
    {
        public const string View = "View";
    }
}
