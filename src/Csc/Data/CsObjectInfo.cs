using System;
using CentralServer;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.DetailViews.Channel;
using Garvanex.Shell.Views.DetailViews.Report.AuditReport;
using Garvanex.Shell.Views.DetailViews.WebPage;

namespace Csc.Data
{
    using CountersReportView = Garvanex.Shell.Views.DetailViews.Report.CountersReport.ReportView;
    using ExternalServicesReportView = Garvanex.Shell.Views.DetailViews.Report.ExternalServicesReport.ReportView;

    /// <summary>
    /// What the console knows of one kind of server object: its class and type code, its name, icon and table, the
    /// view that makes and edits it, and which resources a group of it holds.
    /// </summary>
    public class CsObjectInfo
    {
        public Type Type { get; set; }

        public CSObjectTypes CsObjectType { get; set; }

        public string Name { get; set; }

        public string NewItemCommandTitle { get; set; }

        public string TableName { get; set; }

        public ImageType ImageType { get; set; }

        public bool IsGroup { get; set; }

        /// <summary>
        /// Objects of the kind have a state colour that a map item can show (indicators).
        /// </summary>
        public bool IsColorSource { get; set; }

        public bool IsNewAllowed { get; set; }

        /// <summary>
        /// The view that makes a new object of the kind, null where the console has none.
        /// </summary>
        public Type DefaultViewType { get; set; }

        /// <summary>
        /// Which resources a group of this kind may hold beside the relation types; null for any.
        /// </summary>
        public Func<IResource, bool> MemberPredicate { get; set; }

        /// <summary>
        /// The view that edits the object: the kind's own view; a channel's is the view of its kind of channel, the
        /// web page view for a web page (a client unit, or a channel of a web page model), else the channel view; a
        /// report's is the view of its kind of report (none for a map report).
        /// </summary>
        public Type GetEditViewType(ICSObject csObject)
        {
            if (csObject is DeviceChannel channel)
            {
                return channel is ClientUnit || channel.GetDeviceModel()?.Capabilities.HasFlag(DeviceModelCapabilities.Web) == true ? typeof(WebPageView) : typeof(ChannelView);
            }

            if (csObject is ReportConfig report)
            {
                return report.ReportType == ReportTypes.Audit ? typeof(AuditReportView) : report.ReportType == ReportTypes.PeriodicCounter ? typeof(CountersReportView)
                    : report.ReportType == ReportTypes.ExternalServices ? typeof(ExternalServicesReportView) : null;
            }

            return DefaultViewType;
        }
    }
}
