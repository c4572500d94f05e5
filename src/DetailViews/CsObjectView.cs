/*
 * Builds the detail view for one object. It has two jobs: it maps page types to ViewInfo
 * descriptions of each page, and it runs a related-items drop-down button in the left command
 * panel. GetDefaultViewInfo rebuilds the whole map on each call and returns one entry; that
 * entry's generator lambdas run later, when the caller invokes them. When a view model is bound,
 * the button's Visible property is bound to it. Each click asks the view model for its actions,
 * builds a DXPopupMenu whose items are bound through _menuControlBindings, and shows it below the
 * button. menu_CloseUp unregisters those bindings again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Layouts;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Tools;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Common.Folders.AssignedFolders;
using Garvanex.Shell.Views.DetailViews.Channel;
using Garvanex.Shell.Views.DetailViews.Device;
using Garvanex.Shell.Views.DetailViews.Device.Plugins;
using Garvanex.Shell.Views.DetailViews.ExternalService;
using Garvanex.Shell.Views.DetailViews.Folder;
using Garvanex.Shell.Views.DetailViews.Map;
using Garvanex.Shell.Views.DetailViews.GeoMap;
using Garvanex.Shell.Views.DetailViews.OnvifServer;
using Garvanex.Shell.Views.DetailViews.Server;
using Garvanex.Shell.Views.DetailViews.Shared.Groups;
using Garvanex.Shell.Views.DetailViews.Shared.Permissions;
using Garvanex.Shell.Views.DetailViews.Shared.Relations;
using Garvanex.Shell.Views.DetailViews.Shared.ResourceFolders;
using Garvanex.Shell.Views.DetailViews.UserCalendar;
using Garvanex.Shell.Views.TableViews;
using Csc.Views;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using Csc.Data;
using Garvanex.Shell.ViewModels;
using Garvanex.Shell.Views.DetailViews.VideoOverlays;


namespace Garvanex.Shell.Views.DetailViews
{
    /// <summary>
    /// Subclass of BaseObjectView that adds the page definitions and the related-items menu. It
    /// uses ViewModel, IsBound, LeftCommandPanel and the ViewModelBinding and ViewModelUnbinding
    /// events, none of which are declared in this class.
    /// </summary>
    public class CsObjectView : BaseObjectView
    {
        #region Fields

        /// <summary>
        /// Bindings that tie the related-items menu and its items to their UserAction objects. A
        /// new set is created on each click of _relatedDropDown, after the previous set, if any,
        /// has been unregistered. menu_CloseUp unregisters the current set, but the field keeps
        /// pointing at it afterwards.
        /// </summary>
        private ControlBindings _menuControlBindings;
        /// <summary>
        /// Component container created first thing in InitializeComponent and disposed in Dispose
        /// when disposing is true. Until InitializeComponent has run it is null, which the null
        /// check in Dispose allows for.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Flow layout panel that InitializeComponent places inside LeftCommandPanel with the
        /// CommandPanel control style. In InitializeComponent its only child is _relatedDropDown.
        /// </summary>
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel _leftFlow;
        /// <summary>
        /// Button for related items, with its drop-down arrow hidden. Its Visible property is bound
        /// to the view model's ShowRelatedItems when a view model is bound. Its Click event builds
        /// and shows the popup menu of related-item actions.
        /// </summary>
        private Garvanex.Controls.Controls.CscDropDownButton _relatedDropDown;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the child controls first and subscribes the binding handlers after. The binding
        /// handler works on _relatedDropDown, which only exists once InitializeComponent has
        /// created it.
        /// </summary>
        public CsObjectView()
        {
            // Creates _leftFlow and _relatedDropDown, puts them into LeftCommandPanel and hooks
            // the button's Click. Every other member of this class assumes these fields are set.
            InitializeComponent();

            // Every time a view model is bound, this handler binds the button's visibility to that
            // view model. The view model must therefore cast to ICSObjectViewModel at bind time.
            ViewModelBinding += GarvanexObjectView_ViewModelBinding;
            // The subscribed handler has an empty body, so unbinding runs nothing specific to this
            // class.
            ViewModelUnbinding += CsObjectView_ViewModelUnbinding;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the default view information.
        /// </summary>
        /// <param name="viewType">Type of the view.</param>
        /// <returns>View info for the requested page.</returns>
        protected override ViewInfo GetDefaultViewInfo(PageViewType viewType)
        {
            // This cast runs on every call, whatever viewType is asked for. A bound view model
            // that does not implement ICSObjectViewModel throws InvalidCastException here, even
            // for pages that never use csovm. A null ViewModel casts to null without error.
            // csovm.CsObjectType is read only later, inside the Members and Membership view-model
            // generators, so the property value used is the one current when those generators run.
            // The object it is read from is the one captured now.
            var csovm = (ICSObjectViewModel)ViewModel;
            // Starts as null and is assigned only by the MapMarking ViewModelGenerator; the
            // matching ViewGenerator reads it through the closure. Because it is a local, each
            // call of this method gets its own copy, so ViewInfo objects returned by separate
            // calls never share a marking view.
            var mapMarkingDetailView = default(MapMarkingDetailView);
            // Same pattern for GeoMapMarking: null until that entry's ViewModelGenerator runs,
            // then read by that entry's ViewGenerator. If the ViewGenerator runs first, view is
            // null and setting view.ViewModel throws NullReferenceException.
            var geoMapMarkingDetailView = default(GeoMap.GeoMapMarkingDetailView);
            // The whole map is rebuilt on each call, and only one entry is returned. Building it
            // runs every entry's ImageHelper.GetImage16 call and resource-string reads at once.
            // ViewGenerator, ViewModelGenerator, BannerViewGenerator and TextGenerator are lambdas
            // that run only when the caller invokes them. Each key may appear only once: a
            // duplicate key makes Dictionary.Add throw ArgumentException on every call, not just
            // for that page. Most entries wrap their view in a ViewWrapper with a Caption; some
            // return the page view itself. The BannerViewGenerator entries add a
            // TableViewBannerView with information and limitation text.
            var dic = new Dictionary<PageViewType, ViewInfo>
            {
                {
                    PageViewType.Details,
                    null
                },
                {
                    PageViewType.UserResources,
                    new ViewInfo
                    {
                        ViewGenerator = vm =>
                            new ViewWrapper
                            {
                                View = new PermissionsView
                                {
                                    ViewModel = vm,
                                    LeftHeadingText = Resources.GarvanexObjectView_GetDefaultViewInfo_SelectedResources,
                                    RightHeadingText = Resources.GarvanexObjectView_GetDefaultViewInfo_AvailableResources
                                },
                                Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_Resources
                            },
                        ViewModelGenerator = () => new Views.DetailViews.Shared.Permissions.UserResourcesViewModel(),
                        Image = ImageHelper.GetImage16(ImageType.ResourcesSmall),
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Resources
                    }
                },
                {
                    PageViewType.ResourceUsers,
                    new ViewInfo
                    {
                        ViewGenerator = vm =>
                            new ViewWrapper
                            {
                                View = new PermissionsView
                                {
                                    ViewModel = vm,
                                    LeftHeadingText = Resources.GarvanexObjectView_GetDefaultViewInfo_SelectedUsers,
                                    RightHeadingText = Resources.GarvanexObjectView_GetDefaultViewInfo_AvailableUsers
                                },
                                Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_Permissions
                            },
                        ViewModelGenerator = () => new Views.DetailViews.Shared.Permissions.ResourcesUsersViewModel(),
                        Image = ImageHelper.GetImage16(ImageType.UserSmall),
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Permissions
                    }
                },
                {
                    PageViewType.Tags,
                    new ViewInfo
                    {
                        ViewGenerator = vm =>
                            new ViewWrapper
                            {
                                View = new ResourceSelectorView
                                {
                                    ViewModel = vm,
                                    LeftHeadingText = Resources.GarvanexObjectView_GetDefaultViewInfo_SelectedTags,
                                    RightHeadingText = Resources.GarvanexObjectView_GetDefaultViewInfo_AvailableTags
                                },
                                Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_Tags
                            },
                        ViewModelGenerator = () => new TagsViewModel(),
                        Image = ImageHelper.GetImage16(ImageType.ServerTagSmall),
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Tags
                    }
                },
                {
                    PageViewType.Subjects,
                    new ViewInfo
                    {
                        ViewGenerator = vm =>
                            new ViewWrapper
                            {
                                View = new ResourceSelectorView
                                {
                                    ViewModel = vm,
                                    LeftHeadingText = Resources.GarvanexObjectView_GetDefaultViewInfo_SelectedSubjects,
                                    RightHeadingText = Resources.GarvanexObjectView_GetDefaultViewInfo_AvailableSubjects
                                },
                                Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_Subjects
                            },
                        ViewModelGenerator = () => new SubjectsViewModel(),
                        Image = ImageHelper.GetImage16(ImageType.ServerSubjectSmall),
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Subjects
                    }
                },
                {
                    PageViewType.OnvifChannels,
                    new ViewInfo
                    {
                        ViewGenerator = vm =>
                            new ViewWrapper
                            {
                                View = new ResourceSelectorView
                                {
                                    ViewModel = vm,
                                    LeftHeadingText = Resources.GarvanexObjectView_GetDefaultViewInfo_SelectedChannels,
                                    RightHeadingText = Resources.GarvanexObjectView_GetDefaultViewInfo_AvailableChannels
                                },
                                Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_Channels
                            },
                        ViewModelGenerator = () => new OnvifServerChannelsViewModel(),
                        Image = ImageHelper.GetImage16(ImageType.ChannelReferenceSmall),
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Channels
                    }
                },
                {
                    PageViewType.Members,
                    new ViewInfo
                    {
                        ViewGenerator = vm =>
                            new ViewWrapper
                            {
                                View = new ResourceSelectorView
                                {
                                    ViewModel = vm,
                                    LeftHeadingText = Resources.GarvanexObjectView_GetDefaultViewInfo_SelectedMembers,
                                    RightHeadingText = Resources.GarvanexObjectView_GetDefaultViewInfo_AvailableMembers
                                },
                                Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_Members
                            },
                        ViewModelGenerator = () => new MembersViewModel(csovm.CsObjectType),
                        Image = ImageHelper.GetImage16(ImageType.UserGroupSmall),
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Members
                    }
                },
                {
                    PageViewType.Membership,
                    new ViewInfo
                    {
                        ViewGenerator = vm =>
                            new ViewWrapper
                            {
                                View = new ResourceSelectorView
                                {
                                    ViewModel = vm,
                                    LeftHeadingText = Resources.GarvanexObjectView_GetDefaultViewInfo_SelectedGroups,
                                    RightHeadingText = Resources.GarvanexObjectView_GetDefaultViewInfo_AvailableGroups
                                },
                                Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_Membership
                            },
                        ViewModelGenerator = () => new MembershipViewModel(csovm.CsObjectType),
                        Image = ImageHelper.GetImage16(ImageType.RoleSmall),
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Membership
                    }
                },
                {
                    PageViewType.AdministrationProfile,
                    new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_AdministrationProfile,
                        Image = ImageHelper.GetImage16(ImageType.AdministratorSmall),
                        ViewGenerator = vm =>
                        {
                            // A new page view is created on every call of this ViewGenerator.
                            // Nothing is cached, unlike the two marking entries further down.
                            var view = new Shared.AdministrationProfile.AdministrationProfilePageView();
                            // This page has no ViewWrapper, so its title goes into the view's own
                            // Header. It uses the same resource string as the entry's Text.
                            view.Header.Text = Resources.GarvanexObjectView_GetDefaultViewInfo_AdministrationProfile;
                            // Attaches vm, the argument passed to ViewGenerator. This generator
                            // never builds a view model itself; the caller supplies one, such as
                            // the AdministrationProfilePageViewModel made by ViewModelGenerator.
                            view.ViewModel = vm;
                            // Returns the page view itself rather than a ViewWrapper, so callers
                            // receive the AdministrationProfilePageView directly.
                            return view;
                        },
                        ViewModelGenerator =
                            () => new Shared.AdministrationProfile.AdministrationProfilePageViewModel()
                    }
                },
                {
                    PageViewType.TimeBasedAccess, new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_TimeBasedAccess,
                        Image = ImageHelper.GetImage16(ImageType.SchedulingSmall),
                        ViewGenerator = vm => 
                            new ViewWrapper
                            {
                                View = new Shared.TimeBasedAccess.TimeBasedAccessPageView
                                {
                                    ViewModel = vm
                                },
                                Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_TimeBasedAccess
                            },
                        ViewModelGenerator = () => new Shared.TimeBasedAccess.TimeBasedAccessPageViewModel()
                    }
                },
                {
                    PageViewType.AccessibleFolders,
                    new ViewInfo
                    {
                        ViewGenerator = vm =>
                            new ViewWrapper
                            {
                                View = new UserFoldersView
                                {
                                    ViewModel = vm
                                },
                                Caption = Resources.CsObjectView_GetDefaultViewInfo_Folder_access
                            },
                        ViewModelGenerator = () => new UserFoldersPageViewModel(),
                        Image = ImageHelper.GetImage16(ImageType.FolderAccessSmall),
                        Text = Resources.CsObjectView_GetDefaultViewInfo_Folder_access
                    }
                },
                {
                    PageViewType.ResourceFolders,
                    new ViewInfo
                    {
                        Text = Resources.CsObjectView_GetDefaultViewInfo_Folder,
                        Image = ImageHelper.GetImage16(ImageType.FolderAccessSmall),
                        ViewGenerator = vm => new ViewWrapper
                        {
                            View = new ResourceFolderRelationPageView
                            {
                                ViewModel = vm
                            },
                            Caption = Resources.CsObjectView_GetDefaultViewInfo_Folder
                        },
                        ViewModelGenerator = () => new ResourceFolderRelationPageViewModel()
                    }
                },
                {
                    PageViewType.FolderLinkedResources,
                    new ViewInfo
                    {
                        Text = Resources.CsObjectView_GetDefaultViewInfo_Linked_resources,
                        Image = ImageHelper.GetImage16(ImageType.FolderResourcesSmall),
                        ViewGenerator = vm => new ViewWrapper
                        {
                            View = new FolderResourceRelationPageView
                            {
                                ViewModel = vm
                            },
                            Caption = Resources.CsObjectView_GetDefaultViewInfo_Linked_resources
                        },
                        ViewModelGenerator = () => new FolderResourceRelationPageViewModel()
                    }
                },
                {
                    PageViewType.ServerConnection, new ViewInfo
                    {
                        ViewGenerator = vm =>
                            new ViewWrapper
                            {
                                View = new Server.ServerConnectionView
                                {
                                    ViewModel = vm
                                },
                                Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_Connections
                            },
                        ViewModelGenerator = () => new Server.ServerConnectionViewModel(),
                        Image = ImageHelper.GetImage16(ImageType.ServerConnectionSmall),
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Connections
                    }
                },
                {
                    PageViewType.Failover, new ViewInfo
                    {
                        ViewGenerator = vm =>
                            new ViewWrapper
                            {
                                View = new FailoverView
                                {
                                    ViewModel = vm
                                },
                                Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_Failover
                            },
                        ViewModelGenerator = () => new FailoverViewModel(),
                        Image = ImageHelper.GetImage16(ImageType.FailoverSmall),
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Failover
                    }
                },
                {
                    PageViewType.Watchdog, new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Watchdog,
                        Image = ImageHelper.GetImage16(ImageType.WatchdogSmall),
                        ViewGenerator = vm =>
                            new ViewWrapper
                            {
                                View = new WatchdogView
                                {
                                    ViewModel = vm
                                },
                                Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_Watchdog
                            },
                        ViewModelGenerator = () => new WatchdogViewModel()
                    }
                },
                {
                    PageViewType.Storage, new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Storage,
                        Image = ImageHelper.GetImage16(ImageType.StorageSmall),
                        ViewGenerator = vm =>
                            new ViewWrapper
                            {
                                View = new StorageView
                                {
                                    ViewModel = vm
                                },
                                Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_Storage
                            },
                        ViewModelGenerator = () => new StorageViewModel()
                    }
                },
                {
                    PageViewType.SecurityPolicy, new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_SecurityPolicy,
                        Image = ImageHelper.GetImage16(ImageType.SecurityPolicySmall),
                        ViewGenerator = vm =>
                            new ViewWrapper
                            {
                                View = new SecurityPolicyView
                                {
                                    ViewModel = vm
                                },
                                Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_SecurityPolicy
                            },
                        ViewModelGenerator = () => new SecurityPolicyViewModel()
                    }
                },
                {
                    PageViewType.AuthenticationPolicy, new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_AuthenticationPolicy,
                        Image = ImageHelper.GetImage16(ImageType.AuthenticationPolicyTabSmall),
                        ViewGenerator = vm =>
                            new ViewWrapper
                            {
                                View = new AuthenticationPolicyView
                                {
                                    ViewModel = vm
                                },
                                Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_AuthenticationPolicy
                            },
                        ViewModelGenerator = () => new AuthenticationPolicyViewModel(),
                        BannerViewGenerator = () => new ViewWrapper
                        {
                            View = new TableViewBannerView
                            {
                                ViewModel = new TableViewBannerViewModel(
                                    new Common.InformationViewModel(Resources.GarvanexObjectView_GetDefaultViewInfo_AuthenticationPolicy, Resources.AuthenticationView_TableViewBanner_Information_Content.ToUi()),
                                    new Common.LimitiationViewModel(Resources.GarvanexObjectView_GetDefaultViewInfo_AuthenticationPolicy, Resources.AuthenticationView_TableViewBanner_Limitation_Content.ToUi()))
                            },
                            Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_AuthenticationPolicy
                        }
                    }
                },
                {
                    PageViewType.OAuth2, new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_AuthProviders,
                        Image = ImageHelper.GetImage16(ImageType.Oauth2AuthPolicy),
                        ViewGenerator = vm =>
                            new ViewWrapper
                            {
                                View = new AuthProvidersView
                                {
                                    ViewModel = vm
                                },
                                Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_AuthProviders
                            },
                        ViewModelGenerator = () => new AuthProvidersViewModel(),
                        BannerViewGenerator = () => new ViewWrapper
                        {
                            View = new TableViewBannerView
                            {
                                ViewModel = new TableViewBannerViewModel(
                                    new Common.InformationViewModel(Resources.GarvanexObjectView_GetDefaultViewInfo_AuthProviders, Resources.AuthenticationView_TableViewBanner_Information_Content.ToUi()),
                                    new Common.LimitiationViewModel(Resources.GarvanexObjectView_GetDefaultViewInfo_AuthProviders, Resources.AuthenticationView_TableViewBanner_Limitation_Content.ToUi()))
                            },
                            Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_AuthProviders
                        }
                    }
                },
                {
                    PageViewType.AuditPolicy, new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_AuditPolicy,
                        Image = ImageHelper.GetImage16(ImageType.AuditPolicySmall),
                        ViewGenerator = vm =>
                            new ViewWrapper
                            {
                                View = new AuditPolicyView
                                {
                                    ViewModel = vm
                                },
                                Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_AuditPolicy
                            },
                        ViewModelGenerator = () => new AuditPolicyViewModel()
                    }
                },
                {
                    PageViewType.BookmarkPolicy, new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_BookmarkPolicy,
                        Image = ImageHelper.GetImage16(ImageType.BookmarkPolicy),
                        ViewGenerator = vm =>
                            new ViewWrapper
                            {
                                View = new BookmarkPolicyView
                                {
                                    ViewModel = vm
                                },
                                Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_BookmarkPolicy
                            },
                        ViewModelGenerator = () => new BookmarkPolicyViewModel()
                    }
                },
                {
                    PageViewType.AccessControlConfiguration, new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_AccessControlConfiguration,
                        Image = ImageHelper.GetImage16(ImageType.AccessControlConfiguration),
                        ViewGenerator = vm =>
                            new ViewWrapper
                            {
                                View = new AccessControlConfigurationView
                                {
                                    ViewModel = vm
                                },
                                Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_AccessControlConfiguration
                            },
                        ViewModelGenerator = () => new AccessControlConfigurationViewModel()
                    }
                },
                {
                    PageViewType.NtpServer, new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_NtpServer,
                        Image = ImageHelper.GetImage16(ImageType.NtpServerSmall),
                        ViewGenerator = vm =>
                            new ViewWrapper
                            {
                                View = new NtpServerView
                                {
                                    ViewModel = vm
                                },
                                Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_NtpServer
                            },
                        ViewModelGenerator = () => new NtpServerViewModel()
                    }
                },
                {
                    PageViewType.PushNotifications, new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_PushNotifications,
                        Image = ImageHelper.GetImage16(ImageType.SecurityPolicySmall),
                        ViewGenerator = vm =>
                            new ViewWrapper
                            {
                                View = new PushNotificationsView
                                {
                                    ViewModel = vm
                                },
                                Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_PushNotifications
                            },
                        ViewModelGenerator = () => new PushNotificationsViewModel()
                    }
                },
                {
                    PageViewType.ExternalAudit, new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_ExternalAudit,
                        Image = ImageHelper.GetImage16(ImageType.AuditServer),
                        ViewGenerator = vm =>
                            new ViewWrapper
                            {
                                View = new ExternalAuditView
                                {
                                    ViewModel = vm
                                },
                                Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_ExternalAudit
                            },
                        ViewModelGenerator = () => new ExternalAuditViewModel()
                    }
                },
                {
                    PageViewType.SyslogServer, new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_SyslogServer,
                        Image = ImageHelper.GetImage16(ImageType.AuditServer),
                        ViewGenerator = vm =>
                            new ViewWrapper
                            {
                                View = new SyslogServerView
                                {
                                    ViewModel = vm
                                },
                                Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_SyslogServer
                            },
                        ViewModelGenerator = () => new SyslogServerViewModel()
                    }
                },
                {
                    PageViewType.ExternalDatabases, new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_ExternalDatabases,
                        Image = ImageHelper.GetImage16(ImageType.ExternalDatabasesSmall),
                        ViewGenerator = vm =>
                            new ViewWrapper
                            {
                                View = new ExternalDatabasesView
                                {
                                    ViewModel = vm
                                },
                                Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_ExternalDatabases
                            },
                        ViewModelGenerator = () => new ExternalDatabasesViewModel(),
                        BannerViewGenerator = () => new ViewWrapper
                        {
                            View = new TableViewBannerView
                            {
                                ViewModel = new TableViewBannerViewModel(
                                    new Common.InformationViewModel(Resources.GarvanexObjectView_GetDefaultViewInfo_ExternalDatabases, Resources.ExternalDatabasesView_TableViewBanner_Information_Content.ToUi()),
                                    new Common.LimitiationViewModel(Resources.GarvanexObjectView_GetDefaultViewInfo_ExternalDatabases, Resources.ExternalDatabasesView_TableViewBanner_Limitation_Content.ToUi()))
                            },
                            Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_ExternalDatabases
                        }
                    }
                },
                {
                    PageViewType.VideoSharingServiceConfiguration, new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_VideoSharingService,
                        Image = ImageHelper.GetImage16(ImageType.CloudSmall),
                        ViewGenerator = vm =>
                            new ViewWrapper
                            {
                                View = new VideoSharingServiceConfigurationView
                                {
                                    ViewModel = vm
                                },
                                Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_VideoSharingService
                            },
                        ViewModelGenerator = () => new VideoSharingServiceConfigurationViewModel(),
                        BannerViewGenerator = () => new ViewWrapper
                        {
                            View = new TableViewBannerView
                            {
                                ViewModel = new TableViewBannerViewModel(
                                    new Common.InformationViewModel(Resources.GarvanexObjectView_GetDefaultViewInfo_VideoSharingService, Resources.VideoSharingServiceView_TableViewBanner_Information_Content.ToUi()),
                                    new Common.LimitiationViewModel(Resources.GarvanexObjectView_GetDefaultViewInfo_VideoSharingService, Resources.VideoSharingServiceView_TableViewBanner_Limitiation_Content.ToUi()))
                            },
                            Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_VideoSharingService
                        }
                    }
                },
                {
                    PageViewType.DeviceNetwork, new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Network,
                        Image = ImageHelper.GetImage16(ImageType.NetworkSmall),
                        ViewGenerator = vm =>
                            new ViewWrapper
                            {
                                View = new NetworkPageDetailView
                                {
                                    ViewModel = vm
                                },
                                Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_Network
                            },
                        ViewModelGenerator = () => new NetworkPageDetailViewModel()
                    }
                },
                {
                    PageViewType.DeviceChannels, new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Channels,
                        Image = ImageHelper.GetImage16(ImageType.ChannelReferenceSmall),
                        ViewGenerator = vm =>
                            new ViewWrapper
                            {
                                View = new DeviceChannelsPageView
                                {
                                    ViewModel = vm
                                },
                                Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_Channels
                            },
                        ViewModelGenerator = () => new DeviceChannelsPageViewModel()
                    }
                },
                {
                    PageViewType.MotionDetector, new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Motion_detector,
                        Image = ImageHelper.GetImage16(ImageType.MotionDetectionSmall),
                        ViewGenerator = vm =>
                            new ViewWrapper
                            {
                                View = new MotionDetectorDetailView
                                {
                                    ViewModel = vm
                                },
                                Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_Motion_detector
                            },
                        ViewModelGenerator = () => new MotionDetectorDetailViewModel()
                    }
                },
                {
                    PageViewType.ChannelAudio,
                    new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Channel_audio_configuration,
                        Image = ImageHelper.GetImage16(ImageType.AudioSmall),
                        ViewGenerator = vm => new AudioConfigurationView {ViewModel = vm},
                        ViewModelGenerator =
                            () =>
                                new AudioConfigurationViewModel
                                {
                                    Title = Resources.GarvanexObjectView_GetDefaultViewInfo_Channel_audio_configuration
                                }
                    }
                },
                {
                    PageViewType.ChannelInputs,
                    new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Channel_inputs,
                        Image = ImageHelper.GetImage16(ImageType.InputsSmall),
                        ViewGenerator = vm => new InputsConfigurationView {ViewModel = vm},
                        ViewModelGenerator =
                            () =>
                                new InputsConfigurationViewModel
                                {
                                    Title = Resources.GarvanexObjectView_GetDefaultViewInfo_Channel_inputs
                                }
                    }
                },
                {
                    PageViewType.ChannelOutputs,
                    new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Channel_outputs,
                        Image = ImageHelper.GetImage16(ImageType.OutputsSmall),
                        ViewGenerator = vm => new OutputsConfigurationView {ViewModel = vm},
                        ViewModelGenerator =
                            () =>
                                new OutputsConfigurationViewModel
                                {
                                    Title = Resources.GarvanexObjectView_GetDefaultViewInfo_Channel_outputs
                                }
                    }
                },
                {
                    PageViewType.VideoOverlays,
                    new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_VideoOvelays,
                        Image = ImageHelper.GetImage16(ImageType.VideoOverlaysConfigurationSmall),
                        ViewGenerator = vm => new VideoOverlaysView {ViewModel = vm},
                        ViewModelGenerator =
                            () => new VideoOverlaysViewModel
                            {
                                Title = Resources.GarvanexObjectView_GetDefaultViewInfo_VideoOvelays
                            }
                    }
                },
                {
                    PageViewType.DewarpConfiguration, new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Dewarp_configuration,
                        Image = ImageHelper.GetImage16(ImageType.DewarpConfigurationSmall),
                        ViewGenerator = vm => new DewarpConfigurationView
                        {
                            ViewModel = vm
                        },
                        ViewModelGenerator = () => new DewarpConfigurationViewModel
                        {
                            Title = Resources.GarvanexObjectView_GetDefaultViewInfo_Dewarp_configuration
                        }
                    }
                },
                {
                    PageViewType.ChannelConfiguration, new ViewInfo()
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Channel_configuration,
                        Image = ImageHelper.GetImage16(ImageType.ChannelConfigurationSmall),
                        ViewGenerator = vm => new ViewWrapper { View = new ChannelConfigurationView { ViewModel = vm }, Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_Channel_configuration },
                        ViewModelGenerator = () => new ChannelConfigurationViewModel()
                    }
                },
                {
                    PageViewType.RecordingScheduleDays, new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_UserCalendarDays,
                        Image = ImageHelper.GetImage16(ImageType.CalendarSmall),
                        ViewGenerator = vm => new ViewWrapper { View = new DayPageView { ViewModel = vm }, Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_UserCalendarDays },
                        ViewModelGenerator = () => new DaysPageViewModel()
                    }
                },
                {
                    PageViewType.MapMarking, new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Marking,
                        Image = ImageHelper.GetImage16(ImageType.MarkingMapSmall),
                        ViewGenerator = vm =>
                        {
                            // Reads the view that this entry's ViewModelGenerator created, through
                            // the captured local. That generator must already have run on the same
                            // ViewInfo; otherwise view is null and the next line throws
                            // NullReferenceException. If ViewModelGenerator ran more than once,
                            // only the newest view is returned here.
                            var view = mapMarkingDetailView;
                            // Binds vm to the view whose GarvanexImageMapDataFactory was passed to
                            // the MapMarkingDetailViewModel constructor. View and view model share
                            // that factory only if vm is the view model that ViewModelGenerator
                            // returned.
                            view.ViewModel = vm;
                            // The wrapper captions the page with the Marking resource, the same
                            // string as the entry's Text. The GeoMapMarking entry uses that string
                            // too, so both marking pages carry the same label.
                            return new ViewWrapper
                            {
                                View = view,
                                Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_Marking
                            };
                        },
                        ViewModelGenerator = () =>
                        {
                            // The view is created before its view model because the view model
                            // constructor takes the view's GarvanexImageMapDataFactory. The view
                            // is kept in the captured local so that the ViewGenerator above
                            // returns this same instance. Building a fresh view there would pair
                            // the view model with a factory from a different view.
                            mapMarkingDetailView = new MapMarkingDetailView();
                            // Each call replaces the captured view. If ViewModelGenerator is
                            // called twice before ViewGenerator, the first view and the factory it
                            // handed out are no longer reachable from ViewGenerator.
                            return new MapMarkingDetailViewModel(mapMarkingDetailView.GarvanexImageMapDataFactory);
                        }
                    }
                },
                {
                    PageViewType.GeoMapMarking,
                    new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Marking,
                        Image = ImageHelper.GetImage16(ImageType.MarkingMapSmall),
                        ViewGenerator = vm =>
                        {
                            // Same closure read as in the MapMarking entry.
                            // geoMapMarkingDetailView is null until this entry's
                            // ViewModelGenerator has run; after that it holds the view whose
                            // CscGeoMapDataFactory the view model received.
                            var view = geoMapMarkingDetailView;
                            // Assigning vm here attaches the view model to that same view. If the
                            // view is still null, this assignment throws NullReferenceException.
                            view.ViewModel = vm;
                            // Wrapped like the other marking page, with the shared Marking
                            // caption, so both map kinds show the same heading.
                            return new ViewWrapper
                            {
                                View = view,
                                Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_Marking
                            };
                        },
                        ViewModelGenerator = () =>
                        {
                            // The view is created first so that its GarvanexGeoMapDataFactory can
                            // be handed to the view model. The view is stored for the
                            // ViewGenerator above, which must return this exact instance.
                            geoMapMarkingDetailView = new GeoMapMarkingDetailView();
                            // The factory handed to the view model is CscGeoMapDataFactory, read
                            // from the view created on the line above. That view is kept in the
                            // captured local for ViewGenerator to return.
                            return new GeoMapMarkingDetailViewModel(geoMapMarkingDetailView.CscGeoMapDataFactory);
                        }
                    }
                },
                {
                    PageViewType.ExternalServiceEventsAndActions, new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_ExternalServiceEventsAndActions,
                        Image = ImageHelper.GetImage16(ImageType.EventActionSettingsSmall),
                        ViewGenerator = vm => new ViewWrapper
                        {
                            View = new ExternalServiceEventsAndActionsPageView
                            {
                                ViewModel = vm
                            },
                            Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_ExternalServiceEventsAndActions
                        },
                        ViewModelGenerator = () => new ExternalServiceEventsAndActionsPageViewModel()
                    }
                },
                {
                    PageViewType.RelatedResources, new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_RelatedResources,
                        Image = ImageHelper.GetImage16(ImageType.ResourcesSmall),
                        ViewGenerator = vm => new ViewWrapper
                        {
                            View = new RelatedResourcesPageView
                            {
                                ViewModel = vm
                            },
                            Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_RelatedResources
                        },
                        ViewModelGenerator = () => new RelatedResourcesPageViewModel()
                    }
                },
                {
                    PageViewType.FolderResources,
                    new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Resources,
                        Image = ImageHelper.GetImage16(ImageType.ResourcesSmall),
                        ViewGenerator = vm => new FolderResourcesPageView
                        {
                            ViewModel = vm
                        },
                        ViewModelGenerator = () => new FolderResourcesPageViewModel()
                    }
                },
                {
                    PageViewType.ChannelReplicationConfiguration,
                    new ViewInfo
                    {
                        TextGenerator = (v, s) =>
                        {
                            // Inside this lambda, Text is not the ViewInfo's Text. An object
                            // initializer binds member names only at its own top level, so here
                            // the name resolves to the Text property of the enclosing
                            // CsObjectView. Calling this TextGenerator therefore sets the text of
                            // this control.
                            Text = s;

                            // v is the object passed to the generator. When it is the ViewWrapper
                            // built by this entry's ViewGenerator, the as-cast succeeds.
                            var wrapper = v as ViewWrapper;
                            // For any other object the cast yields null and no caption changes.
                            // For example, calling it with the ViewWrapper from ViewGenerator and
                            // s = "Copy" sets both this view's Text and that wrapper's Caption to
                            // "Copy".
                            if (wrapper != null)
                                wrapper.Caption = s;
                        },
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Replication_configuraton,
                        Image = ImageHelper.GetImage16(ImageType.ReplicationConfigurationSmall),
                        ViewGenerator = vm => new ViewWrapper
                        {
                            View = new ReplicationConfigurationView
                            {
                                ViewModel = vm
                            },
                            Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_Replication_configuraton
                        },
                        ViewModelGenerator = () => new ReplicationConfigurationViewModel()
                    }
                },
                {
                    PageViewType.FileBasedReplicationConfiguration,
                    new ViewInfo
                    {
                        TextGenerator = (v, s) =>
                        {
                            // As in the channel replication entry, Text here resolves to the
                            // enclosing CsObjectView's Text property, not to the ViewInfo being
                            // initialised, so s becomes this control's text.
                            Text = s;

                            // Accepts whatever object the caller passes. The cast only succeeds
                            // for a ViewWrapper, such as the one this entry's ViewGenerator
                            // returns.
                            var wrapper = v as ViewWrapper;
                            // A non-wrapper argument leaves every caption unchanged. A wrapper
                            // gets the same string s that was just written to this view's Text.
                            if (wrapper != null)
                                wrapper.Caption = s;
                        },
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Replication_configuraton,
                        Image = ImageHelper.GetImage16(ImageType.ReplicationConfigurationSmall),
                        ViewGenerator = vm => new ViewWrapper
                        {
                            View = new FileBasedReplicationConfigurationView
                            {
                                ViewModel = vm
                            },
                            Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_Replication_configuraton
                        },
                        ViewModelGenerator = () => new FileBasedReplicationConfigurationViewModel()
                    }
                },
                {
                    PageViewType.VideoConfiguration, new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Video_configuration,
                        Image = ImageHelper.GetImage16(ImageType.ChannelReferenceSmall),
                        ViewGenerator = vm => new VideoConfigurationView
                        {
                            ViewModel = vm
                        },
                        ViewModelGenerator = () => new VideoConfigurationMapViewModel
                        {
                            Title = Resources.GarvanexObjectView_GetDefaultViewInfo_Video_configuration
                        }
                    }
                },
                {
                    PageViewType.ChannelWebPageConfiguration,
                    new ViewInfo
                    {
                        TextGenerator = (v, s) =>
                        {
                            // Same resolution rule as the replication entries: this assigns the
                            // enclosing view's Text, because names inside a lambda in an object
                            // initializer refer to the surrounding class.
                            Text = s;
                            // Only a ViewWrapper carries a Caption to update; this entry's
                            // ViewGenerator produces one around WebPageDetailView.
                            var wrapper = v as ViewWrapper;
                            // Skipped when the cast gives null, so an unwrapped view keeps its
                            // current caption while this view's Text still changes.
                            if (wrapper != null)
                                wrapper.Caption = s;
                        },
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_WebPage_configuraton,
                        Image = ImageHelper.GetImage16(ImageType.WebPageSmall),
                        ViewGenerator = vm => new ViewWrapper
                        {
                            View = new WebPageDetailView
                            {
                                ViewModel = vm
                            },
                            Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_WebPage_configuraton
                        },
                        ViewModelGenerator = () => new WebPageDetailViewModel()
                    }
                },
                {
                    PageViewType.ChannelVncPageConfiguration, new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_CrossLink_configuraton,
                        Image = ImageHelper.GetImage16(ImageType.VncSmall),
                        ViewGenerator = vm => new ViewWrapper
                        {
                            View = new VncDetailView
                            {
                                ViewModel = vm
                            },
                            Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_CrossLink_configuraton
                        },
                        ViewModelGenerator = () => new VncDetailViewModel()
                    }
                },
                {
                    PageViewType.DeviceUriBased, new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_UriPage,
                        Image = ImageHelper.GetImage16(ImageType.NetworkSmall),
                        ViewGenerator = vm => new ViewWrapper
                        {
                            View = new UriPageDetailView
                            {
                                ViewModel = vm
                            },
                            Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_UriPage
                        },
                        ViewModelGenerator = () => new UriPageDetailViewModel()
                    }
                },
                {
                    PageViewType.DeviceOnvif, new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_DeviceOnvif_configuraton,
                        Image = ImageHelper.GetImage16(ImageType.OnvifSmall),
                        ViewGenerator = vm => new ViewWrapper
                        {
                            View = new OnvifPageView
                            {
                                ViewModel = vm
                            },
                            Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_DeviceOnvif_configuraton
                        },
                        ViewModelGenerator = () => new OnvifPageViewModel()
                    }
                },
                {
                    PageViewType.DeviceMobotixVaxAlprOnvifPlugin, new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_MobotixVaxAlprOnvifPlugin_configuraton,
                        Image = ImageHelper.GetImage16(ImageType.OnvifSmall),
                        ViewGenerator = vm => new ViewWrapper
                        {
                            View = new MobotixVaxAlprOnvifPluginPageView
                            {
                                ViewModel = vm
                            },
                            Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_MobotixVaxAlprOnvifPlugin_configuraton
                        },
                        ViewModelGenerator = () => new MobotixVaxAlprOnvifPluginPageViewModel()
                    }
                },
                {
                    PageViewType.DevicePanasonicAiRelayMapping, new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_PanasonicAiRelayMapping,
                        Image = ImageHelper.GetImage16(ImageType.ChannelReferenceSmall),
                        ViewGenerator = vm => new ViewWrapper
                        {
                            View = new PanasonicAiRelayMappingPageView
                            {
                                ViewModel = vm
                            },
                            Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_PanasonicAiRelayMapping
                        },
                        ViewModelGenerator = () => new PanasonicAiRelayMappingPageViewModel()
                    }
                },
                {
                    PageViewType.ChannelVideFileConfiguration, new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_VideoFile_configuraton,
                        Image = ImageHelper.GetImage16(ImageType.ChannelReferenceSmall),
                        ViewGenerator = vm => new ViewWrapper
                        {
                            View = new VideoFileDetailView
                            {
                                ViewModel = vm
                            },
                            Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_VideoFile_configuraton
                        },
                        ViewModelGenerator = () => new VideoFileDetailViewModel()
                    }
                },
                {
                    PageViewType.ChannelRtspConfiguration, new ViewInfo()
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Rtsp_configuraton,
                        Image = ImageHelper.GetImage16(ImageType.RtspSmall),
                        ViewGenerator = vm => new ViewWrapper
                        {
                            View = new RtspDetailView
                            {
                                ViewModel = vm
                            },
                            Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_Rtsp_configuraton
                        },
                        ViewModelGenerator = () => new RtspDetailViewModel()
                    }
                },
                {
                    PageViewType.ChannelEdgeConfiguration, new ViewInfo()
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Edge_configuraton,
                        Image = ImageHelper.GetImage16(ImageType.RtspSmall),
                        ViewGenerator = vm => new ViewWrapper
                        {
                            View = new EdgeDetailView
                            {
                                ViewModel = vm
                            },
                            Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_Edge_configuraton
                        },
                        ViewModelGenerator = () => new EdgeDetailViewModel()
                    }
                },
                {
                    PageViewType.ChannelEventsConfiguration, new ViewInfo()
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Events_configuraton,
                        Image = ImageHelper.GetImage16(ImageType.EventActionSettingsSmall),
                        ViewGenerator = vm => new ViewWrapper
                        {
                            View = new EventsDetailView
                            {
                                ViewModel = vm
                            },
                            Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_Events_configuraton
                        },
                        ViewModelGenerator = () => new EventsDetailViewModel()
                    }
                },
                {
                    PageViewType.ChannelVcaConfiguration,
                    new ViewInfo
                    {
                        Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Vca_configuraton,
                        Image = ImageHelper.GetImage16(ImageType.VCASmall),
                        ViewGenerator = vm => new ViewWrapper
                        {
                            View = new VideoAnalyticsDetailView
                            {
                                ViewModel = vm
                            },
                            Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_Vca_configuraton
                        },
                        ViewModelGenerator = () => new VideoAnalyticsDetailViewModel(),
                        BannerViewGenerator = () => new ViewWrapper
                        {
                            View = new TableViewBannerView
                            {
                                ViewModel = new TableViewBannerViewModel(
                                    new Common.InformationViewModel(Resources.GarvanexObjectView_GetDefaultViewInfo_Vca_configuraton, Resources.VideoAnalyicsView_TableViewBanner_Infomration_Content.ToUi()),
                                    new Common.LimitiationViewModel(Resources.GarvanexObjectView_GetDefaultViewInfo_Vca_configuraton, Resources.VideoAnalyicsView_TableViewBanner_Limitiation_Content.ToUi()))
                            },
                            Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_Vca_configuraton
                        }
                    }
                }
            };

            // Looks up the requested page. Details has an entry whose value is null, so asking for
            // Details returns null rather than a ViewInfo. A viewType with no entry makes the
            // indexer throw KeyNotFoundException, so a new page type needs its own entry in the
            // map above.
            return dic[viewType];
        }

        /// <summary>
        /// Opens the related-items menu under the button. The actions are fetched from the view
        /// model on every click, so the menu lists the actions current at that moment. The old menu
        /// bindings are then replaced, the menu is built, and it is shown with a skin menu manager.
        /// </summary>
        private void _relatedDropDown_Click(object sender, EventArgs e)
        {
            // Returns before touching ViewModel when the view is not bound, so no cast is
            // attempted without a view model.
            if (!IsBound)
                return;

            // This cast is to ICscObjectViewModel, a different interface from the
            // ICSObjectViewModel used in the binding handler. The bound view model has to pass
            // both casts: one for the button to appear, the other for clicks to work.
            var actions = ((ICscObjectViewModel)ViewModel).GetRelatedItemsActions();

            // A null list shows no menu and leaves the previous bindings registered and assigned.
            if (actions == null)
                return;

            // Removes the bindings from an earlier click before replacing them, so this view keeps
            // at most one menu's bindings registered through this field.
            if (_menuControlBindings != null)
                ControlBindings.Unregister(_menuControlBindings);

            // The new set is created for _relatedDropDown; CreatePopupMenu adds the menu and each
            // item to it.
            _menuControlBindings = new ControlBindings(_relatedDropDown);
            // Registered before the menu exists. An empty action list therefore returns further
            // down with this set still registered and no CloseUp handler attached; the next click
            // unregisters it at the check above.
            ControlBindings.Register(_menuControlBindings);

            // Gives null for an empty list; otherwise each action becomes one bound DXMenuItem, in
            // list order.
            var menu = CreatePopupMenu(actions, _menuControlBindings);

            // An empty action list ends here, so nothing is shown.
            if (menu == null)
                return;

            // menu_CloseUp detaches itself and unregisters _menuControlBindings once the menu
            // closes.
            menu.CloseUp += menu_CloseUp;

            // The menu uses the application's default look and feel, passed to the SkinMenuManager
            // below.
            var look = UserLookAndFeel.Default;
            // The location is relative to _relatedDropDown. x = 0 lines up the menu's left edge
            // with the button, and y = Height + 1 places it one pixel below the button's bottom
            // edge. For a button 24 pixels tall, the menu opens at (0, 25) in the button's
            // coordinates.
            var location = new Point(0, _relatedDropDown.Height + 1);
            ((IDXDropDownControl)menu).Show(new SkinMenuManager(look), _relatedDropDown, location);
        }

        /// <summary>
        /// Builds a DXPopupMenu with one item per action, in list order. The menu and every item
        /// are put under controlBindings, so each item's caption, image and command come from its
        /// UserAction. Returns null for an empty list. actions must not be null, because Any()
        /// throws ArgumentNullException on null; the only caller filters that case out first.
        /// </summary>
        private DXPopupMenu CreatePopupMenu(IList<UserAction> actions, ControlBindings controlBindings)
        {
            // Emptiness check. Returning null here tells the caller to skip showing and skip the
            // CloseUp subscription.
            if (!actions.Any())
                return null;

            var menu = new DXPopupMenu { MenuViewType = MenuViewType.Menu };
            // The menu is registered with the bindings before any item is created, so the menu and
            // its items all belong to the same set that menu_CloseUp later unregisters.
            controlBindings.Register(menu);

            // Items follow the order of actions; duplicate entries in the list produce duplicate
            // menu items.
            foreach (var a in actions)
            {
                // Each item starts empty; its command, caption and image all come from the
                // bindings added next.
                var menuItem = new DXMenuItem();
                // Registers a command binding between the item and action a inside
                // controlBindings, so the item is tied to that action for as long as the set stays
                // registered.
                controlBindings.AddCommandBinding(menuItem, a);
                // Binds the item's Caption to UserAction.Text through a property-changed binding,
                // so a later change of the action's text is meant to reach the item while the set
                // is registered.
                controlBindings.AddNotifyPropertyChangedBinding<DXMenuItem, string, UserAction, string>(
                    menuItem,
                    x => x.Caption,
                    a,
                    x => x.Text);
                // Same pattern for the icon: DXMenuItem.Image is bound to UserAction.Image, with
                // both sides typed as Image.
                controlBindings.AddNotifyPropertyChangedBinding<DXMenuItem, Image, UserAction, Image>(
                    menuItem,
                    x => x.Image,
                    a,
                    x => x.Image);
                // The item joins the menu only after all three of its bindings are in place.
                menu.Items.Add(menuItem);
            }

            // The returned menu always has at least one item, because the empty case returned null
            // above.
            return menu;
        }

        /// <summary>
        /// Runs on every view-model binding. The cast below throws InvalidCastException if the
        /// bound view model does not implement ICSObjectViewModel.
        /// </summary>
        private void GarvanexObjectView_ViewModelBinding(object sender, EventArgs e)
        {
            // The view model must cast to ICSObjectViewModel here and to IGarvanexObjectViewModel
            // in the click handler. The button's visibility then follows ShowRelatedItems.
            var viewModel = (ICSObjectViewModel)ViewModel;

            // The update mode is DataSourceUpdateMode.OnPropertyChanged; in WinForms binding terms
            // this updates on each property change rather than on validation. This binding is made
            // on each ViewModelBinding and is not removed in this class's unbinding handler.
            ControlBindings.AddBinding(_relatedDropDown,
                x => x.Visible,
                viewModel,
                x => x.ShowRelatedItems,
                updateMode: DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Empty body. It is subscribed in the constructor, so ViewModelUnbinding reaches this
        /// class without running anything here.
        /// </summary>
        private void CsObjectView_ViewModelUnbinding(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Cleanup for the menu opened in _relatedDropDown_Click, run once when that menu closes.
        /// </summary>
        private void menu_CloseUp(object sender, EventArgs e)
        {
            // sender is the DXPopupMenu whose CloseUp was subscribed in the click handler; a
            // sender of any other type would make this cast throw InvalidCastException.
            var menu = (DXPopupMenu)sender;
            // Unsubscribes first, so this handler runs once per shown menu and the menu's event no
            // longer points at this view.
            menu.CloseUp -= menu_CloseUp;
            
            // Removes the menu and item bindings. The field keeps its value, so the next click's
            // null check still finds it and calls Unregister before a new set replaces it.
            if (_menuControlBindings != null) 
                ControlBindings.Unregister(_menuControlBindings);
        }

        /// <summary>
        /// Disposes components only on explicit disposal. When disposing is false, only the base
        /// disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is still null if InitializeComponent never ran, and then nothing is
            // disposed here.
            if (disposing && components != null)
                components.Dispose();

            // The base disposal runs in every case, after components has been handled.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the component container, _leftFlow and _relatedDropDown, then adds the flow
        /// panel to LeftCommandPanel and the button to the flow panel. Sizes and text are applied
        /// from the CsObjectView resource set under the keys "_leftFlow", "_relatedDropDown" and
        /// "$this". It also sets the command-panel and drop-down styles, hides the drop-down arrow
        /// and hooks Click. Layout of LeftCommandPanel, _leftFlow and the view is suspended during
        /// setup and resumed at the end, so the controls are laid out once with their final
        /// settings.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(CsObjectView));
            _leftFlow = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            _relatedDropDown = new Garvanex.Controls.Controls.CscDropDownButton();
            LeftCommandPanel.SuspendLayout();
            _leftFlow.SuspendLayout();
            SuspendLayout();
            // 
            // LeftCommandPanel
            // 
            LeftCommandPanel.Controls.Add(_leftFlow);
            // 
            // _leftFlow
            // 
            _leftFlow.Controls.Add(_relatedDropDown);
            _leftFlow.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandPanel;
            resources.ApplyResources(_leftFlow, "_leftFlow");
            _leftFlow.Name = "_leftFlow";
            // 
            // _relatedDropDown
            // 
            resources.ApplyResources(_relatedDropDown, "_relatedDropDown");
            ((Garvanex.Controls.Controls.CscControlProperties)_relatedDropDown.CscControlProperties).ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DropDownButton;
            _relatedDropDown.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CommandBar;
            _relatedDropDown.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            _relatedDropDown.Name = "_relatedDropDown";
            _relatedDropDown.Click += _relatedDropDown_Click;
            // 
            // CsObjectView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "CsObjectView";
            LeftCommandPanel.ResumeLayout(false);
            _leftFlow.ResumeLayout(false);
            _leftFlow.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
