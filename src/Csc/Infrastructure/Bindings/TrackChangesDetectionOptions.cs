using System;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// How a [TrackChanges] property is compared with its value at the last ResetChanges.
    /// Default compares with Equals (sequences item by item); Deep also compares the items' public
    /// properties; NotNull and TreatNullAsEmpty take null as an empty string or sequence; Manually
    /// and DoNotTrackChangeState leave the property out of IsChanged; SubModel follows a nested
    /// changeable view model's IsChanged.
    /// </summary>
    [Flags]
    public enum TrackChangesDetectionOptions : long
    {
        None = 0,
        Default = 0,
        DetectChanges = 1L << 0,
        Deep = 1L << 1,
        NotNull = 1L << 2,
        TreatNullAsEmpty = 1L << 3,
        Manually = 1L << 4,
        DoNotTrackChangeState = 1L << 5,
        SubModel = 1L << 6,
        SubModels = 1L << 7,
        TrackSubmodel = 1L << 8,
        RegisteredSubModels = 1L << 9,
        ReferenceEquality = 1L << 10,
        ValidationOnly = 1L << 11,
        All = 1L << 12,
        AlwaysSkipCompositeProperty = 1L << 13,
        BindingListItemProperties = 1L << 14,
        Clone = 1L << 15,
        DataOnly = 1L << 16,
        EntityState = 1L << 17,
        ExcludeViewModel = 1L << 18,
        HasChanged = 1L << 19,
        IgnoreIdentifyChanges = 1L << 20,
        IgnoreUnchanged = 1L << 21,
        IncludeSubProperties = 1L << 22,
        NestedProperty = 1L << 23,
        NoRuntimeDescendents = 1L << 24,
        OnGets = 1L << 25,
        OnlyTrackChangesIfModelExists = 1L << 26,
        PropertyRecursivelyUsingIChangeable = 1L << 27,
        Recursive = 1L << 28,
        Reset = 1L << 29,
        ResetOnChange = 1L << 30,
        SuppressStateChangeNotification = 1L << 31,
        TrackInverted = 1L << 32,
        Update = 1L << 33
    }
}
