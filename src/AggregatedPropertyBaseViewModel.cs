/*
 * Keeps a collection of aggregated properties and refreshes command state whenever any of them
 * changes. Subclasses add items through AggregatedProperties. The collection's CollectionChanged
 * handler subscribes to PropertyChanged on each added item, and every such change calls
 * NotifyCommands.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.AggregatedProperties;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views
{
    public abstract class AggregatedPropertyBaseViewModel : ChangeableViewModel
    {
        #region Fields

        private readonly ObservableCollection<IAggregatedProperty> _aggregatedProperties;

        #endregion

        #region Constructors

        protected AggregatedPropertyBaseViewModel()
        {
            // The subscription is made in the base constructor, which runs before any subclass
            // constructor, so items a subclass adds during its own construction are observed too.
            _aggregatedProperties = new NonResetableObservableCollection<IAggregatedProperty>();
            _aggregatedProperties.CollectionChanged += AggregatedAggregatedPropertiesCollectionChanged;
        }
        #endregion

        #region Properties

        protected ICollection<IAggregatedProperty> AggregatedProperties
        {
            get
            {
                return _aggregatedProperties;
            }
        }


        #endregion

        #region Methods

        private void AggregatedAggregatedPropertiesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Events without added items, such as removals, have a null NewItems and are skipped.
            if (e.NewItems == null)
            {
                return;
            }

            // The loop casts each added item to INotifyPropertyChanged, so an item that does not
            // implement it throws InvalidCastException here.
            foreach (INotifyPropertyChanged on in (e.NewItems))
            {
                on.PropertyChanged += prop_PropertyChanged;
            }
        }

        /// <summary>
        /// Any property change on any item triggers a command refresh, whatever the property name.
        /// </summary>
        private void prop_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyCommands();
        }

        #endregion
    }
}
