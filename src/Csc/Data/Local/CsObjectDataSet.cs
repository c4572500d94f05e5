using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using CentralServer;
using Action = CentralServer.Action;

namespace Csc.Data.Local
{
    /// <summary>
    /// Server objects a wizard works on before anything is saved: one observable collection of rows
    /// per object type. <see cref="Resources"/> holds every kind of resource, so a user is both in
    /// <see cref="Users"/> and in <see cref="Resources"/>.
    /// </summary>
    public class CsObjectDataSet
    {
        private readonly Dictionary<Type, IRowCollection> _collections = new Dictionary<Type, IRowCollection>();

        public CsObjectDataSet()
        {
            Resources = Register<Resource, IResource>();
            Users = Register<User>();
            UserGroups = Register<UserGroup>();
            UserProfiles = Register<UserProfile>();
            Permissions = Register<Permission>();
            Relations = Register<Relation>();
            Servers = Register<Server>();
            Channels = Register<DeviceChannel>();
            Events = Register<Event>();
            Actions = Register<Action>();
            EventActionRules = Register<EventActionRule>();
        }

        /// <summary>
        /// The collections by the object type they hold.
        /// </summary>
        public IReadOnlyDictionary<Type, IRowCollection> Collections => _collections;

        public ObservableCollection<ICsObjectRow<IResource>> Resources { get; }

        public ObservableCollection<ICsObjectRow<User>> Users { get; }

        public ObservableCollection<ICsObjectRow<UserGroup>> UserGroups { get; }

        public ObservableCollection<ICsObjectRow<UserProfile>> UserProfiles { get; }

        public ObservableCollection<ICsObjectRow<Permission>> Permissions { get; }

        public ObservableCollection<ICsObjectRow<Relation>> Relations { get; }

        public ObservableCollection<ICsObjectRow<Server>> Servers { get; }

        public ObservableCollection<ICsObjectRow<DeviceChannel>> Channels { get; }

        public ObservableCollection<ICsObjectRow<Event>> Events { get; }

        public ObservableCollection<ICsObjectRow<Action>> Actions { get; }

        public ObservableCollection<ICsObjectRow<EventActionRule>> EventActionRules { get; }

        /// <summary>
        /// The collection whose rows are of type <typeparamref name="TRow"/>.
        /// </summary>
        public ObservableCollection<TRow> GetCollection<TRow>() where TRow : ICsObjectRow
        {
            var collection = _collections.Values.OfType<ObservableCollection<TRow>>().FirstOrDefault();
            if (collection == null)
            {
                throw new KeyNotFoundException("The data set has no collection of " + typeof(TRow).Name + ".");
            }

            return collection;
        }

        /// <summary>
        /// The collection that takes rows of objects of the kind: the kind's own collection, else
        /// <see cref="Resources"/> for any other kind of resource.
        /// </summary>
        public IRowCollection GetCollection(CSObjectTypes objectType)
        {
            var type = objectType.GetObjectType();
            if (type != null)
            {
                for (var current = type; current != null; current = current.BaseType)
                {
                    if (current != typeof(Resource) && _collections.TryGetValue(current, out var collection))
                    {
                        return collection;
                    }
                }

                if (typeof(IResource).IsAssignableFrom(type))
                {
                    return _collections[typeof(Resource)];
                }
            }

            throw new KeyNotFoundException("The data set has no collection of " + objectType + ".");
        }

        /// <summary>
        /// A new row around the object, of the row type of the collection for the object's type.
        /// </summary>
        public ICsObjectRow GetNewRow(ICSObject csObject)
        {
            if (csObject == null)
            {
                throw new ArgumentNullException(nameof(csObject));
            }

            return (ICsObjectRow)Activator.CreateInstance(typeof(CsObjectRow<>).MakeGenericType(csObject.GetType()), csObject);
        }

        private void MirrorIntoResources(NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                return;
            }

            foreach (ICsObjectRow row in e.OldItems ?? new ICsObjectRow[0])
            {
                Resources.Remove((ICsObjectRow<IResource>)row);
            }

            foreach (ICsObjectRow row in e.NewItems ?? new ICsObjectRow[0])
            {
                Resources.Add((ICsObjectRow<IResource>)row);
            }
        }

        private RowCollection<ICsObjectRow<T>> Register<T>() where T : ICSObject
        {
            return Register<T, T>();
        }

        private RowCollection<ICsObjectRow<TRow>> Register<T, TRow>() where T : TRow where TRow : ICSObject
        {
            var collection = new RowCollection<ICsObjectRow<TRow>>();
            _collections[typeof(T)] = collection;
            if (typeof(T) != typeof(Resource) && typeof(IResource).IsAssignableFrom(typeof(T)))
            {
                // rows of a kind of resource are in Resources too
                collection.CollectionChanged += (sender, e) => MirrorIntoResources(e);
            }

            return collection;
        }
    }
}
