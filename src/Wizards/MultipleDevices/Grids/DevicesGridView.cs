using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews;
using Csc.Views.Grids;
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Csc.Data;

namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Grids
{
    public partial class DevicesGridView : TableView, IInputEventPerformer
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DevicesGridView"/> class.
        /// </summary>
        public DevicesGridView()
        {
            InitializeComponent();

            ViewModelType = typeof(DevicesGridViewModel);

            // Auto width is off so the widths given to each column below are kept.
            _gridView.ColumnAutoWidth(false);

            // Host sorts with the natural comparer, so a name ending in 2 comes before one ending
            // in 10. The image column can be neither searched nor sorted, and the trailing filler
            // column takes up leftover width.
            GridViewBinder

                .AddColumn(c => c.NewColumn<DevicesGridItem, ImageType>(GridColumnType.Image, null, 30, x => x.ImageType).FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter).AllowHtmlDraw().SetFixedWidth().Search(false).Sort(false))
                .AddColumn(c => c.NewColumn<DevicesGridItem, string>(Resources.DevicesGridView_DeviceNameColumn_Caption, 200, x => x.DeviceName).CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn<DevicesGridItem, string>(Resources.DevicesGridView_ModelDisplayTitleColumn_Caption, 200, x => x.ModelDisplayTitle).CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn<DevicesGridItem, string>(Resources.DevicesGridView_HostColumn_Caption, 100, x => x.Host).CompareWith(UiGlobals.Comparers.NaturalStringComparer))
                .AddColumn(c => c.NewColumn<DevicesGridItem, int>(Resources.DevicesGridView_PortColumn_Caption, 40, x => x.Port).FormatWith(Globals.Formatters.PortFormatter))
                .AddColumn(c => c.NewColumn<DevicesGridItem, string>(Resources.DevicesGridView_UsernameColumn_Caption, 100, x => x.Username).CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn<DevicesGridItem, int>(Resources.DevicesGridView_ChannelCountColumn_Caption, 100, x => x.ChannelCount).Search(false))
                .AddColumn(c => c.NewColumn(GridColumnType.Lookup, Resources.DevicesGridView_ServerIdColumn_Caption, 200, (DevicesGridItem x) => x.ServerId).AlignText(DevExpress.Utils.HorzAlignment.Near).FormatWith(Globals.Formatters.ResourceDisplayNameFormatter).CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewFillerColumn(50, "_dummy"))
                ;

            // The grid only displays; multi-select lets the delete command act on every selected
            // row at once.
            _gridView.Readonly().MultiSelect().CapitalizeColumnCaptions();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets the devices grid view model.
        /// </summary>
        /// <value>The devices grid view model.</value>
        public DevicesGridViewModel DevicesGridViewModel
        {
            // A view model of another type throws InvalidCastException here; no view model gives
            // null.
            get { return (DevicesGridViewModel) ViewModel; }
        }

        #endregion Properties

        #region Public methods


        /// <summary>
        /// Handles the KeyDown event of the List control.
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs" /> instance containing the event data.</param>
        public void PerformOnKeyDown(KeyEventArgs e)
        {
            _grid.PerformKeyDown(e);
            // Marked handled after forwarding so the key is not processed a second time.
            e.Handled = true;
        }

        /// <summary>
        /// Called back to determine whether the View should handle certain OnKeyDown.
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs" /> instance containing the event data.</param>
        public bool CanPerformOnKeyDown(KeyEventArgs e)
        {
            return _grid.CanPerformKeyDown(e);
        }



        #endregion Public methods

        #region Protected methods

        /// <summary>
        /// Bind all the UI controls to the view model here.
        /// </summary>
        protected override void BindViewModel()
        {
            base.BindViewModel();

            DevicesGridViewModel.GridError += ViewModel_GridError;

            // The add button does not create a blank device; it copies the focused one.
            ControlBindings.AddCommandBinding(_add, DevicesGridViewModel.CopyCommand, BindingOptions.Command);
            ControlBindings.AddCommandBinding(_delete, DevicesGridViewModel.DeleteCommand, BindingOptions.Command);
        }

        /// <summary>
        /// Unbind all the UI controls from the view model here.
        /// </summary>
        protected override void UnbindViewModel()
        {
            // Detached before the base unbinds, the reverse of the order in BindViewModel.
            DevicesGridViewModel.GridError -= ViewModel_GridError;

            base.UnbindViewModel();
        }

        /// <summary>
        /// Focuses the first erroneous cell when the view model reports a grid error.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        void ViewModel_GridError(object sender, EventArgs e)
        {
            // Only critical errors are targeted, so lesser errors do not take the focus.
            _gridView.FocusOnFirstError(ErrorType.Critical);
        }

        #endregion Protected methods
    }
}
