/*
 * Defines the device grid's columns: the shared resource columns first, then server, model, host,
 * port, hardware ID and username, each bound to a DevicesTableItem property.
 */
using Csc.Data;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.TableViews.Configuration.Devices
{
    public class DevicesTableView : TableView<DevicesTableItem, DevicesTableViewModel>
    {
        public DevicesTableView()
        {
            // The server column is allowed only when the Recording feature is present, and the
            // hardware ID column starts hidden. The model column passes ModelId through the device
            // model formatter, and the narrow port column is right-aligned.
            GridViewBinder
                .AddResourceColumns()
                .AddColumn(c => c
                    .NewTextColumn(Resources.DevicesTableView_ServerNameColumn_Caption, 200, x => x.ServerId)
                    .FormatAsHtmlResource()
                    .SetAllowed(Globals.Features.Contains(Feature.Recording)))
                .AddColumn(c => c
                    .NewTextColumn(Resources.DeviceModelColumn_Caption, 200, x => x.ModelId)
                    .FormatWith(Globals.Formatters.DeviceModelDisplayNameFormatter)
                    .FormatAsText())
                .AddColumn(c => c
                    .NewTextColumn(Resources.DevicesTableView_HostColumn_Caption, 200, x => x.Host)
                    .FormatAsText())
                .AddColumn(c => c
                    .NewTextColumn(Resources.DevicesTableView_PortColumn_Caption, 40, x => x.Port)
                    .AlignText(DevExpress.Utils.HorzAlignment.Far))
                .AddColumn(c => c
                    .NewTextColumn(Resources.DevicesTableView_HardwareIdColumn_Caption, 200, x => x.HardwareId)
                    .FormatAsText()
                    .Hide())
                .AddColumn(c => c
                    .NewTextColumn(Resources.DevicesGridView_UsernameColumn_Caption, 200, x => x.Username)
                    .FormatAsText());
        }
    }
}
