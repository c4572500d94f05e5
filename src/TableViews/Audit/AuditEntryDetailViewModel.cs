/*
 * Turns one AuditJournalTableItem into caption and text rows for the detail grid. Assigning
 * AuditJournalTableItem rebuilds Items with six fixed rows (id, time, class, subclass, event,
 * server). After those come one row per formatted field name, with its value looked up among the
 * item's formatted values. Caption builds a title from the same item's id and event.
 */
using System;
using CentralServer.Audit;
using Garvanex.Controls;
using static Garvanex.Controls.UiGlobals;
using Csc.Data.AuditRecords;
using Csc.Infrastructure.Bindings;
using static Csc.Infrastructure.Bindings.Helpers;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Csc.Views.Grids;
using AuditData = Csc.Data.AuditRecords;

namespace Garvanex.Shell.Views.TableViews.Audit
{
    public class AuditEntryDetailViewModel : GridViewModel<AuditEntryGridItem>
    {
        private AuditJournalTableItem _auditJournalTableItem;
        public AuditJournalTableItem AuditJournalTableItem
        {
            get { return _auditJournalTableItem; }
            // Every row reads the new item, so assigning null throws at the first row, after the
            // field has already been replaced.
            set
            {
                _auditJournalTableItem = value;
                // Clear and every Add run inside this suspension scope, and the using block ends
                // it even if a formatter throws partway through.
                using (this.Items.SuspendListChangedEvents(true))
                {
                    this.Items.Clear();
                    this.Items.Add(new AuditEntryGridItem()
                    {
                        Caption = Garvanex.Shell.Properties.Resources.AuditJournalTableView_IdColumn_Caption,
                        Text = _auditJournalTableItem.Id.FormatWith(Globals.Formatters.IdFormatter)
                    });
                    this.Items.Add(new AuditEntryGridItem()
                    {
                        Caption = Garvanex.Shell.Properties.Resources.AuditJournalTableView_TimeColumn_Caption,
                        Text = _auditJournalTableItem.DateTime.FormatWith(Globals.Formatters.GeneralDateTimeFormatter)
                    });
                    // The raw class, subclass and event ids are cast to their enums only to get
                    // display names. In C# such a cast never fails, even for a number with no
                    // matching member.
                    this.Items.Add(new AuditEntryGridItem()
                    {
                        Caption = Garvanex.Shell.Properties.Resources.AuditJournalTableView_ClassColumn_Caption,
                        Text = ((EventClass)_auditJournalTableItem.AuditRecord.ClassId).FormatWith(UiGlobals.FormaterCollection.EnumDisplayNameFormatter)
                    });
                    this.Items.Add(new AuditEntryGridItem()
                    {
                        Caption = Garvanex.Shell.Properties.Resources.AuditJournalTableView_SubclassColumn_Caption,
                        Text = ((EventSubclass)_auditJournalTableItem.AuditRecord.SubclassId).FormatWith(UiGlobals.FormaterCollection.EnumDisplayNameFormatter)
                    });
                    this.Items.Add(new AuditEntryGridItem()
                    {
                        Caption = Garvanex.Shell.Properties.Resources.AuditJournalTableView_EventColumn_Caption,
                        Text = ((EventType)_auditJournalTableItem.AuditRecord.EventId).FormatWith(UiGlobals.FormaterCollection.EnumDisplayNameFormatter)
                    });

                    this.Items.Add(new AuditEntryGridItem()
                    {
                        Caption = Garvanex.Shell.Properties.Resources.AuditJournalTableView_ServerIdColumn_Caption,
                        Text = _auditJournalTableItem.AuditRecord.ServerResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                    });

                    // Adds one row per entry in FormattedNames, in that dictionary's enumeration
                    // order. A name whose key is missing from FormattedValues gets a null Text.
                    foreach (var item in _auditJournalTableItem.FormattedNames)
                    {
                        var entry = new AuditEntryGridItem()
                        {
                            Caption = item.Value
                        };
                        string text;
                        entry.Text = _auditJournalTableItem.FormattedValues.TryGetValue(item.Key, out text) ? text : null;
                        this.Items.Add(entry);
                    }
                }
            }
        }

        public string Caption
        {
            get
            {
                // Reads the item directly, so it throws if no item has been assigned. The id uses
                // plain ToString here, not the IdFormatter used by the grid row. For example, id
                // 42 with event display name X gives "Event 42:X".
                return string.Format("Event {0}:{1}", _auditJournalTableItem.Id, ((EventType)_auditJournalTableItem.AuditRecord.EventId).FormatWith(UiGlobals.FormaterCollection.EnumDisplayNameFormatter));
            }
        }
        /// <summary>
        /// The base constructor receives null, and every row comes from the AuditJournalTableItem
        /// setter.
        /// </summary>
        public AuditEntryDetailViewModel()
            : base(null)
        {

        }
    }
}
