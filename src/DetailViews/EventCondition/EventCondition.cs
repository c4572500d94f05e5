/*
 * Edits an event condition resource in a single Details page. EventConditionView registers that
 * page: its generator wraps an EventConditionDetailView around the page's
 * EventConditionDetailViewModel, and EventConditionViewModel is set as the owning view model. The
 * detail view binds its four editors to the page model's Title, ServerId, DefaultState and
 * SaveState once a view model is attached. The page model copies those fields from a
 * CentralServer.EventCondition in Load and writes them back onto the resource passed to Save. The
 * owner presets ServerId from the server in its context.
 */
using System;
using System.ComponentModel;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Csc.Views;
using Utils = Garvanex.Shell.Views.Common.Utils;

namespace Garvanex.Shell.Views.DetailViews.EventCondition
{
    public class EventConditionView : CsObjectView
    {
        private IContainer components;

        public EventConditionView()
        {
            InitializeComponent();
            // The Details entry pairs a factory for a fresh EventConditionDetailViewModel with a
            // generator that wraps a zero-margin detail view, bound to whatever view model it is
            // given, in a captioned ViewWrapper.
            ViewInfos.Add(PageViewType.Details, new ViewInfo
                {
                    Text = Resources.EventConditionView_Text,
                    Image = ImageHelper.GetImage16(ImageType.EventIconSmall),
                    ViewGenerator = vm =>
                        {
                            var viewWrapper = new ViewWrapper();
                            viewWrapper.View = new EventConditionDetailView
                                                   {
                                                       Margin = new System.Windows.Forms.Padding(0),
                                                       ViewModel = vm
                                                   };
                            viewWrapper.Caption = Resources.EventConditionView_Caption;
                            return viewWrapper;
                        },
                    ViewModelGenerator = () => new EventConditionDetailViewModel()
                });
            ViewModel = new EventConditionViewModel();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EventConditionView));
            SuspendLayout();
            // 
            // EventConditionView
            // 
            resources.ApplyResources(this, "$this");
            Name = "EventConditionView";
            ResumeLayout(false);
            PerformLayout();
        }
    }

    public class EventConditionDetailView : DetailView
    {
        private IContainer components;
        private CscTableLayoutPanel _table;
        private CscTextBox _titleDetailedTextbox;
        private CscIconEditBox _serverEdit;
        private CscLookupEditBox _defaultState;
        private CscCheckBox _saveState;

        public EventConditionDetailView()
        {
            InitializeComponent();
            // The default-state lookup takes its items from the shared on/off lookup once here, so
            // rebinding to a new view model does not repeat it.
            _defaultState.LookUpEdit.Properties.BindLookupEditSource(Globals.Lookups.BoolOnOffLookup).HandleEmpty(0);
            // Bindings are made in the ViewModelBinding handler rather than here, since no view
            // model exists yet at construction.
            ViewModelBinding += OnViewModelBinding;
        }
        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws for any other view model type, so this view only works with
            // EventConditionDetailViewModel.
            EventConditionDetailViewModel vm = (EventConditionDetailViewModel)ViewModel;
            ControlBindings.AddBinding(_titleDetailedTextbox.TextEdit, x => x.EditValue, vm, x => x.Title);
            // The server box is display-only, and ServerId changes only through the button bound
            // to SelectServerCommand. For example, ServerId 0 shows Resources.None with no icon,
            // while any other id shows its formatted resource display name.
            ControlBindings.AddOneWayBinding(_serverEdit.CscIconTextEditButton.IconTextEdit, x => x.EditValue, vm, x => x.ServerId,
                                             x => x == 0 ? Resources.None : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));
            // The icon is refreshed on ServerId change notifications and is looked up by the
            // resource's image type in the session cache.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(_serverEdit.CscIconTextEditButton.IconTextEdit, x => x.Image, vm, x => x.ServerId,
                                                                  x => x == 0 ? null : ImageHelper.GetImage16(CsObjectHelpers.GetResourceImageType(x, Globals.CurrentSession.DataReader.Cache)));
            ControlBindings.AddCommandBinding(_serverEdit.CscIconTextEditButton.SimpleButton, vm.SelectServerCommand, BindingOptions.OnClick);
            ControlBindings.AddBinding(_defaultState.LookUpEdit, x => x.EditValue, vm, x => x.DefaultState);
            ControlBindings.AddBinding(_saveState.CheckEdit, x => x.EditValue, vm, x => x.SaveState);

            // The error manager shows the view model's validation errors on this view, and
            // FieldNames maps the two validated properties to their editors' captions.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
            vm.FieldNames[nameof(EventConditionDetailViewModel.Title)] = _titleDetailedTextbox.Caption;
            vm.FieldNames[nameof(EventConditionDetailViewModel.ServerId)] = _serverEdit.Caption;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EventConditionDetailView));
            _table = new CscTableLayoutPanel();
            _saveState = new CscCheckBox();
            _defaultState = new CscLookupEditBox();
            _serverEdit = new CscIconEditBox();
            _titleDetailedTextbox = new CscTextBox();
            _table.SuspendLayout();
            ((ISupportInitialize)_saveState.CheckEditProperties).BeginInit();
            ((ISupportInitialize)_serverEdit.IconTextEditProperties).BeginInit();
            ((ISupportInitialize)_titleDetailedTextbox.TextEditProperties).BeginInit();
            SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(_table, "_table");
            _table.Controls.Add(_saveState, 0, 3);
            _table.Controls.Add(_defaultState, 0, 2);
            _table.Controls.Add(_serverEdit, 0, 1);
            _table.Controls.Add(_titleDetailedTextbox, 0, 0);
            _table.LineColor = System.Drawing.Color.Empty;
            _table.LineWidth = 0F;
            _table.Name = "_table";
            // 
            // _saveState
            // 
            _saveState.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("_saveState.Appearance.BackColor");
            _saveState.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(_saveState, "_saveState");
            _saveState.Checked = false;
            _saveState.CheckEditProperties.AutoHeight = (bool)resources.GetObject("_saveState.CheckEditProperties.AutoHeight");
            _saveState.CheckEditProperties.AutoWidth = true;
            _saveState.CheckEditProperties.Caption = resources.GetString("_saveState.CheckEditProperties.Caption");
            _saveState.CheckEditProperties.FullFocusRect = true;
            _saveState.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-2);
            _saveState.IsDescriptionVisible = true;
            _saveState.Name = "_saveState";
            // 
            // _defaultState
            // 
            resources.ApplyResources(_defaultState, "_defaultState");
            _defaultState.EditMaximumSize = new System.Drawing.Size(380, 0);
            _defaultState.Name = "_defaultState";
            // 
            // _serverEdit
            // 
            resources.ApplyResources(_serverEdit, "_serverEdit");
            _serverEdit.EditMaximumSize = new System.Drawing.Size(380, 0);
            _serverEdit.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            _serverEdit.IconTextEditProperties.Image = null;
            _serverEdit.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            _serverEdit.IconTextEditProperties.ReadOnly = true;
            _serverEdit.IsButtonVisible = true;
            _serverEdit.Name = "_serverEdit";
            // 
            // _titleDetailedTextbox
            // 
            resources.ApplyResources(_titleDetailedTextbox, "_titleDetailedTextbox");
            _titleDetailedTextbox.EditMaximumSize = new System.Drawing.Size(380, 0);
            _titleDetailedTextbox.Name = "_titleDetailedTextbox";
            // 
            // EventConditionDetailView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_table);
            Name = "EventConditionDetailView";
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ((ISupportInitialize)_saveState.CheckEditProperties).EndInit();
            ((ISupportInitialize)_serverEdit.IconTextEditProperties).EndInit();
            ((ISupportInitialize)_titleDetailedTextbox.TextEditProperties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }

    /// <summary>
    /// Holds an editable copy of one event condition's fields plus the resource it was loaded from.
    /// </summary>
    public class EventConditionDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private bool _defaultState;
        private ICSObject _resource;
        private bool _saveState;
        private int _serverId;
        private string _title;
        public EventConditionDetailViewModel()
        {
            // Whitespace-only titles such as "  " fail, and ServerId 0 counts as no server
            // selected.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
            AddValidationRule(() => ServerId, () => this, x => !Equals(x.ServerId, 0), x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
            // The command can run only while CanExecuteSelectServerCommand returns true.
            SelectServerCommand = new HardCommand(ExecuteSelectServerCommand, CanExecuteSelectServerCommand);
        }

        #region Fields
        /// <summary>
        /// Each of the four setters returns early when SetField reports an unchanged value, so
        /// Update runs only on a real change.
        /// </summary>
        [TrackChanges, NotifyPropertyChanged(false)]
        public bool DefaultState
        {
            get
            {
                return _defaultState;
            }
            set
            {
                if (!SetField(ref _defaultState, value)) return;
                Update();
            }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool SaveState
        {
            get
            {
                return _saveState;
            }
            set
            {
                if (!SetField(ref _saveState, value)) return;
                Update();
            }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int ServerId
        {
            get
            {
                return _serverId;
            }
            set
            {
                if (!SetField(ref _serverId, value)) return;
                Update();
            }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                if (!SetField(ref _title, value)) return;
                Update();
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// The setters mark each assigned field as changed, so ResetChanges must follow them to
        /// make the loaded values the unchanged baseline. The resource is kept for
        /// CanExecuteSelectServerCommand.
        /// </summary>
        public void Load(ICSObject resource, CentralServer.ObjectResult response)
        {
            _resource = resource;
            CentralServer.EventCondition eventCondition = (CentralServer.EventCondition)_resource;
            Title = eventCondition.Title;
            ServerId = eventCondition.ServerId;
            DefaultState = eventCondition.DefaultState;
            SaveState = eventCondition.SaveState;
            ResetChanges();

            UpdateState();
        }

        /// <summary>
        /// Copies the four fields onto the given resource, which need not be the one passed to
        /// Load.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            CentralServer.EventCondition eventCondition = (CentralServer.EventCondition)resource;
            eventCondition.Title = Title;
            eventCondition.ServerId = ServerId;
            eventCondition.DefaultState = DefaultState;
            eventCondition.SaveState = SaveState;
        }
        #endregion

        #region Commands
        public ICommand SelectServerCommand { get; private set; }
        /// <summary>
        /// Passes the current ServerId to the picker as a Resource. If the picker returns false,
        /// ServerId stays as it was; otherwise it takes the picked id.
        /// </summary>
        private void ExecuteSelectServerCommand()
        {
            Resource resource = new Resource();
            resource.Id = ServerId;
            IResource resource1Resource = resource;

            bool result = Utils.SelectServerNoNone(ref resource1Resource);
            if (!result) return;
            ServerId = resource1Resource.Id;
            Update();
        }
        private bool CanExecuteSelectServerCommand()
        {
            // A server can only be picked for a new resource. This reads the resource stored by
            // Load, so Load must run first.
            return _resource.IsNew();
        }
        #endregion
    }

    /// <summary>
    /// Owner view model for event conditions in the system database, with one registered Details
    /// page.
    /// </summary>
    public class EventConditionViewModel : ResourceViewModel<CentralServer.EventCondition>
    {
        public EventConditionViewModel() : base(DatabaseType.System)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }

        #region Methods
        protected override void LoadContext()
        {
            // Without a context nothing is loaded and the base load is skipped.
            if (Context == null)
            {
                return;
            }
            base.LoadContext();
            EventConditionDetailViewModel detailViewModel = (EventConditionDetailViewModel)PageViewModelInfos[PageViewType.Details].ViewModel;
            // Runs after the base load and presets the page's server. With no context server it
            // sets 0, which fails the ServerId rule until a server is picked.
            detailViewModel.ServerId = Context.Server?.Id ?? 0;
        }
        #endregion
    }
}
