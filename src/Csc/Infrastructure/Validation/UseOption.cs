namespace Csc.Infrastructure.Validation
{
    /// <summary>
    /// Whether a field (an action's target, an event's source) must be filled: Required and its
    /// synonyms demand a value, Optional allows none, None means the field is not used.
    /// </summary>
    public enum UseOption
    {
        None,
        Optional,
        Required,
        AddRule,
        All,
        Always,
        Checked,
        Default,
        DefaultActionForContinuousAndSustainedVariable,
        DontUse,
        Ignore,
        IgnoreData,
        Immediate,
        Invalid,
        Locked,
        Mandatory,
        NotUsed,
        OnEditorLostFocus,
        OnlyIfCreated,
        OptIn,
        OptionallyUsed,
        ReadOnly,
        RequiredForEdit,
        Unused
    }
}
