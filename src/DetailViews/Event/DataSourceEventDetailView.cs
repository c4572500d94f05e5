/*
 * Binds the editors of a data source event detail view to its view model whenever one is attached,
 * and drops those bindings when it is detached. The event type editor and its button bind to the
 * parent EventViewModel, while title, source and event text bind to
 * DataSourceEventDetailViewModel. The source editor is display-only: its text and 16-pixel image
 * both follow SourceId, and a SourceId of 0 shows Resources.None with no image.
 */
using CentralServer;
using Garvanex.Shell.Properties;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Data;
using Csc.Data.Localization;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using System;
using System.Windows.Forms;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    /// <summary>
    /// Generic View<see cref="DataSourceEventDetailView"/>
    /// Types<see cref="EventTypes.DataSourceEvent"/>
    /// </summary>
    public partial class DataSourceEventDetailView : CscXtraView
    {
        #region Initialization
        /// <summary>
        /// Initializes a new instance of the <see cref="DataSourceEventDetailView"/> class.
        /// </summary>
        public DataSourceEventDetailView()
        {
            InitializeComponent();

            // Sets the prompt text shown while the event type editor has no value.
            _eventType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Resources.EventDetailView_BindViewModel_NullValuePrompt;

            // Bindings are built in these handlers rather than in the constructor, so the casts on
            // ViewModel run only once a view model has been attached.
            ViewModelBinding += View_ViewModelBinding;
            ViewModelUnbinding += View_ViewModelUnbinding;
        }
        #endregion

        #region View Event Handling
        private void View_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (DataSourceEventDetailViewModel)ViewModel;

            // Two-way binding to the parent view model's EventType, shown through the enum
            // display-name formatter; a parent that is not an EventViewModel makes the cast throw.
            ControlBindings.AddBinding(_eventType.CscIconTextEditButton.IconTextEdit, x => x.EditValue,
                (EventViewModel)viewModel.ParentViewModel, x => x.EventType, x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            ControlBindings.AddCommandBinding(_eventType.CscIconTextEditButton.SimpleButton, ((EventViewModel)viewModel.ParentViewModel).SelectEventTypeCommand);
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title);

            // One-way binding: SourceId 0 becomes Resources.None, and any other id is formatted as
            // a resource display name.
            ControlBindings.AddOneWayBinding(_source.CscIconTextEditButton.IconTextEdit, x => x.EditValue,
                viewModel, x => x.SourceId, x => x == 0 ? Resources.None : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));
            // Refreshes the icon when SourceId changes: 0 clears the image, and any other id looks
            // up its resource image type in the current session's cache.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(_source.CscIconTextEditButton.IconTextEdit, x => x.Image,
                viewModel, x => x.SourceId, x => x != 0 ? ImageHelper.GetImage16(x.GetResourceImageType(Globals.CurrentSession.DataReader.Cache)) : null);
            ControlBindings.AddCommandBinding(_source.CscIconTextEditButton.SimpleButton, viewModel.ChangeSourceCommand);

            ControlBindings.AddBinding(_eventId.TextEdit, x => x.EditValue, viewModel, x => x.Text);
            // Stores this editor's caption under the property name "Text" in the view model's
            // FieldNames.
            viewModel.FieldNames["Text"] = _eventId.Caption;

            // Error manager whose data source is the bound view model.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        private void View_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes the bindings added in View_ViewModelBinding.
            ControlBindings.Clear();
        }
        #endregion
    }
}
