/*
 * Turns the generic grid selector into a list of device models. It adds an unbound narrow column,
 * sortable vendor and title columns, and a channel-count column. Because this constructor runs
 * after the base one, these columns come after the base filler column. ShowChannelCount hides or
 * shows the channel-count column by looking it up by name.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Data;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Common
{
    /// <summary>
    /// Базовая форма для окна выбора модели устройства.
    /// </summary>
    public class ModelSelectorViewBase : GridSelectorViewBase
    {
        /// <summary>
        /// Отображать ли число каналов.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowChannelCount
        {
            // The lookup key is the property name, so it must match the property the column binds
            // to (x => x.ChannelCount) below.
            get => GridViewBinder.GetColumn(nameof(DeviceModelWrapper.ChannelCount)).Visible;
            set => GridViewBinder.GetColumn(nameof(DeviceModelWrapper.ChannelCount)).Visible = value;
        }

        /// <summary>
        /// .ctor
        /// </summary>
        public ModelSelectorViewBase()
        {
            // The first column has no field accessor: it is an unbound Object column 16 pixels
            // wide.
            GridViewBinder
                .AddColumn(c => c.NewColumn(GridColumnType.ReadonlyText,
                    Resources.ModelSelectorViewBase_UnboundColumnType_Caption, 16,
                    DevExpress.Data.UnboundColumnType.Object, null))
                .AddColumn(c => c
                    .NewColumn<DeviceModelWrapper, string>(GridColumnType.ReadonlyText,
                        Resources.ModelSelectorViewBase_VendorColumn_Caption,
                        200, x => x.Vendor)
                    .CompareWith(
                        UiGlobals.Comparers.DefaultStringComparer,
                        DevExpress.XtraGrid.ColumnSortMode.DisplayText))
                .AddColumn(c => c
                    .NewColumn<DeviceModelWrapper, string>(GridColumnType.ReadonlyText,
                        Resources.ModelSelectorViewBase_TitleColumn_Caption,
                        200, x => x.Title)
                    .CompareWith(
                        UiGlobals.Comparers.DefaultStringComparer,
                        DevExpress.XtraGrid.ColumnSortMode.DisplayText))
                .AddColumn(c => c
                    .NewColumn<DeviceModelWrapper, int>(GridColumnType.ReadonlyText,
                        Resources.ModelSelectorViewBase_ChannelCountColumn_Caption,
                        100, x => x.ChannelCount));

            // Single-select is applied again here, but Load in the base class still switches to
            // multi-select when IsMultiSelect is true.
            _gridView
                .SingleSelect()
                .CapitalizeColumnCaptions();
        }
    }
}
