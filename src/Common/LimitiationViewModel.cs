using System;
using System.IO;
using System.Linq.Expressions;
using System.Reflection;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Process = System.Diagnostics.Process;
using System.Diagnostics;

namespace Garvanex.Shell.Views.Common
{
    /// <summary>   A command view model for a view that displays a product limitation. </summary>
    public class LimitiationViewModel : CommandViewModel
    {
        #region .ctor
        /// <summary>   Initializes a new instance of the LimitiationViewModel class. </summary>
        /// <param name="caption">      The caption. </param>
        /// <param name="content">      The content. </param>
        public LimitiationViewModel(string caption, string content)
            : base()
        {
            RegisterProperty<LimitiationViewModel, string>(x => x.Caption);
            RegisterProperty<LimitiationViewModel, string>(x => x.Content);
            // The button's enabled state follows CanExecuteManageLicenseCommand.
            ManageLicenseCommand = new Csc.Infrastructure.Bindings.Commands.HardCommand(ExecuteManageLicenseCommand, CanExecuteManageLicenseCommand);

            Caption = caption;
            Content = content;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Allowed only for VmsServer or Acm products while connected to the local server.
        /// </summary>
        private bool CanExecuteManageLicenseCommand()
        {
            try
            {
                var product = InformationHelper.GetServerProductType();
                return (product == ProductTypes.VmsServer || product == ProductTypes.Acm)
                    && Globals.CurrentSession.DataManager.Do(x => x.IsConnectedToLocalServer());
            }
            catch (Exception)
            {}

            // Reached only when the check throws; any failure counts as not allowed.
            return false;
        }
        private void ExecuteManageLicenseCommand()
        {
            try
            {
                // The wizard is expected next to this assembly. With no directory, the bare
                // relative name is used. Start failures are swallowed, so the click then does
                // nothing.
                Process.Start(new ProcessStartInfo(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? 
                    string.Empty, "VMSWizards.exe"), "/managelicense"));
            }
            catch (Exception)
            {}
        }

        #endregion

        #region Properties
        /// <summary>   Gets the caption. </summary>
        /// <value> The caption. </value>
        public string Caption { get; private set; }
        /// <summary>   Gets the content. </summary>
        /// <value> The content. </value>
        public string Content { get; private set; }

        /// <summary>   The manage license command. </summary>
        public Csc.Infrastructure.Bindings.Commands.ICommand ManageLicenseCommand { get; }

        #endregion
    }
}
