/*
 * Shows how many OAuth2 authentication providers the central database has, and offers a button
 * that opens provider configuration. AuthProvidersView binds the button to the view model's
 * command and the read-only error holder to its Providers count. AuthProvidersViewModel fills that
 * count in Load and refreshes it each time the command runs. Load must run before the command,
 * because the command hands the server copy stored by Load to the selection call.
 */
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    using Csc.Infrastructure.Bindings.Commands;
    using System;

    public partial class AuthProvidersView : Controls.Controls.CscXtraView
    {
        #region Constructor

        /// <summary>
        /// Creates an instance of AuthProvidersView
        /// </summary>
        public AuthProvidersView()
        {
            // The designer-created controls must exist before anything below refers to them.
            InitializeComponent();

            // OnViewModelBinding casts ViewModel to this type, so the two must stay in step.
            ViewModelType = typeof(AuthProvidersViewModel);

            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += OnViewModelUnbinding;
        }
        #endregion

        #region Private Methods

        private void OnViewModelBinding(Object sender, EventArgs e)
        {
            // This cast throws if ViewModel holds any other type.
            var viewmodel = (AuthProvidersViewModel)ViewModel;

            // The button is bound to ConfigureProvidersCommand, so clicks reach
            // ExecuteConfigureAuthProvidersCommand through the HardCommand built in the view model
            // constructor.
            ControlBindings.AddCommandBinding(
                _configureProviders,
                viewmodel,
                x => x.ConfigureProvidersCommand,
                BindingOptions.SingleTimeInstance,
                BindingOptions.OutOfTransaction);

            // The binding is one-way, so the error holder only displays Providers and never writes
            // a value back.
            ControlBindings.AddOneWayBinding(
                _notificationProvidersErrorHolder,
                x => x.EditValue,
                viewmodel,
                x => x.Providers);

            // The error manager takes its data from the same view model that the bindings above
            // use.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });            
        }

        private void OnViewModelUnbinding(Object sender, EventArgs e)
        {
            // Removes what OnViewModelBinding registered, so binding again later starts without
            // the old bindings.
            ControlBindings.Clear();
        }
        #endregion
    }

    /// <summary>
    /// Holds a copy of the server and the provider count the view shows.
    /// </summary>
    public class AuthProvidersViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        #region Fields

        /// <summary>
        /// Set by Load; the configure command reads it, so it stays null until Load has run.
        /// </summary>
        private CentralServer.Server _resource;
        #endregion

        #region Constructor

        /// <summary>
        /// Creates an instance of AuthProvidersViewModel
        /// </summary>
        public AuthProvidersViewModel()
        {
            // The can-execute delegate always returns true, so the button is never disabled by the
            // command.
            ConfigureProvidersCommand = new HardCommand(ExecuteConfigureAuthProvidersCommand, CanExecuteConfigureAuthNotificationsCommand);
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the providers.
        /// </summary>
        /// <value>The providers.</value>
        [NotifyPropertyChanged(false)]
        public Int32 Providers { get; private set; }

        /// <summary>
        /// Gets a command for configuring authentication providers.
        /// </summary>
        public ICommand ConfigureProvidersCommand { get; }

        #endregion

        #region ICSObjectPageViewModel Implementation

        /// <summary>
        /// Loads the specified resource.
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <param name="response">The response.</param>
        public void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response)
        {
            // Keeps the result of Clone() rather than the passed-in object.
            _resource = (CentralServer.Server)resource.Clone();
            // Counts the cached OAuth2AuthProvider entries for the central database; it does not
            // count entries tied to the loaded server.
            Providers = Globals.CurrentSession.DataReader.GetCache<CentralServer.OAuth2AuthProvider>(CentralServer.DatabaseType.Central).Count;
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Saves the specified resource
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <param name="request">The request.</param>
        public void Save(CentralServer.ICSObject resource, UpdateRequest request)
        {
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Gets a value indicating whether the configure authentication providers command can execute.
        /// </summary>
        private Boolean CanExecuteConfigureAuthNotificationsCommand()
        {
            return true;
        }

        /// <summary>
        /// Executes the configure authentication providers command.
        /// </summary>
        private void ExecuteConfigureAuthProvidersCommand()
        {
            Int32 selectedIndex = 0;

            // Starts the selection at index 0 and passes the stored server in a new
            // ResourceContext.
            Common.Utils.SelectAuthProvider(ref selectedIndex, new Csc.Data.ResourceContext() { Server = _resource }, true);
            // Reads the count again after the call, so Providers reflects any change made while
            // configuring.
            Providers = Globals.CurrentSession.DataReader.GetCache<CentralServer.OAuth2AuthProvider>(CentralServer.DatabaseType.Central).Count;

            Update();
        }
        #endregion
    }

}
