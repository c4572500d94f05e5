/*
 * Shows the wizard's new channels in a read-only, multi-select grid bound to
 * ChannelsGridViewModel. The constructor builds on the designer layout and then declares the
 * columns through GridViewBinder. Binding hooks the model's GridError event, so a validation
 * failure moves focus to the first critical error, and unbinding removes that hook. Key presses
 * from the host are passed straight to the grid.
 */
namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Grids
{
    using System.Windows.Forms;

    using Garvanex.Controls;
    using Garvanex.Controls.Grids;
    using Garvanex.Controls.Grids.Helpers;
    using Csc.Infrastructure.Bindings;
    using Garvanex.Shell.Properties;
    using Garvanex.Shell.Views.TableViews;
    using Csc.Views.Grids;
    using Csc.Data;

    public partial class ChannelsGridView : TableView, IView, ISearchable, IInputEventPerformer
    {
        public ChannelsGridView()
        {
            InitializeComponent();

            // initialize binder using the type parameter
            ViewModelType = typeof(ChannelsGridViewModel);

            // Columns keep their declared widths (30 for the image and 200 for each text column)
            // instead of being stretched to fit the 568-wide control.
            _gridView.ColumnAutoWidth(false);

            // Columns appear in this order: filler, image, channel name, recording config, device
            // name. The image column is fixed at 30 wide, drawn as HTML, and left out of search
            // and sort. The recording config column holds an int, but it is formatted through the
            // resource display-name formatter and sorted by display text, so rows are ordered by
            // the shown name and not by the numeric id.
            GridViewBinder.AddColumn(c => c.NewFillerColumn(0, "_dummy"))
                          .AddColumn(c => c.NewColumn<ChannelsGridItem, ImageType>(GridColumnType.Image, null, 30,
                                     x => x.ImageType)
                                     .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                                     .AllowHtmlDraw()
                                     .SetFixedWidth()
                                     .Search(false)
                                     .Sort(false))
                          .AddColumn(c => c.NewColumn<ChannelsGridItem, string>(
                                     Resources.ChannelsGridView_ChannelNameColumn_Caption, 200,
                                     x => x.ChannelName)
                                     .CompareWith(UiGlobals.Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.DisplayText))
                          .AddColumn(c => c.NewColumn<ChannelsGridItem, int>(GridColumnType.Integer,
                                     Resources.ChannelsGridView_RecordingConfigIdColumn_Caption, 200,
                                     x => x.RecordingConfigId)
                                     .AlignText(DevExpress.Utils.HorzAlignment.Near, true)
                                     .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                                     .CompareWith(UiGlobals.Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.DisplayText))
                          .AddColumn(c => c.NewColumn<ChannelsGridItem, string>(
                                     Resources.ChannelsGridView_DeviceNameColumn_Caption, 200,
                                     x => x.DeviceName)
                                     .CompareWith(UiGlobals.Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.DisplayText));

            _gridView.MultiSelect().Readonly().CapitalizeColumnCaptions();
        }

        public ChannelsGridViewModel ChannelsGridViewModel => (ChannelsGridViewModel)ViewModel;

        /// <summary>
        /// The key is marked as handled whether or not the grid acted on it, so callers should
        /// check CanPerformOnKeyDown first.
        /// </summary>
        public void PerformOnKeyDown(KeyEventArgs e)
        {
            _grid.PerformKeyDown(e);
            e.Handled = true;
        }

        public bool CanPerformOnKeyDown(KeyEventArgs e)
        {
            return _grid.CanPerformKeyDown(e);
        }

        /// <summary>
        /// The handler is subscribed after the base binding is done, because ChannelsGridViewModel
        /// casts the bound ViewModel.
        /// </summary>
        protected override void BindViewModel()
        {
            base.BindViewModel();

            ChannelsGridViewModel.GridError += ViewModel_GridError;
        }

        /// <summary>
        /// The handler is unsubscribed before the base unbinding runs, so it is removed from the
        /// same model instance it was added to.
        /// </summary>
        protected override void UnbindViewModel()
        {
            ChannelsGridViewModel.GridError -= ViewModel_GridError;

            base.UnbindViewModel();
        }

        private void ViewModel_GridError(object sender, System.EventArgs e)
        {
            _gridView.FocusOnFirstError(DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
