/*
 * Builds one indicator row for the monitoring table from an indicator plus optional server and
 * indicator statuses, deriving the server, connection, state markup, status time and overall
 * status. When the indicator status is present, it takes precedence over the server status for the
 * time and decides the overall status.
 */
using System;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Tools;
using Csc.Resources;
using CentralServer;
using Garvanex.Shell.Helpers;
using Resources = Garvanex.Shell.Properties.Resources;
using Csc.Data;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Indicators
{
    public class IndicatorsResourceTableItem : MonitoringResourceTableItem
    {
        public IndicatorsResourceTableItem(Indicator indicator, ServerStatus serverStatus, IndicatorStatus indicatorStatus) : base(indicator)
        {

            // The server comes from the indicator first. If that is zero, it falls back to the
            // server status resource. If both are zero or the status is missing, ServerId stays
            // null.
            if (indicator.ServerId != 0)
            {
                ServerId = indicator.ServerId;
            }
            else if (serverStatus != null && serverStatus.ResourceId != 0)
            {
                ServerId = serverStatus.ResourceId;
            }

            if (serverStatus != null)
            {
                StatusTime = serverStatus.StatusTime.FromAODate().ConvertToNullIfInvalidOrZero().FromServerToUiTime();
            }

            if (indicatorStatus != null)
            {
                Connected = indicatorStatus.Connected;

                var statusTime = indicatorStatus.Time.ConvertToNullIfInvalidOrZero().FromServerToUiTime();

                // A null converted indicator time keeps the server status time, so the server time
                // acts as the fallback.
                if (statusTime != null)
                {
                    StatusTime = statusTime;
                }

                // For an Invalid state, IndicatorStateHtmlDisplay stays null. Otherwise it is the
                // indicator image coloured with the status colour, followed by the state title
                // passed through EscapeHtmlTags.
                if (indicatorStatus.IndicatorState != (int)CSIndicatorState.Invalid)
                {
                    var html = DxHtmlTools.AppendImageTag(null, ImageType.Indicator);

                    html = DxHtmlTools.Color(html, indicatorStatus.Color);

                    IndicatorStateHtmlDisplay = html + " " + DxHtmlTools.EscapeHtmlTags(indicatorStatus.StateTitle);
                }

                Status = indicatorStatus.Connected ? TableItemStatus.Success : TableItemStatus.Critical;
            }
            else
            {
                // Without an indicator status, Connected also stays null.
                Status = TableItemStatus.Unknown;
            }
        }

        /// <summary>
        /// A Value indicating whether the resource is connected
        /// </summary>
        public bool? Connected { get; private set; }

        public string IndicatorStateHtmlDisplay { get; private set; }
        public int? ServerId { get; private set; }
        public DateTime? StatusTime { get; private set; }
    }
}
