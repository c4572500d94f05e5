/*
 * Declares the views of the shell as enum members, and attaches metadata to each one through
 * attributes: a display name, an image and the view class it maps to. All members except None and
 * Banner also carry a display name from the Resources class, at least one required admin
 * permission and a view category. Many also carry one or more RequiredFeature attributes. Members
 * are grouped by category: configuration first, then events and actions, then monitoring, then
 * audit. Only None has an explicit value, so the other members count up from zero in declaration
 * order, and inserting or moving a member changes the number of every member after it.
 */
using System.ComponentModel.DataAnnotations;
using CentralServer;
using Garvanex.Controls.Controls;
using Csc.Infrastructure;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.MainView;
using ImageType = Csc.Data.ImageType;

namespace Garvanex.Shell.Views
{
    /// <summary>
    /// Represents all view types
    /// </summary>
    public enum ViewType
    {
        /// <summary>
        /// None is the zero value, so it is the default of any uninitialised ViewType field. Unlike
        /// most members, it has no permission, feature or category attribute, only a blank display
        /// name, no image and the CscXtraView view class.
        /// </summary>
        [Display(Name = "")]
        [ImageType(Csc.Data.ImageType.None)]
        [View(typeof(CscXtraView))]
        None = 0,
        
        /// <summary>
        /// Banner is 1, and like None it has no RequiredPermission, RequiredFeature or ViewCategory
        /// attribute. Any code that filters views by category or permission has nothing on this
        /// member to match against.
        /// </summary>
        [Display(Name = "")]
        [ImageType(Csc.Data.ImageType.None)]
        [View(typeof(BannerView))]
        Banner,

        /// <summary>
        /// Servers is the first Configuration member, with the value 2. Its Servers permission is
        /// also required by FailoverClusters, Servers2 and ExternalDatabases, so granting that one
        /// permission covers all four views.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_Servers))]
        [ImageType(Csc.Data.ImageType.Servers)]
        [RequiredPermission(AdminPermissions.Servers)]
        [View(typeof(TableViews.Configuration.Servers.ServersTableView))]
        [ViewCategory(CategoryType.Configuration)]
        Servers,
         
        /// <summary>
        /// Networks uses the Login image rather than an image of its own name. It needs both the
        /// Networks permission and the Networks feature.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_Networks))]
        [ImageType(Csc.Data.ImageType.Login)]
        [RequiredPermission(AdminPermissions.Networks)]
        [RequiredFeature(Feature.Networks)]
        [View(typeof(TableViews.Configuration.Networks.NetworksTableView))]
        [ViewCategory(CategoryType.Configuration)]
        Networks,

        /// <summary>
        /// Servers2 is the only member whose View attribute sets IsEnabled and IsVisible to false.
        /// Apart from that, its permission, image and category match Servers. It still takes the
        /// value 4, so the numbers of the members after it rely on its place in the list.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_Servers2))]
        [ImageType(Csc.Data.ImageType.Servers)]
        [RequiredPermission(AdminPermissions.Servers)]
        [View(typeof(TableViews.Configuration.Servers2.Servers2TableView), IsEnabled = false, IsVisible = false)]
        [ViewCategory(CategoryType.Configuration)]
        Servers2,

        /// <summary>
        /// ExternalServices uses the DisabledExternalServices image. The same display name, image
        /// and feature appear again on MonitorExternalServices under the Monitoring category, where
        /// the permission is ProblemJournal instead.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_ExternalServices))]
        [ImageType(Csc.Data.ImageType.DisabledExternalServices)]
        [RequiredPermission(AdminPermissions.ExternalServices)]
        [RequiredFeature(Feature.ExternalServices)]
        [View(typeof(TableViews.Configuration.ExternalServices.ExternalServicesTableView))]
        [ViewCategory(CategoryType.Configuration)]
        ExternalServices,
         
        /// <summary>
        /// FailoverClusters has no permission of its own. It needs the Servers permission together
        /// with the FailoverClusters feature.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_FailoverClusters))]
        [ImageType(Csc.Data.ImageType.FailoverClusters)]
        [RequiredPermission(AdminPermissions.Servers)]
        [RequiredFeature(Feature.FailoverClusters)]
        [View(typeof(TableViews.Configuration.FailoverClusters.FailoverClustersTableView))]
        [ViewCategory(CategoryType.Configuration)]
        FailoverClusters,
        
        /// <summary>
        /// Users has no RequiredFeature attribute, so only the Users permission is listed for it.
        /// Its Users image is reused by MonitorUserSessions and AuditJournalUsers.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_Users))]
        [ImageType(Csc.Data.ImageType.Users)]
        [RequiredPermission(AdminPermissions.Users)]
        [View(typeof(TableViews.Configuration.Users.UsersTableView))]
        [ViewCategory(CategoryType.Configuration)]
        Users,
         
        /// <summary>
        /// Devices uses the DisabledDevices image. MonitorDevices later uses the same image with
        /// the ProblemJournal permission instead of Devices.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_Devices))]
        [ImageType(Csc.Data.ImageType.DisabledDevices)]
        [RequiredPermission(AdminPermissions.Devices)]
        [View(typeof(TableViews.Configuration.Devices.DevicesTableView))]
        [ViewCategory(CategoryType.Configuration)]
        Devices,
         
        /// <summary>
        /// Channels pairs the Channels name with the Cameras image and the Cameras permission.
        /// MonitorChannels reuses the same image.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_Channels))]
        [ImageType(Csc.Data.ImageType.Cameras)]
        [RequiredPermission(AdminPermissions.Cameras)]
        [View(typeof(TableViews.Configuration.Channels.ChannelsTableView))]
        [ViewCategory(CategoryType.Configuration)]
        Channels,
         
        /// <summary>
        /// Recording is guarded by the Recorders permission, whose name differs from the view's,
        /// and it has no feature requirement.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_Recording))]
        [ImageType(Csc.Data.ImageType.Recording)]
        [RequiredPermission(AdminPermissions.Recorders)]
        [View(typeof(TableViews.Configuration.Recording.RecordingTableView))]
        [ViewCategory(CategoryType.Configuration)]
        Recording,
        
        /// <summary>
        /// Maps needs the LayoutsAndMaps permission, which covers more than maps, and also the Maps
        /// feature.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_Maps))]
        [ImageType(Csc.Data.ImageType.Maps)]
        [RequiredPermission(AdminPermissions.LayoutsAndMaps)]
        [RequiredFeature(Feature.Maps)]
        [View(typeof(TableViews.Configuration.Maps.MapsTableView))]
        [ViewCategory(CategoryType.Configuration)]
        Maps,

        /// <summary>
        /// LayoutTemplates has no RequiredFeature attribute, whereas Layouts just below needs the
        /// Layouts feature. The two views are gated differently even though they are listed next to
        /// each other.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_LayoutTemplates))]
        [ImageType(Csc.Data.ImageType.LayoutTemplates)]
        [RequiredPermission(AdminPermissions.LayoutTemplates)]
        [View(typeof(TableViews.Configuration.LayoutTemplates.LayoutTemplatesTableView))]
        [ViewCategory(CategoryType.Configuration)]
        LayoutTemplates,
         
        /// <summary>
        /// Layouts needs its own Layouts permission, separate from LayoutTemplates, and also the
        /// Layouts feature.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_Layouts))]
        [ImageType(Csc.Data.ImageType.Layouts)]
        [RequiredPermission(AdminPermissions.Layouts)]
        [RequiredFeature(Feature.Layouts)]
        [View(typeof(TableViews.Configuration.Layouts.LayoutsTableView))]
        [ViewCategory(CategoryType.Configuration)]
        Layouts,
         
        /// <summary>
        /// VideoWalls needs the VideoWalls permission and feature. MonitorVideoWalls repeats the
        /// feature but uses ProblemJournal in place of this permission.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_VideoWalls))]
        [ImageType(Csc.Data.ImageType.VideoWalls)]
        [RequiredPermission(AdminPermissions.VideoWalls)]
        [RequiredFeature(Feature.VideoWalls)]
        [View(typeof(TableViews.Configuration.VideoWalls.VideoWallsTableView))]
        [ViewCategory(CategoryType.Configuration)]
        VideoWalls,

        /// <summary>
        /// UserButtons uses the Buttons permission and the Buttons feature; the names of this
        /// permission and feature are shorter than the view's.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_UserButtons))]
        [ImageType(Csc.Data.ImageType.UserButtons)]
        [RequiredPermission(AdminPermissions.Buttons)]
        [RequiredFeature(Feature.Buttons)]
        [View(typeof(TableViews.Configuration.UserButtons.UserButtonsTableView))]
        [ViewCategory(CategoryType.Configuration)]
        UserButtons,
        
        /// <summary>
        /// VisualGroups needs the VisualGroups permission and feature; both names match the view's
        /// name.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_VisualGroups))]
        [ImageType(Csc.Data.ImageType.VisualGroups)]
        [RequiredPermission(AdminPermissions.VisualGroups)]
        [RequiredFeature(Feature.VisualGroups)]          
        [View(typeof(TableViews.Configuration.VisualGroups.VisualGroupsTableView))]
        [ViewCategory(CategoryType.Configuration)]
        VisualGroups,

        /// <summary>
        /// WebPages needs both the WebPages permission and the WebPages feature.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_WebPages))]
        [ImageType(Csc.Data.ImageType.WebPages)]
        [RequiredPermission(AdminPermissions.WebPages)]
        [RequiredFeature(Feature.WebPages)]
        [View(typeof(TableViews.Configuration.WebPages.WebPagesTableView))]
        [ViewCategory(CategoryType.Configuration)]
        WebPages,

        /// <summary>
        /// SharedChannels is gated only by the SharedChannels permission, with no feature
        /// attribute.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_SharedChannels))]
        [ImageType(Csc.Data.ImageType.SharedChannels)]
        [RequiredPermission(AdminPermissions.SharedChannels)]
        [View(typeof(TableViews.Configuration.SharedChannels.SharedChannelsTableView))]
        [ViewCategory(CategoryType.Configuration)]
        SharedChannels,

        /// <summary>
        /// DataSources needs the DataSources permission and feature. DataChannels below uses the
        /// same pair, so both views appear or disappear together as that permission and feature
        /// change.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_DataSources))]
        [ImageType(Csc.Data.ImageType.DataSources)]
        [RequiredPermission(AdminPermissions.DataSources)]
        [RequiredFeature(Feature.DataSources)]
        [View(typeof(TableViews.Configuration.DataSources.DataSourcesTableView))]
        [ViewCategory(CategoryType.Configuration)]
        DataSources,

        /// <summary>
        /// DataChannels has its own display name, image and view, but borrows the DataSources
        /// permission and feature instead of having its own.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_DataChannels))]
        [ImageType(Csc.Data.ImageType.DataChannels)]
        [RequiredPermission(AdminPermissions.DataSources)]
        [RequiredFeature(Feature.DataSources)]
        [View(typeof(TableViews.Configuration.DataChannels.DataChannelsTableView))]
        [ViewCategory(CategoryType.Configuration)]
        DataChannels,

        /// <summary>
        /// MailServers takes its view class from the TableViews.EventsActions namespace, yet its
        /// category is Configuration. The category comes from the ViewCategory attribute, not from
        /// the view's namespace. Here RequiredFeature is listed before RequiredPermission.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_MailServers))]
        [ImageType(Csc.Data.ImageType.MailServers)]
        [RequiredFeature(Feature.Mail)]
        [RequiredPermission(AdminPermissions.Mail)]
        [View(typeof(TableViews.EventsActions.MailServers.MailServersTableView))]
        [ViewCategory(CategoryType.Configuration)]
        MailServers,

        /// <summary>
        /// GsmModems maps to the Sms feature and the SmsGateways permission, neither of which
        /// matches the view's name.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_GsmModems))]
        [ImageType(Csc.Data.ImageType.GsmModems)]
        [RequiredFeature(Feature.Sms)]
        [RequiredPermission(AdminPermissions.SmsGateways)]
        [View(typeof(TableViews.Configuration.GsmModems.GsmModemsTableView))]
        [ViewCategory(CategoryType.Configuration)]
        GsmModems,

        /// <summary>
        /// MqttClients needs the Mqtt feature and the Mqtt permission. Its typeof is written with a
        /// space, which makes no difference to the compiler.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_MqttClients))]
        [ImageType(Csc.Data.ImageType.MqttClients)]
        [RequiredFeature(Feature.Mqtt)]
        [RequiredPermission(AdminPermissions.Mqtt)]
        [View(typeof (TableViews.Configuration.MqttClients.MqttClientsTableView))]
        [ViewCategory(CategoryType.Configuration)]
        MqttClients,

        /// <summary>
        /// ModbusClients needs the Modbus feature and the Modbus permission. MonitorModbusClients
        /// repeats the feature with ProblemJournal in place of this permission.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_ModbusClients))]
        [ImageType(Csc.Data.ImageType.ModbusClients)]
        [RequiredFeature(Feature.Modbus)]
        [RequiredPermission(AdminPermissions.Modbus)]
        [View(typeof(TableViews.Configuration.ModbusClients.ModbusClientsTableView))]
        [ViewCategory(CategoryType.Configuration)]
        ModbusClients,

        /// <summary>
        /// Reports needs the Reports permission and feature, and has the value 25. MonitorReports
        /// shares its display name and image.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_Reports))]
        [ImageType(Csc.Data.ImageType.Reports)]
        [RequiredPermission(AdminPermissions.Reports)]
        [RequiredFeature(Feature.Reports)]
        [View(typeof(TableViews.Configuration.Reports.ReportsTableView))]
        [ViewCategory(CategoryType.Configuration)]
        Reports,

        /// <summary>
        /// AccessControl needs the AccessControl permission and feature. MonitorAccessControl
        /// reuses the same display name, image and feature.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_AccessControl))]
        [ImageType(Csc.Data.ImageType.AccessControl)]
        [RequiredPermission(AdminPermissions.AccessControl)]
        [RequiredFeature(Feature.AccessControl)]
        [View(typeof(TableViews.Configuration.AccessControl.AccessControlTableView))]
        [ViewCategory(CategoryType.Configuration)]
        AccessControl,

        /// <summary>
        /// OnvifServers is the first member whose RequiredFeature sets AllowAdvertize to false. The
        /// others that set it are ControlPanels, Folders and MonitorExternalUserGroups.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_OnvifServers))]
        [ImageType(Csc.Data.ImageType.Onvif)]
        [RequiredFeature(Feature.Onvif, AllowAdvertize = false)]
        [RequiredPermission(AdminPermissions.Onvif)]
        [View(typeof(TableViews.Configuration.OnvifServers.OnvifServersTableView))]
        [ViewCategory(CategoryType.Configuration)]
        OnvifServers,

        /// <summary>
        /// ExternalDatabases uses the Database image and the Servers permission, and has no feature
        /// requirement.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_ExternalDatabases))]
        [ImageType(Csc.Data.ImageType.Database)]
        [RequiredPermission(AdminPermissions.Servers)]
        [View(typeof(TableViews.Configuration.ExternalDatabases.ExternalDatabasesTableView))]
        [ViewCategory(CategoryType.Configuration)]
        ExternalDatabases,

        /// <summary>
        /// ControlPanels needs the ControlPanel feature with AllowAdvertize set to false. Its view
        /// class is named ControlPanelTableView, in the singular.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_ControlPanels))]
        [ImageType(Csc.Data.ImageType.ControlPanels)]
        [RequiredFeature(Feature.ControlPanel, AllowAdvertize = false)]
        [RequiredPermission(AdminPermissions.ControlPanels)]                       
        [View(typeof(TableViews.Configuration.ControlPanels.ControlPanelTableView))]
        [ViewCategory(CategoryType.Configuration)]
        ControlPanels,

        /// <summary>
        /// QuickAccess is gated only by the QuickAccess permission, with no feature attribute.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_QuickAccess))]
        [ImageType(Csc.Data.ImageType.QuickAccess)]
        [RequiredPermission(AdminPermissions.QuickAccess)]
        [View(typeof(TableViews.Configuration.QuickAccess.QuickAccessTableView))]
        [ViewCategory(CategoryType.Configuration)]
        QuickAccess,

        /// <summary>
        /// EventSchedules, like MailServers, takes its view from the EventsActions namespace but is
        /// placed in the Configuration category. It has no Events feature requirement, while the
        /// EventsActions members below all have one.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_EventSchedules))]
        [ImageType(Csc.Data.ImageType.EventSchedules)]
        [RequiredPermission(AdminPermissions.EventSchedules)]
        [View(typeof(TableViews.EventsActions.EventSchedules.EventSchedulesTableView))]
        [ViewCategory(CategoryType.Configuration)]
        EventSchedules,

        /// <summary>
        /// ScheduledPermissions is gated only by the ScheduledPermissions permission.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_ScheduledPermissions))]
        [ImageType(Csc.Data.ImageType.ScheduledPermissions)]
        [RequiredPermission(AdminPermissions.ScheduledPermissions)]
        [View(typeof(TableViews.Configuration.ScheduledPermissions.ScheduledPermissionsTableView))]
        [ViewCategory(CategoryType.Configuration)]
        ScheduledPermissions,

        /// <summary>
        /// Folders is the last Configuration member, with the value 33. It maps to FoldersTreeView2
        /// rather than a table view, needs the DefineFolders permission, and needs the Ilms feature
        /// with AllowAdvertize set to false.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_Folders))]
        [ImageType(Csc.Data.ImageType.Folder)]
        [RequiredPermission(AdminPermissions.DefineFolders)]
        [RequiredFeature(Feature.Ilms, AllowAdvertize = false)]
        [View(typeof(TableViews.Configuration.Folders.FoldersTreeView2))]
        [ViewCategory(CategoryType.Configuration)]
        Folders,
        
        /// <summary>
        /// EventActionRules is the first member of the EventsActions category. It and the other
        /// members of that category need the ViewConfiguration permission and the Events feature.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_EventActionRules))]
        [ImageType(Csc.Data.ImageType.EventToActionMapping)]
        [RequiredPermission(AdminPermissions.ViewConfiguration)]
        [RequiredFeature(Feature.Events)]
        [View(typeof(TableViews.EventsActions.EventActionRules.EventActionRulesTableView))]
        [ViewCategory(CategoryType.EventsActions)]
        EventActionRules,

        /// <summary>
        /// Events follows the same pattern, requiring the ViewConfiguration permission and the
        /// Events feature.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_Events))]
        [ImageType(Csc.Data.ImageType.Events)]
        [RequiredPermission(AdminPermissions.ViewConfiguration)]
        [RequiredFeature(Feature.Events)]
        [View(typeof(TableViews.EventsActions.Events.EventsTableView))]
        [ViewCategory(CategoryType.EventsActions)]
        Events,

        /// <summary>
        /// Actions uses the Action image, in the singular, with the same permission and feature as
        /// the other members of this category.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_Actions))]
        [ImageType(Csc.Data.ImageType.Action)]
        [RequiredPermission(AdminPermissions.ViewConfiguration)]
        [RequiredFeature(Feature.Events)]
        [View(typeof(TableViews.EventsActions.Actions.ActionsTableView))]
        [ViewCategory(CategoryType.EventsActions)]
        Actions,

        /// <summary>
        /// GlobalEvents requires the ViewConfiguration permission and the Events feature, like the
        /// rest of its category.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_GlobalEvents))]
        [ImageType(Csc.Data.ImageType.GlobalEvents)]
        [RequiredPermission(AdminPermissions.ViewConfiguration)]
        [RequiredFeature(Feature.Events)]
        [View(typeof(TableViews.EventsActions.GlobalEvents.GlobalEventsTableView))]
        [ViewCategory(CategoryType.EventsActions)]
        GlobalEvents,

        /// <summary>
        /// EventConditions has the same requirements as the other members of the EventsActions
        /// category.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_EventConditions))]
        [ImageType(Csc.Data.ImageType.EventConditions)]
        [RequiredPermission(AdminPermissions.ViewConfiguration)]
        [RequiredFeature(Feature.Events)]
        [View(typeof(TableViews.EventsActions.EventConditions.EventConditionsTableView))]
        [ViewCategory(CategoryType.EventsActions)]
        EventConditions,

        /// <summary>
        /// Counters requires the ViewConfiguration permission and the Events feature.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_Counters))]
        [ImageType(Csc.Data.ImageType.Counters)]
        [RequiredPermission(AdminPermissions.ViewConfiguration)]
        [RequiredFeature(Feature.Events)]
        [View(typeof(TableViews.EventsActions.Counters.CountersTableView))]
        [ViewCategory(CategoryType.EventsActions)]
        Counters,

        /// <summary>
        /// Opc is the only member with two RequiredFeature attributes, Events and OpcServerClient.
        /// The attribute type must therefore allow multiple uses on one target, or this member
        /// would not compile.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_Opc))]
        [ImageType(Csc.Data.ImageType.Opc)]
        [RequiredFeature(Feature.Events)]
        [RequiredFeature(Feature.OpcServerClient)]
        [RequiredPermission(AdminPermissions.ViewConfiguration)]
        [View(typeof(TableViews.EventsActions.Opc.OpcTableView))]
        [ViewCategory(CategoryType.EventsActions)]
        Opc,

        /// <summary>
        /// Indicators is gated by the Events feature. MonitorIndicators instead names the
        /// Indicators feature, so the two views are gated by different features.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_Indicators))]
        [ImageType(Csc.Data.ImageType.Indicators)]
        [RequiredPermission(AdminPermissions.ViewConfiguration)]
        [RequiredFeature(Feature.Events)]
        [View(typeof(TableViews.EventsActions.Indicators.IndicatorsTableView))]
        [ViewCategory(CategoryType.EventsActions)]
        Indicators,

        /// <summary>
        /// Variables requires the ViewConfiguration permission and the Events feature, like the
        /// other members of its category.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_Variables))]
        [ImageType(Csc.Data.ImageType.Variables)]
        [RequiredPermission(AdminPermissions.ViewConfiguration)]
        [RequiredFeature(Feature.Events)]
        [View(typeof(TableViews.EventsActions.Variables.VariablesTableView))]
        [ViewCategory(CategoryType.EventsActions)]
        Variables,

        /// <summary>
        /// Tags is marked UsedImplicitly, as is Subjects. Apart from that, its attributes follow
        /// the same pattern as the other EventsActions members.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_Tags))]
        [ImageType(Csc.Data.ImageType.Tags)]
        [RequiredPermission(AdminPermissions.ViewConfiguration)]
        [RequiredFeature(Feature.Events)]
        [View(typeof(TableViews.EventsActions.Tags.TagsTableView))]
        [ViewCategory(CategoryType.EventsActions)]
        [UsedImplicitly]
        Tags,

        /// <summary>
        /// Subjects is the last EventsActions member, with the value 44, and is also marked
        /// UsedImplicitly.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_Subjects))]
        [ImageType(Csc.Data.ImageType.Subjects)]
        [RequiredPermission(AdminPermissions.ViewConfiguration)]
        [RequiredFeature(Feature.Events)]
        [View(typeof(TableViews.EventsActions.Subjects.SubjectsTableView))]
        [ViewCategory(CategoryType.EventsActions)]
        [UsedImplicitly]
        Subjects,

        /// <summary>
        /// MonitorServers is the first Monitoring member. Monitoring members need the
        /// ProblemJournal permission, and this one reuses the Servers image.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_MonitorServers))]
        [ImageType(Csc.Data.ImageType.Servers)]
        [RequiredPermission(AdminPermissions.ProblemJournal)]
        [View(typeof(TableViews.Monitoring.Servers.ServersTableView))]
        [ViewCategory(CategoryType.Monitoring)]
        MonitorServers,

        /// <summary>
        /// MonitorDevices reuses the DisabledDevices image from Devices and has no feature
        /// requirement.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_MonitorDevices))]
        [ImageType(Csc.Data.ImageType.DisabledDevices)]
        [RequiredPermission(AdminPermissions.ProblemJournal)]
        [View(typeof(TableViews.Monitoring.Devices.DevicesTableView))]
        [ViewCategory(CategoryType.Monitoring)]
        MonitorDevices,

        /// <summary>
        /// MonitorChannels shows the Cameras image and needs only the ProblemJournal permission.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_MonitorChannels))]
        [ImageType(Csc.Data.ImageType.Cameras)]
        [RequiredPermission(AdminPermissions.ProblemJournal)]
        [View(typeof(TableViews.Monitoring.Channels.ChannelsTableView))]
        [ViewCategory(CategoryType.Monitoring)]
        MonitorChannels,

        /// <summary>
        /// MonitorTracks uses the ArchiveStats image, while MonitorArchiveStats just below uses
        /// StatsOverviewGreen. The image names do not follow the member names here.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_MonitorTracks))]
        [ImageType(Csc.Data.ImageType.ArchiveStats)]
        [RequiredPermission(AdminPermissions.ProblemJournal)]
        [View(typeof(TableViews.Monitoring.Tracks.TracksTableView))]
        [ViewCategory(CategoryType.Monitoring)]
        MonitorTracks,

        /// <summary>
        /// MonitorArchiveStats needs only the ProblemJournal permission.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_MonitorArchiveStats))]
        [ImageType(Csc.Data.ImageType.StatsOverviewGreen)]
        [RequiredPermission(AdminPermissions.ProblemJournal)]
        [View(typeof(TableViews.Monitoring.ArchiveStats.ArchiveStatsTableView))]
        [ViewCategory(CategoryType.Monitoring)]
        MonitorArchiveStats,

        /// <summary>
        /// MonitorStorages has no configuration counterpart in this enum and needs only
        /// ProblemJournal.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_MonitorStorages))]
        [ImageType(Csc.Data.ImageType.Storages)]
        [RequiredPermission(AdminPermissions.ProblemJournal)]
        [View(typeof(TableViews.Monitoring.Storages.StoragesTableView))]
        [ViewCategory(CategoryType.Monitoring)]
        MonitorStorages,

        /// <summary>
        /// MonitorUserSessions reuses the Users image and needs only the ProblemJournal permission.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_MonitorUserSessions))]
        [ImageType(Csc.Data.ImageType.Users)]
        [RequiredPermission(AdminPermissions.ProblemJournal)]
        [View(typeof(TableViews.Monitoring.UserSessions.UserSessionsTableView))]
        [ViewCategory(CategoryType.Monitoring)]
        MonitorUserSessions,

        /// <summary>
        /// MonitorVideoWalls adds the VideoWalls feature to the ProblemJournal permission.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_MonitorVideoWalls))]
        [ImageType(Csc.Data.ImageType.VideoWalls)]
        [RequiredPermission(AdminPermissions.ProblemJournal)]
        [RequiredFeature(Feature.VideoWalls)]
        [View(typeof(TableViews.Monitoring.VideoWalls.VideoWallsTableView))]
        [ViewCategory(CategoryType.Monitoring)]
        MonitorVideoWalls,

        /// <summary>
        /// MonitorDataSources shares its display name resource with DataSources. A label alone may
        /// not tell the two views apart; only the category differs.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_DataSources))]
        [ImageType(Csc.Data.ImageType.DataSources)]
        [RequiredPermission(AdminPermissions.ProblemJournal)]
        [RequiredFeature(Feature.DataSources)]
        [View(typeof(TableViews.Monitoring.DataSources.DataSourcesTableView))]
        [ViewCategory(CategoryType.Monitoring)]
        MonitorDataSources,

        /// <summary>
        /// MonitorExternalServices reuses the ExternalServices display name, image and feature.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_ExternalServices))]
        [ImageType(Csc.Data.ImageType.DisabledExternalServices)]
        [RequiredPermission(AdminPermissions.ProblemJournal)]
        [RequiredFeature(Feature.ExternalServices)]
        [View(typeof(TableViews.Monitoring.ExternalServices.ExternalServicesTableView))]
        [ViewCategory(CategoryType.Monitoring)]
        MonitorExternalServices,
        
        /// <summary>
        /// MonitorReports reuses the Reports display name, image and feature under the Monitoring
        /// category.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_Reports))]
        [ImageType(Csc.Data.ImageType.Reports)]
        [RequiredPermission(AdminPermissions.ProblemJournal)]
        [RequiredFeature(Feature.Reports)]
        [View(typeof(TableViews.Monitoring.Reports.ReportsTableView))]
        [ViewCategory(CategoryType.Monitoring)]
        MonitorReports,

        /// <summary>
        /// MonitorAccessControl reuses the AccessControl display name, image and feature.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_AccessControl))]
        [ImageType(Csc.Data.ImageType.AccessControl)]
        [RequiredPermission(AdminPermissions.ProblemJournal)]
        [RequiredFeature(Feature.AccessControl)]
        [View(typeof(TableViews.Monitoring.AccessControl.AccessControlTableView))]
        [ViewCategory(CategoryType.Monitoring)]
        MonitorAccessControl,

        /// <summary>
        /// MonitorOpc carries two RequiredPermission attributes, ProblemJournal and
        /// ViewConfiguration. Unlike Opc, it names only the OpcServerClient feature and not Events.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_Opc))]
        [ImageType(Csc.Data.ImageType.Opc)]
        [RequiredFeature(Feature.OpcServerClient)]
        [RequiredPermission(AdminPermissions.ProblemJournal)]
        [RequiredPermission(AdminPermissions.ViewConfiguration)]
        [View(typeof(TableViews.Monitoring.Opc.OpcClientTableView))]
        [ViewCategory(CategoryType.Monitoring)]
        MonitorOpc,

        /// <summary>
        /// MonitorIndicators also lists both ProblemJournal and ViewConfiguration, and gates on the
        /// Indicators feature rather than Events.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_Indicators))]
        [ImageType(Csc.Data.ImageType.Indicators)]
        [RequiredFeature(Feature.Indicators)]
        [RequiredPermission(AdminPermissions.ProblemJournal)]
        [RequiredPermission(AdminPermissions.ViewConfiguration)]
        [View(typeof(TableViews.Monitoring.Indicators.IndicatorsTableView))]
        [ViewCategory(CategoryType.Monitoring)]
        MonitorIndicators,

        /// <summary>
        /// MonitorGsmModems reuses the GsmModems display name and image, with the Sms feature.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_GsmModems))]
        [ImageType(Csc.Data.ImageType.GsmModems)]
        [RequiredPermission(AdminPermissions.ProblemJournal)]
        [RequiredFeature(Feature.Sms)]
        [View(typeof(TableViews.Monitoring.GsmModems.GsmModemsTableView))]
        [ViewCategory(CategoryType.Monitoring)]
        MonitorGsmModems,

        /// <summary>
        /// MonitorMqttClients keeps the Mqtt feature from MqttClients but replaces the Mqtt
        /// permission with ProblemJournal.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_MqttClients))]
        [ImageType(Csc.Data.ImageType.MqttClients)]
        [RequiredPermission(AdminPermissions.ProblemJournal)]
        [RequiredFeature(Feature.Mqtt)]
        [View(typeof(TableViews.Monitoring.MqttClients.MqttClientsTableView))]
        [ViewCategory(CategoryType.Monitoring)]
        MonitorMqttClients,

        /// <summary>
        /// MonitorModbusClients writes typeof and nameof with spaces before the parentheses, which
        /// does not change the values they produce.
        /// </summary>
        [Display(ResourceType = typeof (Resources), Name = nameof (Resources.ViewType_ModbusClients))]
        [ImageType(Csc.Data.ImageType.ModbusClients)]
        [RequiredPermission(AdminPermissions.ProblemJournal)]
        [RequiredFeature(Feature.Modbus)]
        [View(typeof(TableViews.Monitoring.ModbusClients.ModbusClientsTableView))]
        [ViewCategory(CategoryType.Monitoring)]
        MonitorModbusClients,

        /// <summary>
        /// MonitorDatabases uses the Databases image, which is a different value from the Database
        /// image on ExternalDatabases, and needs only ProblemJournal.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_Databases))]
        [ImageType(Csc.Data.ImageType.Databases)]
        [RequiredPermission(AdminPermissions.ProblemJournal)]
        [View(typeof(TableViews.Monitoring.Databases.DatabasesTableView))]
        [ViewCategory(CategoryType.Monitoring)]
        MonitorDatabases,

        /// <summary>
        /// MonitorExternalUserGroups needs the ExternalDirectory feature with AllowAdvertize set to
        /// false, and has no configuration counterpart in this enum.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_ExternalUserGroups))]
        [ImageType(Csc.Data.ImageType.ExternalUserGroup)]
        [RequiredPermission(AdminPermissions.ProblemJournal)]
        [RequiredFeature(Feature.ExternalDirectory, AllowAdvertize = false)]
        [View(typeof(TableViews.Monitoring.ExternalUserGroups.ExternalUserGroupsTableView))]
        [ViewCategory(CategoryType.Monitoring)]
        MonitorExternalUserGroups,

        /// <summary>
        /// MonitorMailServers is the last Monitoring member, with the value 64, and reuses the Mail
        /// feature from MailServers.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_MailServers))]
        [ImageType(Csc.Data.ImageType.MailServers)]
        [RequiredPermission(AdminPermissions.ProblemJournal)]
        [RequiredFeature(Feature.Mail)]
        [View(typeof(TableViews.Monitoring.MailServers.MailServersTableView))]
        [ViewCategory(CategoryType.Monitoring)]
        MonitorMailServers,

        /// <summary>
        /// AuditJournalServers starts the Audit category. The three Audit members need the
        /// AuditJournal permission and no feature.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_AuditJournalServers))]
        [ImageType(Csc.Data.ImageType.Servers)]
        [RequiredPermission(AdminPermissions.AuditJournal)]
        [View(typeof(TableViews.Audit.AuditJournalServers.AuditJournalServersTableView))]
        [ViewCategory(CategoryType.Audit)]
        AuditJournalServers,

        /// <summary>
        /// AuditJournalUsers reuses the Users image under the AuditJournal permission.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_AuditJournalUsers))]
        [ImageType(Csc.Data.ImageType.Users)]
        [RequiredPermission(AdminPermissions.AuditJournal)]
        [View(typeof(TableViews.Audit.AuditJournalUsers.AuditJournalUsersTableView))]
        [ViewCategory(CategoryType.Audit)]
        AuditJournalUsers,

        /// <summary>
        /// AuditJournalProblems is the last member, with the value 67; a member added after it
        /// would take 68. Its AuditJournalProblem image is not used by any other member.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ViewType_AuditJournalProblems))]
        [ImageType(Csc.Data.ImageType.AuditJournalProblem)]
        [RequiredPermission(AdminPermissions.AuditJournal)]
        [View(typeof(TableViews.Audit.AuditJournalProblems.AuditJournalProblemsTableView))]
        [ViewCategory(CategoryType.Audit)]
        AuditJournalProblems,
    }
}
