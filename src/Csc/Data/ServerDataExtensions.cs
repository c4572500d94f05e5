using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using CentralServer;
using Csc.Infrastructure.Bindings;

namespace Csc.Data
{
    /// <summary>
    /// The console's knowledge of the server's object kinds, one <see cref="CsObjectInfo"/> each, found from the
    /// object classes of the server's client library and the console's own views (a kind's view is the console
    /// view named after it, <c>{Kind}DetailView</c> or <c>{Kind}View</c>), and the sets and codes built on it.
    /// </summary>
    public static class ServerDataExtensions
    {
        private static readonly Lazy<List<CsObjectInfo>> Infos = new Lazy<List<CsObjectInfo>>(CreateInfos);
        private static readonly Lazy<Dictionary<Type, CsObjectInfo>> ByType =
            new Lazy<Dictionary<Type, CsObjectInfo>>(() => Infos.Value.Where(x => x.Type != null).ToDictionary(x => x.Type));
        private static readonly Lazy<Dictionary<CSObjectTypes, CsObjectInfo>> ByCsObjectTypes =
            new Lazy<Dictionary<CSObjectTypes, CsObjectInfo>>(() => Infos.Value.GroupBy(x => x.CsObjectType)
                .ToDictionary(x => x.Key, x => x.OrderBy(i => i.Type == null || i.Type.BaseType == typeof(CSObject) || i.Type.BaseType == typeof(Resource) ? 0 : 1).First()));

        public static IReadOnlyDictionary<Type, CsObjectInfo> CsObjectInfoMapByType => ByType.Value;

        /// <summary>
        /// One kind per code; where several classes share a code, the one nearest the base classes.
        /// </summary>
        public static IReadOnlyDictionary<CSObjectTypes, CsObjectInfo> CsObjectInfoMapByCsObjectTypes => ByCsObjectTypes.Value;

        public static CSObjectTypes GetCsObjectType<T>() where T : ICSObject
        {
            return CsObjectInfoMapByType.TryGetValue(typeof(T), out var info) ? info.CsObjectType : CSObjectTypes.Unknown;
        }

        /// <summary>
        /// The object kind of the resource type of the same name; <see cref="CSObjectTypes.Resource"/> for a resource
        /// type that has no object kind of its own.
        /// </summary>
        public static CSObjectTypes ToCSObjectTypes(this ResourceType resourceType)
        {
            return Enum.TryParse(resourceType.ToString(), out CSObjectTypes value) ? value : CSObjectTypes.Resource;
        }

        public static ImageType GetImageType(this ResourceType resourceType)
        {
            return Enum.TryParse(resourceType.ToString(), out ImageType value) ? value : GetImageType(resourceType.ToCSObjectTypes());
        }

        /// <summary>
        /// A resource's icon follows its resource type, any other object's its kind; none for no object.
        /// </summary>
        public static ImageType GetImageType(this ICSObject csObject)
        {
            if (csObject == null)
            {
                return ImageType.None;
            }

            return csObject is IResource resource ? resource.Type.GetImageType() : GetImageType(csObject.ObjectType);
        }

        /// <summary>
        /// The class of the objects of the kind; null for a kind the client library has no class for.
        /// </summary>
        public static Type GetObjectType(this CSObjectTypes csObjectTypes)
        {
            return CsObjectInfoMapByCsObjectTypes.TryGetValue(csObjectTypes, out var info) ? info.Type : null;
        }

        public static IEnumerable<CsObjectCreationParameters> CreateDefaultCsObjectCreationParameters(this CSObjectTypes csObjectTypes)
        {
            if (!CsObjectInfoMapByCsObjectTypes.TryGetValue(csObjectTypes, out var info) || !info.IsNewAllowed)
            {
                yield break;
            }

            yield return new CsObjectCreationParameters
            {
                CsObjectType = csObjectTypes,
                Text = info.NewItemCommandTitle,
                ViewType = info.DefaultViewType
            };
        }

        /// <summary>
        /// An empty set.
        /// </summary>
        public static EntitySet CreateEntitySet()
        {
            return new EntitySet();
        }

        /// <summary>
        /// A set with an empty map of each of the kinds, and of all resources together unless
        /// <paramref name="includeResources"/> is false.
        /// </summary>
        public static EntitySet CreateEntitySet(IEnumerable<CSObjectTypes> objectTypes, bool includeResources = true)
        {
            var map = CsObjectInfoMapByCsObjectTypes;
            var types = objectTypes.Where(map.ContainsKey).Select(x => map[x].Type).Where(x => x != null).ToList();
            if (includeResources && types.Any(typeof(Resource).IsAssignableFrom))
            {
                types.Add(typeof(Resource));
            }

            return new EntitySet(types.Distinct());
        }

        /// <summary>
        /// A set with an empty map of every object kind of the database.
        /// </summary>
        public static EntitySet CreateEntitySet(DatabaseType databaseType)
        {
            return new EntitySet(Infos.Value.Where(x => x.Type != null).Select(x => x.Type));
        }

        public static ImageType GetImageType(this CSObjectTypes csObjectTypes)
        {
            return CsObjectInfoMapByCsObjectTypes.TryGetValue(csObjectTypes, out var info) ? info.ImageType : ImageType.None;
        }

        private static List<CsObjectInfo> CreateInfos()
        {
            var views = typeof(ServerDataExtensions).Assembly.GetTypes()
                .Where(x => !x.IsAbstract && typeof(IView).IsAssignableFrom(x) && x.GetConstructor(Type.EmptyTypes) != null)
                .GroupBy(x => x.Name)
                .ToDictionary(x => x.Key, x => x.First());
            var infos = new List<CsObjectInfo>();
            foreach (var type in typeof(CSObject).Assembly.GetTypes())
            {
                if (type.IsAbstract || !type.IsSubclassOf(typeof(CSObject)) || type.GetConstructor(Type.EmptyTypes) == null)
                {
                    continue;
                }

                var csObject = (CSObject)Activator.CreateInstance(type);
                var name = Regex.Replace(type.Name, "(?<=[a-z])(?=[A-Z])", " ");
                Type view;
                if (!views.TryGetValue(type.Name + "DetailView", out view))
                {
                    views.TryGetValue(type.Name + "View", out view);
                }

                infos.Add(new CsObjectInfo
                {
                    Type = type,
                    CsObjectType = csObject.ObjectType,
                    Name = name,
                    NewItemCommandTitle = "New " + name.ToLowerInvariant(),
                    TableName = type.Name,
                    ImageType = Enum.TryParse(type.Name, out ImageType imageType) ? imageType : ImageType.None,
                    IsGroup = type.Name.EndsWith("Group", StringComparison.Ordinal),
                    IsColorSource = typeof(Indicator).IsAssignableFrom(type),
                    IsNewAllowed = view != null,
                    DefaultViewType = view
                });
            }

            // The kinds that have no class of their own are known by their code alone.
            foreach (CSObjectTypes kind in Enum.GetValues(typeof(CSObjectTypes)))
            {
                if (infos.Any(x => x.CsObjectType == kind))
                {
                    continue;
                }

                var name = Regex.Replace(kind.ToString(), "(?<=[a-z])(?=[A-Z])", " ");
                infos.Add(new CsObjectInfo
                {
                    CsObjectType = kind,
                    Name = name,
                    NewItemCommandTitle = "New " + name.ToLowerInvariant(),
                    TableName = kind.ToString(),
                    ImageType = Enum.TryParse(kind.ToString(), out ImageType imageType) ? imageType : ImageType.None,
                    IsGroup = kind.ToString().EndsWith("Group", StringComparison.Ordinal)
                });
            }

            return infos;
        }
    }
}
