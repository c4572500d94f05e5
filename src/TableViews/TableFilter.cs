using System;
using System.ComponentModel;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.TableViews
{
    /// <summary>
    /// An instance of <see cref="TableFilter{T}"/> allows user to filter items. The filter can be active or
    /// disabled once it is activated. The activation is controlled by <see cref="IsVisible"/> that must
    /// be true for the filter to be applied. When the filter is activated, the <see cref="IsActive"/>
    /// property specifies whether the filter is active or not.
    /// <para>
    /// Filter has local visual properties - field <see cref="ComposeText"/> is a function that composes text
    /// that is applied to filter's button. The filter can be enabled or disabled using field <see cref="IsEnabled"/>.
    /// It is programmer's responsibility to set the visibility correctly. The description assumes that <see cref="IsVisible"/>
    /// is true.
    /// </para>
    /// <para>
    /// By default, every filter is visible. Owner can set the <see cref="GetIsVisible"/> function that calculates
    /// the visibility of an item.
    /// </para>
    /// <para>
    /// The filter can be disabled using function <see cref="GetIsApplicable"/>.
    /// </para>
    /// <para>
    /// By default, all filters are enabled.
    /// </para>
    /// </summary>
    /// <typeparam name="T">Type of items filtered by this filter.</typeparam>
    [Localizable(false)]
    public class TableFilter<T> : ViewModel
        where T : ITableItem
    {
        private bool _isEnabled = true;
        private bool _isVisible = true;
        private bool _isActive;
        private string _text;
        private Func<int,string> _composeText;
        private bool _isAlwaysEnabled;

        /// <summary>
        /// A reference to function that computes the title of the filter.
        /// </summary>
        public Func<int,string> ComposeText
        {
            get => _composeText;
            // Setting the composer refreshes Text straight away using a count of 0; a null
            // composer sets Text to null.
            set
            {
                _composeText = value;
                Text = _composeText?.Invoke(0);
            }
        }

        /// <summary>
        /// Function that calculates whether an item is visible according to this filter.
        /// </summary>
        public Func<T,bool> GetIsVisible { get; set; }
       
        /// <summary>
        /// Function that calculates whether filter is currently available. There might be filters that are active
        /// only when table is in certain mode, when data are in certain state etc.
        /// </summary>
        public Func<bool> GetIsApplicable { get; set; }

        /// <summary>
        /// Whether the filter is currently visible or not. If it is not visible, it is not
        /// included into computation of <see cref="BaseTableViewModel{T}.VisibleItems"/>. Invisible filter must have
        /// its <see cref="IsActive"/> value false.
        /// </summary>
        public bool IsVisible
        {
            get => _isVisible;
            set => SetProperty(ref _isVisible, value);
        }

        /// <summary>
        /// Whether this filter is currently active. Only active filters are applied when determining whether an
        /// item should be visible or not.
        /// </summary>
        public bool IsActive
        {
            get => _isActive;
            set => SetProperty(ref _isActive, value);
        }

        /// <summary>
        /// The filter is visible and active. Only such filter is applied when trying to get visible items.
        /// </summary>
        public bool IsActivated => IsVisible && IsActive;

        /// <summary>
        /// Can filter be activated (i.e., can the filter value be changed)? If not, the filter is in the table but it has
        /// no user interface available. It can still be used programmatically.
        /// </summary>
        public bool IsEnabled
        {
            get => _isEnabled;
            set => SetProperty(ref _isEnabled, value);
        }

        /// <summary>
        /// Return true if filter is always active, e.g. it should ignore calls of <see cref="GetIsApplicable"/> 
        /// when the filter is updated.
        /// </summary>
        public bool IsAlwaysEnabled
        {
            get => _isAlwaysEnabled;
            set => SetProperty(ref _isAlwaysEnabled, value);
        }

        /// <summary>
        /// Filter text.
        /// </summary>
        public string Text
        {
            get => _text;
            set => SetProperty(ref _text, value);
        }

        /// <summary>
        /// With no GetIsVisible function, every item counts as not visible, so an active filter
        /// without one hides all rows.
        /// </summary>
        public bool GetIsItemVisible(T item)
        {
            return GetIsVisible?.Invoke(item) ?? false;
        }
    }
}
