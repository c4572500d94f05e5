/*
 * Runs an ordered list of steps that subclasses supply through WizardViewModelSteps, which must be
 * filled before Start is called. _stepIndex points at the next step; running or skipping it moves
 * the index forward only when the step's Run or Cancel returns true. Each advance refreshes the
 * header and the command texts. When the index equals the step count the wizard is finished, and
 * the next-step command restarts it. Exit and client launch close the dialog and record in the
 * result whether the client was started.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using Csc.Data;
using Csc.Data.Local;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using CentralServer;
using System.IO;

namespace Garvanex.Shell.Views.Wizards.InitialSetup
{
    public class WizardViewModel : DialogViewModel
    {
        /// <summary>
        /// Ranges from 0 to WizardViewModelSteps.Count, where Count means every step is done.
        /// </summary>
        private int _stepIndex;
        protected List<WizardStepViewModel> WizardViewModelSteps;

        protected WizardViewModel()
        {
            Result = new WizardViewModelResult();
            ExecuteNextStepCommand = new HardCommand(ExecuteExecuteNextStepCommand, CanExecuteExecuteNextStepCommand);
            LaunchClientCommand = new HardCommand(ExecuteLaunchClientCommand, CanExecuteLaunchClientCommand);
            SkipNextStepCommand = new HardCommand(ExecuteSkipNextStepCommand, CanExecuteSkipNextStepCommand);
            ExitCommand = new HardCommand(ExecuteExitCommand, CanExecuteExitCommand);

            RegisterProperty<WizardViewModel, string>(x => x.Caption);
            RegisterProperty<WizardViewModel, string>(x => x.Description);
            RegisterProperty<WizardViewModel, string>(x => x.Header);
            RegisterProperty<WizardViewModel, string>(x => x.StepsDescription);
            RegisterProperty<WizardViewModel, string>(x => x.CurrentStepActionDescription);
            RegisterProperty<WizardViewModel, string>(x => x.CurrentStepCommandText);
            RegisterProperty<WizardViewModel, string>(x => x.ExitCommandText);
        }

        private WizardViewModelResult WizardViewModelResult
        {
            get { return (WizardViewModelResult)Result; }
        }

        public IEnumerable<WizardStepViewModel> Steps
        {
            get { return WizardViewModelSteps; }
        }

        public string Header { get; private set; }
        public string Description { get; protected set; }
        public string StepsDescription { get; protected set; }
        public string CurrentStepActionDescription { get; private set; }
        public string CurrentStepCommandText { get; private set; }
        public ICommand SkipNextStepCommand { get; private set; }
        public ICommand ExecuteNextStepCommand { get; private set; }
        public ICommand LaunchClientCommand { get; private set; }
        public ICommand ExitCommand { get; private set; }
        public string ExitCommandText { get; private set; }

        public void Start()
        {
            _stepIndex = 0;

            Header = Resources.WizardViewModel_Start_Header;
            ExitCommandText = Resources.WizardViewModel_Start_ExitText;

            // Resets every step, last to first, before the index returns to 0.
            foreach (var step in WizardViewModelSteps.AsEnumerable().Reverse())
                step.Reset();

            SetIndex(0);

            UpdateState();
        }

        /// <summary>
        /// An index equal to Count switches all texts to the finished wording; otherwise the
        /// command text is formatted from the step's caption. Example: with 3 steps, SetIndex(3)
        /// shows the finished texts and SetIndex(1) shows the second step's caption.
        /// </summary>
        private void SetIndex(int index)
        {
            if (index == WizardViewModelSteps.Count)
            {
                ExitCommandText = Resources.WizardViewModel_SetIndex_ExitText;
                CurrentStepCommandText = Resources.WizardViewModel_SetIndex_CurrentStepText;
                CurrentStepActionDescription = Resources.WizardViewModel_SetIndex_CurrentStepDescription;
                return;
            }

            var step = WizardViewModelSteps[index];
            CurrentStepCommandText = string.Format(Resources.WizardViewModel_SetIndex_CurrentStepText_Format, step.Caption);
            CurrentStepActionDescription = step.ActionDescription;
        }

        /// <summary>
        /// Skipping is allowed only while a step remains, so the command is disabled at Count and
        /// the indexer below stays in range.
        /// </summary>
        private bool CanExecuteSkipNextStepCommand()
        {
            return _stepIndex < WizardViewModelSteps.Count;
        }

        private void ExecuteSkipNextStepCommand()
        {
            // A step whose Cancel returns false keeps the wizard on that step.
            if (WizardViewModelSteps[_stepIndex].Cancel())
                AdvanceStep();
        }

        private void ExecuteExecuteNextStepCommand()
        {
            // Once every step is done, the same command restarts the whole wizard.
            if (_stepIndex == WizardViewModelSteps.Count)
            {
                Start();
                return;
            }

            if (WizardViewModelSteps[_stepIndex].Run())
                AdvanceStep();
        }

        private void AdvanceStep()
        {
            // The header uses the completed step's 1-based number before the index moves. With 3
            // steps, finishing step index 0 formats 1 and 3, and the index becomes 1.
            Header = string.Format(Resources.WizardViewModel_AdvanceStep_Header_Format, _stepIndex + 1, WizardViewModelSteps.Count);
            SetIndex(++_stepIndex);
            UpdateState();
        }

        private bool CanExecuteExecuteNextStepCommand()
        {
            return true;
        }

        private void ExecuteExitCommand()
        {
            WizardViewModelResult.IsClientStarted = false;
            Close(false);
        }

        private bool CanExecuteExitCommand()
        {
            return true;
        }

        /// <summary>
        /// Looks for the client executable next to the running assembly. If starting it throws, the
        /// exception is swallowed and the dialog stays open with IsClientStarted unchanged.
        /// </summary>
        private void ExecuteLaunchClientCommand()
        {
            try
            {
                var assemblyLocation = Assembly.GetExecutingAssembly().Location;
                var directory = Path.GetDirectoryName(assemblyLocation) ?? string.Empty;
                var clientLocation = Path.Combine(directory, "VMSMonitor.exe");
                var startInfo = new ProcessStartInfo(clientLocation);
                Process.Start(startInfo);
                WizardViewModelResult.IsClientStarted = true;
                Close(false);
            }
            catch (Exception)
            {
            }
        }

        private bool CanExecuteLaunchClientCommand()
        {
            return true;
        }

        /// <summary>
        /// Adds only rows whose Id is zero or less to the request and skips the Resource collection
        /// entirely. A new row that is an IResource with FolderId 0 first gets the session's
        /// default folder.
        /// </summary>
        protected void UpdateUpdateRequest(CsObjectDataSet dataSet, UpdateRequest request)
        {
            foreach (var pair in dataSet.Collections)
            {
                if (pair.Key == typeof(Resource))
                    continue;

                foreach (ICsObjectRow row in pair.Value)
                {
                    if (row.CsObject.Id <= 0)
                    {
                        var resource = row.CsObject as IResource;
                        if (resource != null &&
                            resource.FolderId == 0)
                        {
                            resource.FolderId = Globals.CurrentSession.SafeDefaultFolderId;
                        }

                        request.UpdateRequestObjects.Add(row.CsObject.ToUpdateRequestObject());
                    }
                }
            }
        }

        /// <summary>
        /// Loads only entity types that already have a collection in the data set and ignores all
        /// other types. Each entity is wrapped in a new row from GetNewRow and added without any
        /// check for an existing row with the same Id.
        /// </summary>
        protected void UpdateDataSet(CsObjectDataSet dataSet, IReadOnlyEntitySet data)
        {
            foreach (KeyValuePair<Type, IReadOnlyEntityMap> pair in data)
            {
                IRowCollection collection;
                if (dataSet.Collections.TryGetValue(pair.Key, out collection))
                {
                    foreach (ICSObject item in pair.Value.Values)
                    {
                        collection.Add(dataSet.GetNewRow(item));
                    }
                }
            }
        }
    }
}
