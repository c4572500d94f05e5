using System;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// Marks a view-model property as one whose changes are announced with PropertyChanged. With
    /// false the property's own setter does not announce; the view model's NotifyProperties still
    /// announces every marked property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class, Inherited = true)]
    public sealed class NotifyPropertyChangedAttribute : Attribute
    {
        public NotifyPropertyChangedAttribute()
            : this(true)
        {
        }

        public NotifyPropertyChangedAttribute(bool raisePropertyChanged)
        {
            RaisePropertyChanged = raisePropertyChanged;
        }

        // The view models name the flag in several ways; these constructors take the same flag
        // under each name (the second parameter only tells them apart).

        public NotifyPropertyChangedAttribute(bool notify, byte nameVariant = 1)
            : this(notify)
        {
        }

        public NotifyPropertyChangedAttribute(bool isNotifying, short nameVariant = 2)
            : this(isNotifying)
        {
        }

        public NotifyPropertyChangedAttribute(bool updateNotification, int nameVariant = 3)
            : this(updateNotification)
        {
        }

        public NotifyPropertyChangedAttribute(bool enabled, long nameVariant = 4)
            : this(enabled)
        {
        }

        public bool RaisePropertyChanged { get; }

        /// <summary>
        /// Whether a change of the property counts as a change of the edited values (false for
        /// state the view model keeps for itself).
        /// </summary>
        public bool NotifyValueChanged { get; set; } = true;
    }
}
