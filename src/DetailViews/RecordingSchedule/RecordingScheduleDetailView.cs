/*
 * Hosts the detail form for a recording schedule: a title box, a read-only calendar picker and a
 * panel showing either the schedule editor or the list editor. Binding wires the controls to the
 * view model. Changes to the view model's Items are reloaded into the schedule editor, and edits
 * made there go back through SetItems. The _itemsUpdate flag keeps these two directions from
 * feeding each other.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views.Grids;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.RecordingSchedule
{
    public partial class RecordingScheduleDetailView : CscXtraView
    {
        /// <summary>
        /// True only while Items_ListChanged reloads the schedule editor, so a DataUpdated raised
        /// during that load is ignored instead of being written back to the view model.
        /// </summary>
        bool _itemsUpdate;

        public RecordingScheduleDetailView()
        {
            InitializeComponent();
            ViewModelType = typeof (GarvanexPageViewModel);
            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += ReportDetailPageView_ViewModelUnbinding;

            _scheduleEditor.DataUpdated += _scheduleEditor_DataUpdated;

            UpdateControls();
        }

        void _scheduleEditor_DataUpdated(object sender, EventArgs e)
        {
            if (_itemsUpdate)
                return;

            ((RecordingScheduleDetailViewModel) ViewModel).SetItems(_scheduleEditor.GetCurrentItems());
        }

        /// <summary>
        /// Toggles the visible editor. Leaving the list editor pushes the schedule editor's current
        /// items to the view model with SetItems; leaving the schedule editor pushes nothing.
        /// </summary>
        void garvanexSimpleButton1_Click(object sender, EventArgs e)
        {
            if (_singleControl.SelectedControl == _scheduleEditor)
            {
                _singleControl.SelectedControl = _gridEditor;
            }
            else
            {
                _singleControl.SelectedControl = _scheduleEditor;
                ((RecordingScheduleDetailViewModel)ViewModel).SetItems(_scheduleEditor.GetCurrentItems());
            }
            UpdateControls();
        }

        void Items_ListChanged(object sender, ListChangedEventArgs e)
        {
            var viewModel = (RecordingScheduleDetailViewModel) ViewModel;
            _itemsUpdate = true;
            try
            {
                // Rebuilds every schedule item from the view model's Items and replaces the editor
                // content; the finally block resets the flag even if loading throws.
                _scheduleEditor.LoadScheduleItems(viewModel.Items.Select(x => new ScheduleItem(x)).ToList());
            }
            finally
            {
                _itemsUpdate = false;
            }
        }

        void OnViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (RecordingScheduleDetailViewModel)ViewModel;

            ControlBindings.AddBinding(_titleDetailedTextbox.TextEdit, x => x.Text, viewModel, x => x.Title);
            ControlBindings.BindResourceId(_userCalendar.CscIconTextEditButton.IconTextEdit, viewModel, x => x.UserCalendarId);

            ControlBindings.AddCommandBinding(_userCalendar.CscIconTextEditButton.SimpleButton, viewModel.ChangeUserCalendarCommand);

            _scheduleEditor.Profiles = viewModel.RecordingProfiles;

            _gridEditor.ViewModel = viewModel.ItemsViewModel;

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = viewModel });

            viewModel.RecordingProfiles.ListChanged += RecordingProfiles_ListChanged;

            // Subscribed before ResetBindings so that the reset event it raises reaches
            // Items_ListChanged and fills the schedule editor with the current items.
            viewModel.Items.ListChanged += Items_ListChanged;
            
            viewModel.Items.ResetBindings();
        }

        void RecordingProfiles_ListChanged(object sender, ListChangedEventArgs e)
        {
            var viewModel = (RecordingScheduleDetailViewModel) ViewModel;
            // Any profile list change, whatever its kind, reassigns the whole list to the schedule
            // editor.
            _scheduleEditor.Profiles = viewModel.RecordingProfiles;
        }


        /// <summary>
        /// Undoes the list subscriptions made in OnViewModelBinding, detaches the grid view model
        /// and clears all control bindings before the view model goes away.
        /// </summary>
        void ReportDetailPageView_ViewModelUnbinding(object sender, EventArgs e)
        {
            ((RecordingScheduleDetailViewModel) ViewModel).RecordingProfiles.ListChanged -= RecordingProfiles_ListChanged;
            ((RecordingScheduleDetailViewModel) ViewModel).Items.ListChanged -= Items_ListChanged;
            _gridEditor.ViewModel = null;
            ControlBindings.Clear();
        }

        private void UpdateControls()
        {
            // The caption names the editor the button switches to, not the one currently shown.
            _changeEditor.Text = _singleControl.SelectedControl == _scheduleEditor
                ? Resources.ScheduleDetailView_UpdateControls_View_list
                : Resources.ScheduleDetailView_UpdateControls_View_editor;
        }
    }

    /// <summary>
    /// Grid row data for a recording profile; the parameterless constructor passes null to the
    /// ValidatableGridItem base.
    /// </summary>
    public class RecordingProfilesGridItem : ValidatableGridItem
    {
        public Color Color { get; set; }
        public int Id { get; set; }
        public ImageType ImageType { get; set; }
        public string Title { get; set; }

        public RecordingProfilesGridItem() : base(null)
        {

        }
    }
}
