/*
 * Shows one access control event as four read-only or editable fields (event type, title, source
 * and code) and wires them to a view model when one is bound. OnViewModelBinding binds the event
 * type to the parent EventViewModel and the other fields to the access control model. It also
 * picks the source and code captions from the source's resource type. OnViewModelUnbinding clears
 * those bindings again. The nested AccessControlCodeSelectorView is a single-select grid listing
 * access control event rows by code and description.
 */
using System;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Utililities;
using Csc.Resources;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Csc.Infrastructure.Bindings;
using static Garvanex.Controls.UiGlobals;
using System.Windows.Forms;
using Garvanex.Controls.Grids.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    /// <summary>
    /// A control that allows the user to edit a Access Control event.
    /// </summary>
    public partial class AccessControlSecurityItemEventDetailView : Garvanex.Controls.Controls.CscXtraView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AccessControlSecurityItemEventDetailView"/> class.
        /// </summary>
        public AccessControlSecurityItemEventDetailView()
        {
            // InitializeComponent must run first, because it creates _eventType and the other
            // editors that the following lines and the binding handler use.
            InitializeComponent();
            // Sets the prompt text that the event type editor shows while it holds no value.
            _eventType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Garvanex.Shell.Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;
            // No bindings are made in the constructor; they are built in OnViewModelBinding and
            // removed in OnViewModelUnbinding, so they follow whichever ViewModel is currently
            // bound.
            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += OnViewModelUnbinding;
        }

        /// <summary>
        /// Picks the description text for the code editor from the source's resource type, so the
        /// field reads differently per source kind. For example, AC_DOOR gives the door text, and
        /// any type not listed falls to the default text.
        /// </summary>
        private string GetCodeDescription(CentralServer.ResourceType resourceType)
        {
            switch (resourceType)
            {
                case CentralServer.ResourceType.MS_DEVICE_GROUP:
                    return Properties.Resources.AccessControl_Code_Description_access_control;
                case CentralServer.ResourceType.MS_PHYSICAL_POINT:
                    return Properties.Resources.AccessControl_Code_Description_zone;
                case CentralServer.ResourceType.MS_PARTITION:
                    return Properties.Resources.AccessControl_Code_Description_partition;
                case CentralServer.ResourceType.AC_OUTPUT:
                    return Properties.Resources.AccessControl_Code_Description_output;
                case CentralServer.ResourceType.AC_DOOR:
                    return Properties.Resources.AccessControl_Code_Description_door;
                default:
                    return Properties.Resources.AccessControl_Code_Description_default;
            }
        }

        /// <summary>
        /// Mirrors GetCodeDescription case for case, but for the source editor; a resource type
        /// added to one switch and not the other gets the default text only there.
        /// </summary>
        private string GetSourceDescription(CentralServer.ResourceType resourceType)
        {
            switch (resourceType)
            {
                case CentralServer.ResourceType.MS_DEVICE_GROUP:
                    return Properties.Resources.AccessControl_Source_Description_access_control;
                case CentralServer.ResourceType.MS_PHYSICAL_POINT:
                    return Properties.Resources.AccessControl_Source_Description_zone;
                case CentralServer.ResourceType.MS_PARTITION:
                    return Properties.Resources.AccessControl_Source_Description_partition;
                case CentralServer.ResourceType.AC_OUTPUT:
                    return Properties.Resources.AccessControl_Source_Description_output;
                case CentralServer.ResourceType.AC_DOOR:
                    return Properties.Resources.AccessControl_Source_Description_door;
                default:
                    return Properties.Resources.AccessControl_Source_Description_default;
            }
        }

        /// <summary>
        /// Handles the ViewModelBinding event of the View control.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // A direct cast, so binding a view model of any other type throws InvalidCastException
            // here.
            var model = (AccessControlSecurityItemEventDetailViewModel)ViewModel;
            // Both descriptions are set once from SourceType at bind time and are not updated if
            // SourceType changes later.
            _source.Description = GetSourceDescription(model.SourceType);
            _code.Description = GetCodeDescription(model.SourceType);

            // The event type is bound to the parent EventViewModel rather than to this model, and
            // is shown through the enum display-name formatter; the cast throws if the parent is
            // not an EventViewModel.
            ControlBindings.AddBinding(_eventType.CscIconTextEditButton.IconTextEdit,
                x => x.EditValue, ((EventViewModel)model.ParentViewModel), x => x.EventType,
                x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter),
                null);
            ControlBindings.AddCommandBinding(_eventType.CscIconTextEditButton.SimpleButton,
                                   ((EventViewModel)model.ParentViewModel).SelectEventTypeCommand);

            // OnPropertyChanged writes each edit into Title as it happens instead of waiting for
            // the editor to validate.
            ControlBindings.AddBinding(_title.TextEdit,
                x => x.EditValue, model, x => x.Title,
                null, null,
                DataSourceUpdateMode.OnPropertyChanged);

            // A SourceId of 0 stands for no source and shows the None text; any other id is turned
            // into a display name by the resource formatter.
            ControlBindings.AddOneWayBinding(_source.CscIconTextEditButton.IconTextEdit,
                x => x.EditValue, model, x => x.SourceId,
                x => x == 0 ? Properties.Resources.None : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));
            // The icon tracks SourceId changes: 0 clears the image, and any other id looks up its
            // image type in the session's data cache and shows the 16-pixel image.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(_source.CscIconTextEditButton.IconTextEdit,
                x => x.Image, model, x => x.SourceId,
                x => x == 0 ? null : ImageHelper.GetImage16(CsObjectHelpers.GetResourceImageType(x, Globals.CurrentSession.DataReader.Cache)));
            ControlBindings.AddCommandBinding(_source.CscIconTextEditButton.SimpleButton, model.ChangeSourceCommand);

            // The null-conditional leaves the editor empty while no AccessControlEvent is
            // selected.
            ControlBindings.AddOneWayBinding(_code.CscIconTextEditButton.IconTextEdit,
                x => x.EditValue, model, x => x.AccessControlEvent,
                x => x?.Description);
            ControlBindings.AddCommandBinding(_code.CscIconTextEditButton.SimpleButton, model, x => x.SelectAccessControlCodeCommand);

            // Stores the code editor's caption under the AccessControlEvent key of the model's
            // FieldNames.
            model.FieldNames["AccessControlEvent"] = _code.Caption;
            // The error manager is registered in ControlBindings, so the Clear in
            // OnViewModelUnbinding removes it along with the bindings.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        /// <summary>
        /// Handles the ViewModelUnbinding event of the View control.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes every binding, command binding and the error manager added in
            // OnViewModelBinding, so none of them stay attached to the previous model.
            ControlBindings.Clear();
        }

        /// <summary>
        /// The Access Control code selector view.
        /// </summary>
        public class AccessControlCodeSelectorView : GridSelectorViewBase
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="AccessControlCodeSelectorView"/> class.
            /// </summary>
            public AccessControlCodeSelectorView()
            {
                // Builds two 200-pixel columns over AccessControlEventRaw rows; the code column
                // sorts by its display text using the default string comparer.
                GridViewBinder.AddColumn(c => c.NewColumn(GridColumnType.Default, Properties.Resources.Table_Column_Code, 200, (CentralServer.AccessControlEventRaw x) => x.CodeString)
                                                            .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
                                    .AddColumn(c => c.NewColumn(GridColumnType.Default, Properties.Resources.Table_Column_Description, 200, (CentralServer.AccessControlEventRaw x) => x.Description));

                // Limits the grid to one selected row at a time.
                _gridView.SingleSelect();
            }
        }
    }
}
