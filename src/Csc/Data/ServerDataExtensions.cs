using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Report.AuditReport;
using Garvanex.Shell.Views.DetailViews.WebPage;

namespace Csc.Data
{
    using CountersReportView = Garvanex.Shell.Views.DetailViews.Report.CountersReport.ReportView;
    using ExternalServicesReportView = Garvanex.Shell.Views.DetailViews.Report.ExternalServicesReport.ReportView;
    using Resources = Garvanex.Shell.Properties.Resources;

    /// <summary>
    /// The console's knowledge of the server's object kinds, one <see cref="CsObjectInfo"/> each, found from the
    /// object classes of the server's client library and the console's own views (a kind's view is the console
    /// object view named after it, <c>{Kind}View</c> or <c>{Kind}DetailView</c>, for a group kind without one the
    /// generic group view), and the sets and codes built on it.
    /// </summary>
    public static class ServerDataExtensions
    {
        private const string ObjectViewBaseTypeName = "Garvanex.Shell.Views.DetailViews.BaseObjectView";
        private const string GenericGroupViewTypeName = "Garvanex.Shell.Views.DetailViews.GenericGroup.GenericGroupView`1";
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
        /// The object kind of the resource type's number (a kind with two names has one number); <see cref="CSObjectTypes.Resource"/>
        /// for a resource type that has no object kind of its own.
        /// </summary>
        public static CSObjectTypes ToCSObjectTypes(this ResourceType resourceType)
        {
            return Enum.IsDefined(typeof(CSObjectTypes), (int)resourceType) ? (CSObjectTypes)(int)resourceType : CSObjectTypes.Resource;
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

        /// <summary>
        /// A kind's create entries: the new object of the kind in its view; a report of each kind in its own view; a web
        /// page (a client unit, which the web page view edits as the channel it is) tagged for its licence check, and a
        /// folder of them; an external database as the video analytics history database that the external databases'
        /// create asks for by its id, beside the time series database.
        /// </summary>
        public static IEnumerable<CsObjectCreationParameters> CreateDefaultCsObjectCreationParameters(this CSObjectTypes csObjectTypes)
        {
            switch (csObjectTypes)
            {
                case CSObjectTypes.ReportConfig:
                    yield return new CsObjectCreationParameters { CsObjectType = csObjectTypes, Text = Resources.ServerModelHelpers_CsObjectInfos_New_audit_report, ViewType = typeof(AuditReportView) };
                    yield return new CsObjectCreationParameters { CsObjectType = csObjectTypes, Text = Resources.ServerModelHelpers_CsObjectInfos_New_counters_report, ViewType = typeof(CountersReportView) };
                    yield return new CsObjectCreationParameters
                    {
                        CsObjectType = csObjectTypes, Text = Resources.ServerModelHelpers_CsObjectInfos_New_external_services_report, ViewType = typeof(ExternalServicesReportView)
                    };
                    yield break;
                case CSObjectTypes.WebPages:
                    yield return new CsObjectCreationParameters
                    {
                        CsObjectType = csObjectTypes, Text = Resources.ServerModelHelpers_CsObjectInfos_New_web_page, ViewType = typeof(WebPageView), Tag = "WebPage",
                        ContextAction = x => x.Source = new ClientUnit()
                    };
                    yield break;
                case CSObjectTypes.WebPagesFolder:
                    yield return new CsObjectCreationParameters
                    {
                        CsObjectType = csObjectTypes, Text = Resources.ServerModelHelpers_CsObjectInfos_New_Folder, ViewType = CsObjectInfoMapByType[typeof(ClientUnitGroup)].DefaultViewType
                    };
                    yield break;
                case CSObjectTypes.ExternalDatabase:
                    yield return new CsObjectCreationParameters
                    {
                        CsObjectType = csObjectTypes, Id = "VAHistory", Text = Resources.ServerModelHelpers_CsObjectInfos_New_VAHistoryExternalDatabase,
                        ViewType = CsObjectInfoMapByCsObjectTypes[csObjectTypes].DefaultViewType, AfterCreate = x => ((ExternalDatabase)x).Type = ExternalDatabase.ExternalDatabaseType.History
                    };
                    yield return new CsObjectCreationParameters
                    {
                        CsObjectType = CSObjectTypes.TimeSeriesDatabase, Text = Resources.ServerModelHelpers_CsObjectInfos_New_TimeSeriesDatabase,
                        ViewType = CsObjectInfoMapByCsObjectTypes[CSObjectTypes.TimeSeriesDatabase].DefaultViewType
                    };
                    yield break;
            }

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

        /// <summary>
        /// The image of a kind's name, else of its last word: a device channel shows the channel's image, a layout
        /// group the group's, a mail server the server's.
        /// </summary>
        private static ImageType GetImageType(string kindName)
        {
            return Enum.TryParse(kindName, out ImageType imageType) || Enum.TryParse(Regex.Match(kindName, "[A-Z][a-z]*$").Value, out imageType) ? imageType : ImageType.None;
        }

        private static List<CsObjectInfo> CreateInfos()
        {
            // A kind's view is one of the console's object views (the views that edit an object
            // through their view model); other views may share its name (the bulk-edit dialogs).
            // Group kinds without a view of their own use the generic group view.
            var assembly = typeof(ServerDataExtensions).Assembly;
            var objectViewBase = assembly.GetType(ObjectViewBaseTypeName);
            var genericGroupView = assembly.GetType(GenericGroupViewTypeName);
            var views = assembly.GetTypes()
                .Where(x => !x.IsAbstract && !x.ContainsGenericParameters && typeof(IView).IsAssignableFrom(x)
                            && x.GetConstructor(Type.EmptyTypes) != null
                            && (objectViewBase == null || objectViewBase.IsAssignableFrom(x) || IsEditorView(x)))
                .ToList();
            var viewsByKind = objectViewBase == null ? new Dictionary<Type, Type>() : GetViewsByEditedKind(views);
            var viewsByName = views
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
                // The kind's object view (Name + "View", whose view model edits the object) comes
                // first; its inner detail page only where there is no object view.
                // A view named otherwise is found through the kind its view model edits (DeviceChannel
                // has two, chosen per channel by CsObjectInfo.GetEditViewType).
                Type view;
                if (!viewsByName.TryGetValue(type.Name + "View", out view)
                    && !viewsByKind.TryGetValue(type, out view))
                {
                    viewsByName.TryGetValue(type.Name + "DetailView", out view);
                }

                var isGroup = type.Name.EndsWith("Group", StringComparison.Ordinal);
                if (view == null && isGroup && genericGroupView != null && typeof(IResource).IsAssignableFrom(type))
                {
                    view = genericGroupView.MakeGenericType(type);
                }

                infos.Add(new CsObjectInfo
                {
                    Type = type,
                    CsObjectType = csObject.ObjectType,
                    Name = name,
                    NewItemCommandTitle = "New " + name.ToLowerInvariant(),
                    TableName = type.Name,
                    ImageType = GetImageType(type.Name),
                    IsGroup = isGroup,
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
                    ImageType = GetImageType(kind.ToString()),
                    IsGroup = kind.ToString().EndsWith("Group", StringComparison.Ordinal)
                });
            }

            return infos;
        }

        /// <summary>
        /// The object views by the kind their view model edits: a view model class (XViewModel)
        /// whose generic base is made for a kind (ResourceViewModel&lt;DeviceChannel&gt;) belongs to the
        /// view of its name beside it (XView). A kind with more than one such view is left out.
        /// </summary>
        private static Dictionary<Type, Type> GetViewsByEditedKind(IEnumerable<Type> views)
        {
            var viewSet = new HashSet<Type>(views);
            var candidates = new Dictionary<Type, HashSet<Type>>();
            foreach (var viewModel in typeof(ServerDataExtensions).Assembly.GetTypes())
            {
                if (viewModel.IsAbstract || viewModel.ContainsGenericParameters
                    || !viewModel.Name.EndsWith("ViewModel", StringComparison.Ordinal))
                {
                    continue;
                }

                var kind = GetEditedKind(viewModel);
                var viewName = viewModel.Name.Substring(0, viewModel.Name.Length - "Model".Length);
                var view = kind == null ? null : viewModel.Assembly.GetType(viewModel.Namespace + "." + viewName);
                if (view == null || !viewSet.Contains(view))
                {
                    continue;
                }

                if (!candidates.TryGetValue(kind, out var kindViews))
                {
                    candidates[kind] = kindViews = new HashSet<Type>();
                }

                kindViews.Add(view);
            }

            return candidates.Where(x => x.Value.Count == 1).ToDictionary(x => x.Key, x => x.Value.Single());
        }

        /// <summary>
        /// A view beside a view model of its name that edits an object though it is no object view
        /// (SharedChannelView: a multi-page dialog whose SharedChannelViewModel edits the shared channel).
        /// </summary>
        private static bool IsEditorView(Type view)
        {
            return typeof(ICsObjectEditor).IsAssignableFrom(view.Assembly.GetType(view.FullName + "Model") ?? typeof(object));
        }

        private static Type GetEditedKind(Type viewModel)
        {
            for (var type = viewModel.BaseType; type != null; type = type.BaseType)
            {
                if (!type.IsGenericType)
                {
                    continue;
                }

                var kind = type.GetGenericArguments().FirstOrDefault(x => x.IsSubclassOf(typeof(CSObject)));
                if (kind != null)
                {
                    return kind;
                }
            }

            return null;
        }
    }
}
