/*
 * Resource view model for a report config, whose report settings are stored as serialized text in
 * ReportParameters. Load deserializes that text twice, giving OriginalReportConfiguration and
 * ReportConfiguration as two separate objects, so editing one leaves the other as loaded.
 * BeginSave re-reads ReportConfiguration from the resource being saved, and FinalizeSave
 * serializes it back into ReportParameters after the base work. New objects start with Auto on and
 * a default configuration.
 */
using System;
using Csc.Data;
using Managed.Common.Serialization;
using SystemReports.Serialization;

namespace Garvanex.Shell.Views.DetailViews.Report.AuditReport
{
    public class AuditReportViewModel : ResourceViewModel<CentralServer.ReportConfig>
    {
        public AuditReportViewModel() : base(CentralServer.DatabaseType.Configuration)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.AuditEventFilter));

            ObjectCreated += this.AuditReportViewModel_ObjectCreated;
        }

        public ReportConfiguration OriginalReportConfiguration { get; private set; }

        public ReportConfiguration ReportConfiguration { get; private set; }

        protected override void BeginSave(CentralServer.ReportConfig resource, UpdateRequest request)
        {
            // The TryDeserialize result is ignored; a null result is replaced by a plain new
            // ReportConfiguration, not by CreateDefaultConfiguration.
            Serializer.TryDeserialize(resource.ReportParameters, out ReportConfiguration v);
            ReportConfiguration = v ?? new ReportConfiguration();
        }

        protected override void FinalizeSave(CentralServer.ReportConfig resource, UpdateRequest updateRequest)
        {
            base.FinalizeSave(resource, updateRequest);
            resource.ReportParameters = Serializer.Serialize(ReportConfiguration);
        }

        protected override void Load(CentralServer.ReportConfig resource, CentralServer.ObjectResult response)
        {
            // Two separate deserializations produce two distinct objects from the same text.
            Serializer.TryDeserialize(resource.ReportParameters, out ReportConfiguration v);
            OriginalReportConfiguration = v ?? new ReportConfiguration();
            Serializer.TryDeserialize(resource.ReportParameters, out ReportConfiguration v2);
            ReportConfiguration = v2 ?? new ReportConfiguration();
        }

        private void AuditReportViewModel_ObjectCreated(object sender, CsObjectEventEventArgs<CentralServer.ReportConfig> e)
        {
            e.CsObject.Auto = true;
            e.CsObject.ReportParameters = Serializer.Serialize(CreateDefaultConfiguration());
        }

        /// <summary>
        /// Intervals are stored in minutes: 7 days gives 10080 and 1 hour gives 60, with no event
        /// types selected.
        /// </summary>
        private ReportConfiguration CreateDefaultConfiguration()
        {
            return new ReportConfiguration
            {
                IsEmptyReportEnabled = true,
                EmptyReportInterval = (int)TimeSpan.FromDays(7).TotalMinutes,
                MinimumReportInterval = (int)TimeSpan.FromHours(1).TotalMinutes,
                EventTypes = Array.Empty<int>()
            };
        }
    }
}
