/*
 * Shows and edits an indicator resource: the view binds its title box, server picker, save-state
 * check box and nested states page to IndicatorDetailViewModel when the view model is bound. Load
 * copies the resource into the view model, filling in five default states when it has none, and
 * Save writes title, server, save-state and a copy of the states list back to a target resource.
 * CanExecuteSelectServerIdCommand reads the resource stored by Load, so Load comes before the
 * command is queried.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using CentralServer;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Indicator
{
    public partial class IndicatorDetailPageView : DetailPageView
    {
        public IndicatorDetailPageView()
        {
            InitializeComponent();
            ViewModelType = typeof(IndicatorDetailViewModel);
            // The handler casts ViewModel to IndicatorDetailViewModel, which matches the type set
            // just above.
            ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (IndicatorDetailViewModel)ViewModel;

            ControlBindings.AddBinding(_title.TextEdit, c => c.EditValue, viewModel, mc => mc.Title);
            // A ServerId of 0 means no server is chosen and shows the shared "any resource" text;
            // any other id is shown through the resource display-name formatter.
            ControlBindings.AddOneWayBinding(_server.CscIconTextEditButton.IconTextEdit, c => c.EditValue, viewModel, mc => mc.ServerId, x => x == 0 ? Resources.Strings_Any_resource : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));
            // The icon follows the same rule: 0 gives no image, and any other id gets a 16-pixel
            // image for that resource's type, looked up in the current session's data cache.
            ControlBindings.AddOneWayBinding(_server.CscIconTextEditButton.IconTextEdit, c => c.Image, viewModel, mc => mc.ServerId, x => x == 0 ? null : ImageHelper.GetImage16(CsObjectHelpers.GetResourceImageType(x, Globals.CurrentSession.DataReader.Cache)));
            ControlBindings.AddBinding(_saveState.CheckEdit, c => c.EditValue, viewModel, mc => mc.SaveState);
            // Clicking the picker button runs SelectServerIdCommand, so its can-execute rule
            // decides whether the server can be changed.
            ControlBindings.AddCommandBinding(_server.CscIconTextEditButton.SimpleButton, viewModel.SelectServerIdCommand, BindingOptions.ExecuteOnClick, null);

            _states.ViewModel = viewModel.IndicatorStatesPageViewModel;

            // Shows on the controls the errors from the validation rules registered in the view
            // model.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }
    }

    public class IndicatorDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private CentralServer.Indicator _resource;
        private string _title;
        private bool _saveState;

        public IndicatorDetailViewModel()
        {
            SelectServerIdCommand = new HardCommand(ExecuteSelectServerIdCommand, CanExecuteSelectServerIdCommand);

            IndicatorStatesPageViewModel = new IndicatorStatesPageViewModel();
            // Registered as a sub-model so that edits made on the states page count as changes to
            // this view model.
            RegisterSubModel(() => IndicatorStatesPageViewModel);

            // Title must hold at least one non-space character, and ServerId must differ from 0,
            // which is the "not selected" value.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
            AddValidationRule(() => ServerId, () => this, x => !object.Equals(x.ServerId, 0), x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
        }

        [TrackChanges(TrackChangesDetectionOptions.SubModel)]
        public IndicatorStatesPageViewModel IndicatorStatesPageViewModel { get; private set; }

        public ICommand SelectServerIdCommand { get; private set; }

        /// <summary>
        /// Change notification is turned off here, so code that sets ServerId calls Update itself
        /// afterwards.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int ServerId { get; private set; }

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = (CentralServer.Indicator)resource;
            // Assigns the field directly, so no property-change logic runs while loading.
            _title = _resource.Title;
            ServerId = _resource.ServerId;
            SaveState = _resource.SaveState;

            // A missing or empty states list is replaced with five default states (black, green,
            // red, blue, yellow), and the list is stored on the loaded resource itself.
            if (_resource.States == null || _resource.States.Count == 0)
            {
                var states = new List<CentralServer.Indicator.State>(5)
                {
                    new CentralServer.Indicator.State()
                    {
                        ArgbColor = System.Drawing.Color.Black.ToArgb(),
                        Title = Resources.IndicatorTitle_State1
                    },
                    new CentralServer.Indicator.State()
                    {
                        ArgbColor = System.Drawing.Color.Green.ToArgb(),
                        Title = Resources.IndicatorTitle_State2
                    },
                    new CentralServer.Indicator.State()
                    {
                        ArgbColor = System.Drawing.Color.Red.ToArgb(),
                        Title = Resources.IndicatorTitle_State3
                    },
                    new CentralServer.Indicator.State()
                    {
                        ArgbColor = System.Drawing.Color.Blue.ToArgb(),
                        Title = Resources.IndicatorTitle_State4
                    },
                    new CentralServer.Indicator.State()
                    {
                        ArgbColor = System.Drawing.Color.Yellow.ToArgb(),
                        Title = Resources.IndicatorTitle_State5
                    }
                };

                _resource.States = states;
            }

            // Clears before adding so that a repeated Load does not keep states from the previous
            // resource.
            IndicatorStatesPageViewModel.States.Clear();
            IndicatorStatesPageViewModel.States.AddRange(_resource.States);
            IndicatorStatesPageViewModel.Load();

            // Runs after every field is filled, so the loaded values are not treated as user
            // edits.
            ResetChanges();
            UpdateState();
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool SaveState
        {
            get { return _saveState; }
            set
            {
                // Returns early when SetField reports that the value is unchanged, so Update runs
                // only on a real change.
                if (!PropertyChangedNotifier.SetField(ref _saveState, value))
                {
                    return;
                }

                Update();
            }
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var target = (CentralServer.Indicator)resource;
            target.Title = _title;
            target.ServerId = ServerId;
            target.SaveState = SaveState;

            // The states page saves first so that its pending edits are in States before the list
            // is copied.
            IndicatorStatesPageViewModel.Save();
            var states = IndicatorStatesPageViewModel.States;
            // A new list is handed to the target, so later changes to the page's list do not reach
            // the saved resource.
            target.States = new List<CentralServer.Indicator.State>(states);
        }

        [TrackChanges]
        public string Title
        {
            get { return _title; }

            [UsedImplicitly]
            set { SetProperty2(ref _title, value, nameof(Title)); }
        }

        public bool CanExecuteSelectServerIdCommand()
        {
            // The server can be picked only when the resource has a negative id or no server yet:
            // id -1 gives true, and id 5 with server 7 gives false.
            return _resource.Id < 0 || _resource.ServerId == 0;
        }

        public void ExecuteSelectServerIdCommand()
        {
            // The current ServerId is passed in through ref so the picker can start from it and
            // return the chosen resource.
            IResource resource = new Resource { Id = ServerId };

            // A false result leaves ServerId unchanged and skips Update.
            if (!Common.Utils.SelectServerForDevice(ref resource))
            {
                return;
            }

            ServerId = resource.Id;

            Update();
        }
    }
}
