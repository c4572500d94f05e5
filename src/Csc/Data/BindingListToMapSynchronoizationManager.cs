using System;
using System.Linq;
using System.ComponentModel;
using CentralServer;

namespace Csc.Data
{
    /// <summary>
    /// Keeps a map of a set in step with a binding list: whenever the list changes, the map holds the objects of its
    /// items, by id; while the list holds back its change events (a batch of changes), the map reads them from the list.
    /// </summary>
    public class BindingListToMapSynchronoizationManager<TSource, T> where T : ICSObject
    {
        private readonly BindingList<TSource> _source;
        private readonly EntityMap<T> _map;
        private readonly Func<TSource, T> _convert;

        public BindingListToMapSynchronoizationManager(BindingList<TSource> source, EntityMap<T> map, Func<TSource, T> convert)
        {
            _source = source;
            _map = map;
            _convert = convert;
            _source.ListChanged += Source_ListChanged;
            _map.Follow(() =>
            {
                if (!_source.RaiseListChangedEvents && !IsInStep())
                {
                    Synchronize();
                }
            });
            Synchronize();
        }

        private void Source_ListChanged(object sender, ListChangedEventArgs e)
        {
            Synchronize();
        }

        private bool IsInStep()
        {
            return _source.Count == _map.Count && _source.All(x =>
            {
                var value = _convert(x);
                return value != null && _map.TryGetValue(value.Id, out var mapped) && Equals(mapped, value);
            });
        }

        private void Synchronize()
        {
            _map.Clear();
            foreach (var item in _source)
            {
                var value = _convert(item);
                if (value != null)
                {
                    _map.AddOrUpdate(value.Id, value);
                }
            }
        }
    }
}
