/*
 * Wraps one audit record for the audit journal table and exposes its fields as display strings. Id
 * and the other formatted properties read AuditRecord again on every access. FormattedNames,
 * FormattedValues and Details are computed on first use and then cached, so they keep the values
 * from that first read.
 */
using static Garvanex.Controls.UiGlobals;
using Csc.Data.AuditRecords;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using static Csc.Infrastructure.Bindings.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using AuditData = Csc.Data.AuditRecords;
using CentralServer.Audit;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.TableViews.Audit
{
    public class AuditJournalTableItem : TableItem
    {
        private string _details;
        private IDictionary<AuditRecordFieldType, string> _formattedNames;
        private IDictionary<AuditRecordFieldType, string> _formattedValues;

        public AuditJournalTableItem(AuditData.AuditRecord auditRecord)
        {
            this.AuditRecord = auditRecord;
        }

        /// <summary>
        /// Set only in the constructor. If the record is null, every property that reads one of its
        /// members throws.
        /// </summary>
        public AuditData.AuditRecord AuditRecord { get; private set; }

        public string ConnectionType
        {
            get { return ((CentralServer.UserConnectionTypes)AuditRecord.ConnectionType).FormatWith(Globals.Formatters.EnumDisplayNameFormatter); }
        }

        public DateTime DateTime
        {
            // The stored timestamp is converted with FromAODate and then shifted from server time
            // to UI time by ConversionHelpers.
            get { return ConversionHelpers.FromServerToUiTime(AuditRecord.Timestamp.FromAODate()); }
        }

        public string Details
        {
            get
            {
                // Joins each field name with its value, separated by "; ". For example, fields A=1
                // and B=2 give "[A]=1; [B]=2". A name with no value gives "[A]=", because
                // concatenating null adds nothing.
                return _details ?? (_details = String.Join("; ", this.FormattedNames.Select(x => "[" + x.Value + "]=" + this.FormattedValues.GetValueOrDefault(x.Key))));
            }
        }

        public string Event
        {
            get { return ((EventType)AuditRecord.EventId).FormatWith(Globals.Formatters.EnumDisplayNameFormatter); }
        }

        public IDictionary<AuditRecordFieldType, string> FormattedNames
        {
            // Both dictionaries are built by AuditRecordFormatter.Default on first access and
            // reused afterwards. A null result is not cached and is computed again on the next
            // access.
            get { return _formattedNames ?? (_formattedNames = AuditRecordFormatter.Default.FormatNames(AuditRecord)); }
        }

        public IDictionary<AuditRecordFieldType, string> FormattedValues
        {
            get { return _formattedValues ?? (_formattedValues = AuditRecordFormatter.Default.FormatValues(AuditRecord, Globals.Formatters.AuditRecordFormatterHelper)); }
        }

        public long Id
        {
            get { return AuditRecord.Id; }
        }


        public string Result
        {
            get { return ConversionHelpers.ConvertToNullableResult(AuditRecord.Result).FormatWith(Globals.Formatters.ResultFormatter); }
        }

        public string Server
        {
            get { return AuditRecord.ServerResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter); }
        }


    }
}
