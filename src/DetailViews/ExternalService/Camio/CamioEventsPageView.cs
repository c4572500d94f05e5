/*
 * Hosts a Camio event list and its editor on one page. The view hands the page model's table and
 * editor models to its two child views. The model loads events from an external service's encoded
 * configuration into table rows, tracks whether the rows differ from what was loaded, and encodes
 * them back on save. Selection changes, deletes and editor saves all run inside UpdateMonitor,
 * whose Released handler refreshes the editor with the current table selection.
 */
using System;
using System.Linq;
using System.Windows;
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.DetailViews.ExternalService.Camio
{
    public partial class CamioEventsPageView : CscXtraView
    {
        public CamioEventsPageView()
        {
            InitializeComponent();
            // The splitter follows the editor's visibility, so it is hidden whenever the editor
            // is.
            _editorView.VisibleChanged += _editorView_VisibleChanged;
            ViewModelBinding += CamioEventsPageView_ViewModelBinding;
            ViewModelUnbinding += CamioEventsPageView_ViewModelUnbinding;
        }

        void _editorView_VisibleChanged(object sender, EventArgs e)
        {
            _splitter.Visible = _editorView.Visible;
        }

        private void CamioEventsPageView_ViewModelBinding(object sender, EventArgs e)
        {
            // The cast assumes the bound model is a CamioEventsPageViewModel; any other type
            // throws InvalidCastException here.
            var model = (CamioEventsPageViewModel)ViewModel;
            _tableView.ViewModel = model.TableViewModel;
            _editorView.ViewModel = model.EditorViewModel;
        }

        private void CamioEventsPageView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Clearing the child models reverses the binding handler, so the child views are not
            // left bound to a page model that is being unbound.
            _tableView.ViewModel = null;
            _editorView.ViewModel = null;
            ControlBindings.Clear();
        }
        }

    public class CamioEventsPageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        private readonly Csc.Infrastructure.Utililities.EqualityComparer _comparer;
        /// <summary>
        /// Holds the last object passed to Load; Save works on the resource it is given instead.
        /// </summary>
        private CentralServer.ICSObject _resource;

        /// <summary>
        /// Public so the table model's delete command can wrap its removals in the same monitor as
        /// the page's own updates.
        /// </summary>
        public readonly Csc.Infrastructure.Utililities.SimpleMonitor UpdateMonitor = new Csc.Infrastructure.Utililities.SimpleMonitor();
        /// <summary>
        /// Snapshot of the events as loaded, sorted by Identifier, which GetIsListChanged compares
        /// with the current rows.
        /// </summary>
        private readonly System.Collections.Generic.List<CentralServer.CamioEvent> _events = new System.Collections.Generic.List<CentralServer.CamioEvent>();

        public CamioEventsPageViewModel()
        {
            _comparer = new Csc.Infrastructure.Utililities.EqualityComparer();
            EditorViewModel = new CamioEventsEditorViewModel(this);

            TableViewModel = new CamioEventsTableViewModel(this);
            TableViewModel.SelectedItemsChanged += DirectoriesTableViewModelCurrentChanged;
            TableViewModel.Items.ListChanged += Items_ListChanged;

            EditorViewModel.Saved += DirectoryEditorViewModel_Saved;
            EditorViewModel.Cancelled += DirectoryEditorViewModel_Cancelled;

            // The page counts as changed whenever the table rows no longer match the loaded
            // snapshot.
            RegisterGetIsChangedDelegate(GetIsListChanged);
            UpdateMonitor.Released += UpdateMonitorReleased;
        }

        public CamioEventsEditorViewModel EditorViewModel { get; private set; }
        public CamioEventsTableViewModel TableViewModel { get; private set; }

        public void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response)
        {
            _resource = resource;

            var externalService = (CentralServer.ExternalService)_resource;
            // Non-Camio services return here, leaving the previous rows and snapshot as they were.
            if (externalService.ServiceType != CentralServer.ExternalService.CamioServiceType)
                return;

            // Both lists are cleared first so that reloading does not duplicate rows.
            _events.Clear();
            TableViewModel.Items.Clear();

            var camioServiceConfiguration = CentralServer.ParameterHelper.DecodeAsCamioServiceConfiguration(externalService);
            // Sorting by Identifier here and by Id in GetList means a different row order alone
            // never counts as a change.
            foreach (var cameraEvent in camioServiceConfiguration.Events.OrderBy(x => x.Identifier))
            {
                _events.Add(cameraEvent);
                var item = new CamioEventTableItem
                {
                    Id = cameraEvent.Identifier,
                    Query = cameraEvent.Query
                };
                TableViewModel.Items.Add(item);
            }

            // The adds above each raised Items_ListChanged; resetting afterwards makes the freshly
            // loaded rows the baseline.
            ResetChanges();
            UpdateState();
        }

        public void Save(CentralServer.ICSObject resource, UpdateRequest request)
        {
            var externalService = (CentralServer.ExternalService)resource;
            if (externalService.ServiceType != CentralServer.ExternalService.CamioServiceType)
                return;

            var camioServiceConfiguration = CentralServer.ParameterHelper.DecodeAsCamioServiceConfiguration(externalService);
            // The event list is rebuilt from the rows, so deleted rows disappear and edited
            // queries replace the old ones.
            camioServiceConfiguration.Events.Clear();
            foreach (var cameraEvent in GetList())
            {
                camioServiceConfiguration.Events.Add(cameraEvent);
            }
            CentralServer.ParameterHelper.Encode(camioServiceConfiguration, externalService);
        }

        private void DirectoriesTableViewModelCurrentChanged(object sender, EventArgs e)
        {
            // Nothing happens inside; entering and leaving the monitor is what leads to
            // UpdateMonitorReleased copying the new selection into the editor.
            using (UpdateMonitor.Use())
            {
            }
        }

        private void DirectoryEditorViewModel_Cancelled(object sender, CamioEventsEditorViewModel.EditItemEventArgs e)
        {
            // Reloading the editor from the table selection discards its working items; an item
            // from CreateCommand was never added to the table, so it is simply dropped.
            EditorViewModel.Items = TableViewModel.GetSelectedItems().ToList();
        }

        private void DirectoryEditorViewModel_Saved(object sender, CamioEventsEditorViewModel.EditItemEventArgs e)
        {
            using (UpdateMonitor.Use())
            {
                foreach (var item in e.Items)
                {
                    // Only items from CreateCommand carry IsNew; they join the table on their
                    // first save, and clearing the flag stops a later save from adding them again.
                    if (item.IsNew)
                    {
                        TableViewModel.Items.Add(item);
                        item.IsNew = false;
                    }
                }
                // Items already in the table are not re-added, so ResetBindings is what makes the
                // grid show their changed values.
                TableViewModel.Items.ResetBindings();
                TableViewModel.SetSelectedItems(e.Items);
            }
        }

        private bool GetIsListChanged()
        {
            // Example: loading events A and B and then deleting B compares a two-item snapshot
            // with a one-item list, so this returns true.
            return !_events.SequenceEqual(GetList(), _comparer.GetComparer<CentralServer.CamioEvent>());
        }

        private System.Collections.Generic.IEnumerable<CentralServer.CamioEvent> GetList()
        {
            // Fresh CamioEvent objects are built on each enumeration, and the sequence is lazy, so
            // it reflects the rows as they are when it is read.
            foreach (var x in TableViewModel.Items.OrderBy(x => x.Id))
            {
                var camioEvent = new CentralServer.CamioEvent
                {
                    Identifier = x.Id,
                    Query = x.Query
                };
                yield return camioEvent;
            }
        }

        private void Items_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            // Every add, removal or reset of rows, including those made during Load, triggers
            // Update.
            Update();
        }

        private void UpdateMonitorReleased(object sender, EventArgs e)
        {
            EditorViewModel.Items = TableViewModel.GetSelectedItems().ToList();
        }
    }
}
