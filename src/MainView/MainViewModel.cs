using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using CentralServer;
using Csc.Data.CyberSecurity;
using Csc.Views;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Common.Folders;
using Garvanex.Shell.Views.MainView.AutomatedBackupConfiguration;
using Garvanex.Shell.Views.MainView.CloudConnector;
using Garvanex.Shell.Views.MainView.CyberSecurity;
using Garvanex.Shell.Views.MainView.Settings;
using Garvanex.Shell.Views.MainView.SystemUpgrade;
using Garvanex.Shell.Views.TableViews;
using Properties = Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.MainView
{
    /// <summary>
    /// State of the console's main view: the pages of <see cref="ViewType"/> that the current
    /// session may open, grouped by <see cref="CategoryType"/>, the page shown now, the way back
    /// and forward, and the folder filter shared by the table views.
    /// </summary>
    public class MainViewModel : CommandViewModel
    {
        /// <summary>
        /// How many days before a subscription ends the warning shows.
        /// </summary>
        private const int SubscriptionWarningDays = 30;

        private readonly NavigationHistory<MainViewNavigationInfo> _backHistory = new NavigationHistory<MainViewNavigationInfo>();
        private readonly NavigationHistory<MainViewNavigationInfo> _forwardHistory = new NavigationHistory<MainViewNavigationInfo>();
        private readonly Dictionary<ViewType, object> _pageViewModels = new Dictionary<ViewType, object>();
        private MainViewNavigationInfo _current;
        private bool _isFolderFilterOn;
        private FolderFilterViewModel _folderFilter;

        public MainViewModel()
        {
            Categories = CreateCategories();
            BackCommand = new HardCommand(GoBack, () => _backHistory.CanGo);
            ForwardCommand = new HardCommand(GoForward, () => _forwardHistory.CanGo);
            _current = new MainViewNavigationInfo(ViewType.Banner, null);
            AboutCommand = new HardCommand(Utils.ShowAboutDialog);
            SettingsCommand = new HardCommand(() => ShowMultiPageDialog(new SettingsViewModel(), new SettingsDialogViewModel(), new SettingsView()));
            SystemUpgradeCommand = new HardCommand(() => ShowMultiPageDialog(new SystemUpgradeViewModel(), new SystemUpgradeDialogViewModel(), new SystemUpgradeView()));
            AutomatedBackupConfigurationCommand = new HardCommand(() => ShowMultiPageDialog(new AutomatedBackupConfigurationViewModel(), new AutomatedBackupConfigurationDialogViewModel(), new AutomatedBackupConfigurationView()));
            CloudConnectorCommand = new HardCommand(() => ShowMultiPageDialog(new CloudConnectorViewModel(), new CloudConnectorDialogViewModel(), new CloudConnectorView()));
            CyberSecurityCommand = new HardCommand(ShowCyberSecuritySetup);
            SetupWizardCommand = new HardCommand(() => ConsoleApplication.StartQuickSetupWizard());
            EditProfileCommand = new HardCommand(() => Utils.EditCSObject(Globals.CurrentSession.DataReader.GetCachedItem<User>(Globals.CurrentSession.UserId)));
            ChangePasswordCommand = new HardCommand(ChangePassword);
            SwitchServerCommand = new HardCommand(() => Globals.ConsoleApplication.SwitchServer());
            LogoffCommand = new HardCommand(Globals.CloseCurrentSession);

            Globals.Events.ViewChanged += Events_ViewChanged;
            Globals.Events.ViewChangRequested += Events_ViewChangRequested;
            Globals.Events.RefreshRequested += Events_RefreshRequested;
        }

        /// <summary>
        /// Raised after another page became the current one; ViewModel is the page's view model
        /// when one was attached before, else null (the view then attaches it).
        /// </summary>
        public event EventHandler<ViewChangedEventArgs<ViewType>> ActiveViewChanged;

        /// <summary>
        /// The categories that offer at least one page, in the order of <see cref="CategoryType"/>.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public IReadOnlyList<CategoryItem> Categories { get; }

        [NotifyPropertyChanged(false)]
        public MainViewNavigationInfo Current => _current;

        [NotifyPropertyChanged(false)]
        public ViewType CurrentViewType => _current.ViewType;

        /// <summary>
        /// The view model of the page shown now, once its view attached it.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public object CurrentPageViewModel => _pageViewModels.TryGetValue(_current.ViewType, out var viewModel) ? viewModel : null;

        public ICommand BackCommand { get; }

        public ICommand ForwardCommand { get; }

        public ICommand AboutCommand { get; }

        public ICommand SettingsCommand { get; }

        public ICommand SystemUpgradeCommand { get; }

        public ICommand AutomatedBackupConfigurationCommand { get; }

        public ICommand CloudConnectorCommand { get; }

        public ICommand CyberSecurityCommand { get; }

        public ICommand SetupWizardCommand { get; }

        public ICommand EditProfileCommand { get; }

        public ICommand ChangePasswordCommand { get; }

        public ICommand SwitchServerCommand { get; }

        public ICommand LogoffCommand { get; }

        /// <summary>
        /// Whether the current page's rows are filtered by the folders chosen in
        /// <see cref="FolderFilter"/>. Bound to the folder toggle of the table views.
        /// </summary>
        public bool IsFolderFilterOn
        {
            get => _isFolderFilterOn;
            set
            {
                if (_isFolderFilterOn == value)
                {
                    return;
                }

                _isFolderFilterOn = value;
                if (value && _folderFilter == null)
                {
                    _folderFilter = new FolderFilterViewModel();
                    _folderFilter.FolderItemsTable.Initialize();
                    _folderFilter.FolderItemsTable.SelectedItemsChanged += FolderItemsTable_SelectedItemsChanged;
                }

                ApplyFolderFilter(CurrentPageViewModel);
                OnPropertyChanged();
                OnPropertyChanged(nameof(FolderFilter));
                Update();
            }
        }

        /// <summary>
        /// The folder toggle shows only where folders are licensed and the current page can be
        /// filtered by folder.
        /// </summary>
        public bool IsFolderToggleVisible => Globals.CurrentSession != null && Globals.CurrentSession.IsFoldersAllowed && CurrentPageViewModel is IFolderFilter;

        /// <summary>
        /// The folder tree shown beside the page while <see cref="IsFolderFilterOn"/>; null while
        /// the filter is off.
        /// </summary>
        public FolderFilterViewModel FolderFilter => _isFolderFilterOn ? _folderFilter : null;

        /// <summary>
        /// The first element of every page's path.
        /// </summary>
        public string OrganizationTitle => string.Format(Properties.Resources.MainViewModel_GetRootPath_OrganizationTitle_Format, Globals.CurrentSession?.Server?.Title);

        public string UserDisplayName
        {
            get
            {
                var user = Globals.CurrentSession?.Connection?.User;
                return string.IsNullOrEmpty(user) ? Properties.Resources.MainViewModel_UserDisplayName_Unknown : user;
            }
        }

        /// <summary>
        /// A warning while a subscription licence ends within <see cref="SubscriptionWarningDays"/>
        /// days; null otherwise.
        /// </summary>
        public string SubscriptionExpirationWarning
        {
            get
            {
                var license = Globals.License;
                if (license == null || !license.IsSubscriptionEnabled || license.ExpirationDate == null)
                {
                    return null;
                }

                var expiration = license.ExpirationDate.Value;
                if (expiration - DateTime.Now > TimeSpan.FromDays(SubscriptionWarningDays))
                {
                    return null;
                }

                return string.Format(Properties.Resources.MainViewModel_Subscription_expiration_warning, expiration.ToShortDateString());
            }
        }

        public string CloudConnectorCaption => Properties.Resources.MainViewModel_MainViewModel_Cloud_connector;

        public string CyberSecurityCaption => Properties.Resources.MainViewModel_MainViewModel_Cyber_security_Caption;

        /// <summary>
        /// The path of a page opened from the main view: organization title, category, page.
        /// </summary>
        public IList<string> GetRootPath()
        {
            return new List<string> { OrganizationTitle };
        }

        /// <summary>
        /// Whether the current session may open the page: it must be offered in one of the
        /// categories.
        /// </summary>
        public bool IsAvailable(ViewType viewType)
        {
            return Categories.Any(c => c.Pages.Any(p => p.ViewType == viewType));
        }

        /// <summary>
        /// Makes the page current, keeping the page shown so far for <see cref="BackCommand"/>.
        /// Without a context the page opens on the root path. Pages the session may not open are
        /// ignored.
        /// </summary>
        public void ShowView(ViewType viewType, TableViewContext context = null)
        {
            if (viewType != ViewType.Banner && !IsAvailable(viewType))
            {
                return;
            }

            var info = new MainViewNavigationInfo(viewType, context ?? new TableViewContext(GetPagePath(viewType)));
            _backHistory.Save(_current);
            _forwardHistory.Clear();
            Activate(info);
        }

        public void GoBack()
        {
            if (!_backHistory.CanGo)
            {
                return;
            }

            _forwardHistory.Save(_current);
            Activate(_backHistory.Go());
        }

        public void GoForward()
        {
            if (!_forwardHistory.CanGo)
            {
                return;
            }

            _backHistory.Save(_current);
            Activate(_forwardHistory.Go());
        }

        /// <summary>
        /// Called by the view once it shows the page's view: keeps the page's view model, hands it
        /// the navigation context and refreshes it.
        /// </summary>
        public void AttachPageViewModel(ViewType viewType, object viewModel)
        {
            if (viewModel == null)
            {
                return;
            }

            _pageViewModels[viewType] = viewModel;
            if (viewType == _current.ViewType)
            {
                OpenPage(viewModel);
            }
        }

        /// <summary>
        /// The text of a category: its display name with the number of pages it offers.
        /// </summary>
        public static string GetCategoryText(CategoryType categoryType, int pageCount)
        {
            return string.Format(Properties.Resources.MainViewModel_UpdateCategory_Text_Format, Csc.Data.Localization.Utils.GetDisplayName(categoryType), pageCount);
        }

        /// <summary>
        /// The text of a page: its display name, followed by the counts of critical and warning
        /// rows when its view model reports them.
        /// </summary>
        public string GetPageText(ViewType viewType)
        {
            var name = Csc.Data.Localization.Utils.GetDisplayName(viewType);
            var notification = (_pageViewModels.TryGetValue(viewType, out var viewModel) ? viewModel as ITableViewModel : null)?.Notification;
            var counts = string.Join(" / ", new[] { notification?.CriticalText, notification?.WarningText }.Where(x => !string.IsNullOrEmpty(x)));
            return counts.Length == 0 ? name : $"{name} ({counts})";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Globals.Events.ViewChanged -= Events_ViewChanged;
                Globals.Events.ViewChangRequested -= Events_ViewChangRequested;
                Globals.Events.RefreshRequested -= Events_RefreshRequested;
                if (_folderFilter != null)
                {
                    _folderFilter.FolderItemsTable.SelectedItemsChanged -= FolderItemsTable_SelectedItemsChanged;
                }

                foreach (var viewModel in _pageViewModels.Values.OfType<IDisposable>())
                {
                    viewModel.Dispose();
                }

                _pageViewModels.Clear();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Loads the pages and shows them in their dialog.
        /// </summary>
        private static void ShowMultiPageDialog(MultiPageViewModel viewModel, MultiPageDialogViewModel dialogViewModel, Garvanex.Controls.Controls.CscXtraView view)
        {
            viewModel.Load();
            dialogViewModel.MultiPageViewModel = viewModel;
            view.ViewModel = dialogViewModel;
            DialogUtils.ShowDialogView(view);
        }

        /// <summary>
        /// Shows the rules of the current cyber security settings; what is chosen there is saved in the server's
        /// policies and becomes the current settings.
        /// </summary>
        private static void ShowCyberSecuritySetup()
        {
            var viewModel = new CyberSecuritySetupViewModel();
            viewModel.TreeViewModel.CyberSecurityLevel = Globals.CurrentCyberSecuritySettings.Level;
            viewModel.TreeViewModel.Selected = Globals.CurrentCyberSecuritySettings.Items.ToArray();
            if (!DialogUtils.ShowDialogView(new CyberSecuritySetupView { ViewModel = viewModel }).Coerce())
            {
                return;
            }

            var settings = new CyberSecuritySettings { Level = viewModel.TreeViewModel.CyberSecurityLevel, Items = new HashSet<CyberSecurityId>(viewModel.TreeViewModel.Selected) };
            var policies = Globals.CurrentSession.DataReader.GetCache<Policies>(default(DatabaseType)).Values.FirstOrDefault()?.CloneEx();
            if (policies != null)
            {
                policies.SetCyberSecuritySettings(settings);
                var request = new UpdateRequest();
                request.UpdateRequestObjects.Add(policies.ToUpdateRequestObject());
                Utils.UpdateObjects(request);
            }

            Globals.CurrentCyberSecuritySettings = settings;
        }

        /// <summary>
        /// The session goes on under the password the user changed.
        /// </summary>
        private static async void ChangePassword()
        {
            var connection = Globals.CurrentSession.Connection;
            string password;
            try
            {
                password = await ConsoleApplication.ChangePasswordAsync(connection);
            }
            catch (Exception exception)
            {
                DialogUtils.ShowError(exception.Message);
                return;
            }
            if (password != null)
            {
                connection.Password = password;
                connection.UpdatePassword();
            }
        }

        private static IReadOnlyList<CategoryItem> CreateCategories()
        {
            var pages = Enum.GetValues(typeof(ViewType)).Cast<ViewType>()
                            .Select(x => new { ViewType = x, Field = typeof(ViewType).GetField(x.ToString()) })
                            .Where(x => x.Field.GetCustomAttribute<ViewCategoryAttribute>() != null && IsOffered(x.Field))
                            .ToList();

            var result = new List<CategoryItem>();
            foreach (CategoryType categoryType in Enum.GetValues(typeof(CategoryType)))
            {
                if (!IsAllowed(typeof(CategoryType).GetField(categoryType.ToString())))
                {
                    continue;
                }

                var categoryPages = pages.Where(x => x.Field.GetCustomAttribute<ViewCategoryAttribute>().CategoryType == categoryType)
                                         .Select(x => new PageItem(x.ViewType, x.Field.GetCustomAttribute<ViewAttribute>().ViewType))
                                         .ToList();
                if (categoryPages.Count > 0)
                {
                    result.Add(new CategoryItem(categoryType, categoryPages));
                }
            }

            return result;
        }

        /// <summary>
        /// A page is offered when its View attribute leaves it visible and enabled and the session
        /// meets every permission and feature it requires.
        /// </summary>
        private static bool IsOffered(FieldInfo field)
        {
            var view = field.GetCustomAttribute<ViewAttribute>();
            return view != null && view.IsVisible && view.IsEnabled && IsAllowed(field);
        }

        private static bool IsAllowed(FieldInfo field)
        {
            return field.GetCustomAttributes<RestrictionAttribute>().All(x => x.Restriction == null || x.Restriction.CheckAccess());
        }

        private IList<string> GetPagePath(ViewType viewType)
        {
            var path = GetRootPath();
            var category = Categories.FirstOrDefault(c => c.Pages.Any(p => p.ViewType == viewType));
            if (category != null)
            {
                path.Add(Csc.Data.Localization.Utils.GetDisplayName(category.CategoryType));
                path.Add(Csc.Data.Localization.Utils.GetDisplayName(viewType));
            }

            return path;
        }

        private void Activate(MainViewNavigationInfo info)
        {
            _current = info;
            var viewModel = CurrentPageViewModel;
            if (viewModel != null)
            {
                OpenPage(viewModel);
            }

            ActiveViewChanged?.Invoke(this, new ViewChangedEventArgs<ViewType> { ViewType = info.ViewType, ViewModel = viewModel });
            Update();
        }

        private void OpenPage(object viewModel)
        {
            if (viewModel is ITableViewModel tableViewModel)
            {
                tableViewModel.Context = _current.Context;
                ApplyFolderFilter(tableViewModel);
                tableViewModel.RefreshAsync();
            }

            Update();
        }

        private void ApplyFolderFilter(object viewModel)
        {
            if (viewModel is IFolderFilter folderFilter)
            {
                folderFilter.SetFolders(_isFolderFilterOn ? _folderFilter?.FolderItemsTable.GetSelectedFolders() : null, false);
            }
        }

        private void FolderItemsTable_SelectedItemsChanged(object sender, EventArgs e)
        {
            if (_isFolderFilterOn && CurrentPageViewModel is IFolderFilter folderFilter)
            {
                folderFilter.SetFolders(_folderFilter.FolderItemsTable.GetSelectedFolders(), true);
            }
        }

        private void Events_ViewChanged(object sender, global::Garvanex.Shell.Events.ViewChangedEventArgs e)
        {
            ShowView(e.ViewType, e.Context);
        }

        /// <summary>
        /// A table asks before it opens another page; the main view lets it.
        /// </summary>
        private void Events_ViewChangRequested(object sender, global::Garvanex.Shell.Events.ViewChangeRequestedEventArgs e)
        {
            e.IsViewChangeAllowed = true;
        }

        private void Events_RefreshRequested(object sender, global::Garvanex.Shell.Events.RefreshRequestedEventArgs e)
        {
            if (CurrentPageViewModel is ITableViewModel tableViewModel)
            {
                if (e.Reset)
                {
                    tableViewModel.Reset();
                }

                tableViewModel.RefreshAsync();
            }
        }

        /// <summary>
        /// A category of the main view with the pages it offers.
        /// </summary>
        public class CategoryItem
        {
            public CategoryItem(CategoryType categoryType, IReadOnlyList<PageItem> pages)
            {
                CategoryType = categoryType;
                Pages = pages;
            }

            public CategoryType CategoryType { get; }

            public IReadOnlyList<PageItem> Pages { get; }

            public string Text => GetCategoryText(CategoryType, Pages.Count);
        }

        /// <summary>
        /// A page of the main view and the type of the view that shows it.
        /// </summary>
        public class PageItem
        {
            public PageItem(ViewType viewType, Type viewClass)
            {
                ViewType = viewType;
                ViewClass = viewClass;
            }

            public ViewType ViewType { get; }

            public Type ViewClass { get; }
        }
    }
}
