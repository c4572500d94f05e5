using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// Detail page of the action that runs a program: the program's file path, its arguments and
    /// the window mode it starts in, stored as RunProgramData in the action's parameters.
    /// </summary>
    public class RunProgramActionDetailViewModel : ActionDetailViewModel
    {
        private string _filePath;
        private string _arguments;
        private RunProgramWindowMode _windowMode;

        public RunProgramActionDetailViewModel()
            : base(ActionTypes.RunProgram, UseOption.Optional)
        {
            // A program needs a path; whitespace alone counts as none.
            AddValidationRule(() => FilePath, () => this, x => !string.IsNullOrWhiteSpace(x.FilePath),
                x => Resources.RunProgramActionDetailViewModel_FilePathField_Error, ValidationSeverity.Error);
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string FilePath
        {
            get { return _filePath; }
            set { SetField2(ref _filePath, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Arguments
        {
            get { return _arguments; }
            set { SetField2(ref _arguments, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public RunProgramWindowMode WindowMode
        {
            get { return _windowMode; }
            set { SetField2(ref _windowMode, value); }
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action)resource;

            // An existing action of another type is left unloaded. A new action is always loaded.
            if (!resource.IsNew() && action.ActionType != MyActionType)
                return;

            base.Load(resource, response);
            // A new action of another type starts from empty data instead of decoding.
            var data = action.ActionType == MyActionType ? action.DecodeAsRunProgramData() : new RunProgramData();

            FilePath = data.FilePath;
            Arguments = data.Arguments;
            WindowMode = data.WindowMode;

            // Cleared after loading so that loaded values do not count as user changes.
            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);

            var action = (CentralServer.Action)resource;
            ParameterHelper.Encode(new RunProgramData
            {
                FilePath = FilePath,
                Arguments = Arguments,
                WindowMode = WindowMode
            }, action);
        }

        protected override string GenerateTitle()
        {
            // The title names the program that runs.
            return string.Format(Resources.RunProgramActionDetailViewModel_GenerateTitle_Format, FilePath);
        }
    }
}
