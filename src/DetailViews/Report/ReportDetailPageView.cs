/*
 * Edits the Details page of several kinds of report model with a single class. Properties are
 * addressed by name through the Member and Get helpers of ReportPageBindings, and the model is
 * held only as a ChangeableViewModel. Each field is shown and bound only when IsOnPage reports
 * that the model puts it on the Details page. A hidden field gets no binding at all. Lookup boxes
 * take their entries from lists the model supplies and turn enum values into lookup entries with
 * display names. They refill when the model rebuilds a bindable list. The unbinding handler clears
 * all of this, including the list subscriptions.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using static Garvanex.Shell.Views.DetailViews.Report.ReportPageBindings;

namespace Garvanex.Shell.Views.DetailViews.Report
{
    /// <summary>
    /// The Details page of a report, counters or external services: title, chart, aggregation,
    /// date range, value type, grouping, output file, labels and sums, the times and week days
    /// (where the report edits them here) and the automatic mailing (recipients, mail server).
    /// It is bound through its page wrapper to the report view model and shows the fields that
    /// the model marks with the Details page.
    /// </summary>
    public class ReportDetailPageView : CscXtraView
    {
        /// <summary>
        /// The page name passed to IsOnPage for every field of this view.
        /// </summary>
        private const string Page = nameof(PageViewType.Details);

        private readonly CscTextBox _title;
        private readonly CscLookupEditBox2 _chartType;
        private readonly CscLookupEditBox2 _aggregationKind;
        private readonly CscLookupEditBox2 _dateRange;
        private readonly CscLookupEditBox2 _valueType;
        private readonly CscLookupEditBox2 _groupBy;
        private readonly CscWrapper _timeFromBox;
        private readonly CscTimeEdit _timeFrom;
        private readonly CscWrapper _timeToBox;
        private readonly CscTimeEdit _timeTo;
        private readonly CscWrapper _weekDaysBox;
        private readonly CscCheckEdit[] _weekDays;
        private readonly CscLookupEditBox2 _fileType;
        private readonly CscCheckBox _showLabels;
        private readonly CscCheckBox _sumCounters;
        private readonly CscCheckBox _isAutomatic;
        private readonly CscTextBox _sendTo;
        private readonly CscIconEditBox _mailServer;

        public ReportDetailPageView()
        {
            _title = new CscTextBox { Name = "_title", Caption = "Title", Dock = DockStyle.Top };
            _chartType = CreateLookup("_chartType", "Chart type");
            _aggregationKind = CreateLookup("_aggregationKind", "Aggregation");
            _dateRange = CreateLookup("_dateRange", "Date range");
            _valueType = CreateLookup("_valueType", "Value type");
            _groupBy = CreateLookup("_groupBy", "Group by");
            _timeFromBox = CreateTimeBox("_timeFrom", "Time from", out _timeFrom);
            _timeToBox = CreateTimeBox("_timeTo", "Time to", out _timeTo);
            _weekDaysBox = CreateWeekDaysBox("_weekDays", "Week days", out _weekDays);
            _fileType = CreateLookup("_fileType", "File type");
            _showLabels = new CscCheckBox { Name = "_showLabels", Caption = "Show labels", Dock = DockStyle.Top };
            _sumCounters = new CscCheckBox { Name = "_sumCounters", Caption = "Sum counters", Dock = DockStyle.Top };
            _isAutomatic = new CscCheckBox { Name = "_isAutomatic", Caption = "Send automatically", Dock = DockStyle.Top };
            _sendTo = new CscTextBox { Name = "_sendTo", Caption = "Send to", Dock = DockStyle.Top };
            // The text of the mail server box is read-only. Its value changes only through the
            // button bound to the model's SelectServerIdCommand.
            _mailServer = new CscIconEditBox { Name = "_mailServer", Caption = "Mail server", Dock = DockStyle.Top, IsButtonVisible = true };
            _mailServer.IconTextEditProperties.ReadOnly = true;

            var table = new CscTableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 1, AutoSize = true, Padding = new Padding(5) };
            table.Controls.AddRange(new Control[]
            {
                _title, _chartType, _aggregationKind, _dateRange, _valueType, _groupBy, _timeFromBox, _timeToBox,
                _weekDaysBox, _fileType, _showLabels, _sumCounters, _isAutomatic, _sendTo, _mailServer
            });
            Controls.Add(table);
            AutoScroll = true;

            ViewModelBinding += ReportDetailPageView_ViewModelBinding;
            ViewModelUnbinding += ReportDetailPageView_ViewModelUnbinding;
        }

        /// <summary>
        /// Creates a top-docked lookup box and applies the shared default UI and lookup-entry
        /// formatting to its editor.
        /// </summary>
        private static CscLookupEditBox2 CreateLookup(string name, string caption)
        {
            var box = new CscLookupEditBox2 { Name = name, Caption = caption, Dock = DockStyle.Top };
            LookupHelpers.DefaultUi(box.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(box.LookUpEdit.Properties);
            return box;
        }

        /// <summary>
        /// Entries of a lookup: the model's own entries as they are, enum values with their
        /// display names.
        /// </summary>
        private void BindLookup<T>(CscLookupEditBox2 box, ChangeableViewModel model, string property, IEnumerable values)
        {
            // The box is hidden and left unbound when the field belongs to another page or when
            // the model supplied no list (null).
            box.Visible = IsOnPage(model, property, Page) && values != null;
            if (!box.Visible)
                return;

            // Only the first element is checked. An empty list has no first element, so it goes to
            // the else branch and gets an empty entry list. If that list is an IBindingList, items
            // added later are converted there.
            if (values.Cast<object>().FirstOrDefault() is ILookupEntry)
            {
                // Lists that already hold lookup entries are used as the data source as they are,
                // without conversion.
                box.LookUpEdit.Properties.DataSource = values;
            }
            else
            {
                // Fill rebuilds the whole entry list on each call. Elements that are not of type T
                // make Cast throw InvalidCastException.
                void Fill() => box.LookUpEdit.Properties.DataSource = values.Cast<T>().ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);
                Fill();

                // A list the model rebuilds (the aggregation kinds follow the chart type) is shown
                // again after each change.
                if (values is IBindingList list)
                {
                    // The unsubscribe is registered with ControlBindings as a DisposeAction. This
                    // ties the list's ListChanged handler to the lifetime of the bindings, so the
                    // model's list does not keep refilling this box.
                    ListChangedEventHandler refresh = (sender, e) => Fill();
                    list.ListChanged += refresh;
                    ControlBindings.Register(new DisposeAction(() => list.ListChanged -= refresh));
                }
            }
            // The chosen entry binds both ways to the named property as type T. BindIsChanged adds
            // the changed-state marking for the same property.
            ControlBindings.AddBinding(box.Edit, x => x.EditValue, model, Member<ChangeableViewModel, T>(model, property));
            ControlBindings.BindIsChanged(box.Edit, model, Member<ChangeableViewModel, T>(model, property));
        }

        /// <summary>
        /// Checkboxes follow the same page rule as lookups. They get only a value binding, with no
        /// changed-state marking.
        /// </summary>
        private void BindCheck(CscCheckBox box, ChangeableViewModel model, string property)
        {
            box.Visible = IsOnPage(model, property, Page);
            if (box.Visible)
                ControlBindings.AddBinding(box.Edit, x => x.EditValue, model, Member<ChangeableViewModel, bool>(model, property));
        }

        private void ReportDetailPageView_ViewModelBinding(object sender, EventArgs e)
        {
            // Throws InvalidCastException unless ViewModel is a GarvanexPageViewModel whose parent
            // is a ChangeableViewModel.
            var model = (ChangeableViewModel)((GarvanexPageViewModel)ViewModel).ParentViewModel;

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = model });

            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, model, Member<ChangeableViewModel, string>(model, "Title"));
            ControlBindings.BindIsChanged(_title.TextEdit, model, Member<ChangeableViewModel, string>(model, "Title"));

            // Chart types always list every ReportChartTypes value instead of a model list. ToList
            // gives a plain List, which is not an IBindingList, so this box is never refilled.
            BindLookup<ReportChartTypes>(_chartType, model, "ChartType", EnumHelpers.GetEnumValues<ReportChartTypes>().ToList());
            BindLookup<AggregationKind>(_aggregationKind, model, "AggregationKind", (IEnumerable)Get(model, "AggregationKinds"));
            BindLookup<ReportDateRanges>(_dateRange, model, "DateRange", (IEnumerable)Get(model, "ReportDateRanges"));
            BindLookup<ReportValueTypes>(_valueType, model, "ValueType", (IEnumerable)Get(model, "ValueTypes"));
            // Group-by entries are strings, so T is string and Fill turns each string into a
            // lookup entry.
            BindLookup<string>(_groupBy, model, "GroupBy", (IEnumerable)Get(model, "GroupByTypes"));
            BindLookup<ReportOutputFileType>(_fileType, model, "FileType", (IEnumerable)Get(model, "FileTypes"));

            // Models that edit times and week days on another page keep these boxes hidden and
            // unbound here.
            _timeFromBox.Visible = IsOnPage(model, "TimeFrom", Page);
            if (_timeFromBox.Visible)
                BindTime(ControlBindings, _timeFrom, model, "TimeFrom");
            _timeToBox.Visible = IsOnPage(model, "TimeTo", Page);
            if (_timeToBox.Visible)
                BindTime(ControlBindings, _timeTo, model, "TimeTo");
            _weekDaysBox.Visible = IsOnPage(model, "WeekDays", Page);
            if (_weekDaysBox.Visible)
                BindWeekDays(ControlBindings, _weekDays, model, "WeekDays");

            BindCheck(_showLabels, model, "ShowLabels");
            BindCheck(_sumCounters, model, "SumCounters");
            BindCheck(_isAutomatic, model, "IsAutomatic");

            // The mailing fields are used only for automatic reports.
            ControlBindings.AddBinding(_sendTo.TextEdit, x => x.EditValue, model, Member<ChangeableViewModel, string>(model, "SendTo"));
            ControlBindings.AddOneWayBinding(_sendTo, x => x.Enabled, model, Member<ChangeableViewModel, bool>(model, "IsAutomatic"));
            // An id of 0 shows the None resource text. Any other id is shown through the resource
            // display-name formatter. The binding is one-way, so typing in the box cannot change
            // the id.
            ControlBindings.AddOneWayBinding(_mailServer.CscIconTextEditButton.IconTextEdit, x => x.EditValue, model, Member<ChangeableViewModel, int>(model, "MailServerId"),
                x => x == 0 ? Resources.None : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));
            ControlBindings.AddOneWayBinding(_mailServer, x => x.Enabled, model, Member<ChangeableViewModel, bool>(model, "IsAutomatic"));
            ControlBindings.AddCommandBinding(_mailServer.CscIconTextEditButton.SimpleButton, (ICommand)Get(model, "SelectServerIdCommand"));

            // Records display captions for the fields bound here by name, keyed by property name
            // in the model's FieldNames.
            model.FieldNames["Title"] = _title.Caption;
            model.FieldNames["SendTo"] = _sendTo.Caption;
            model.FieldNames["MailServerId"] = _mailServer.Caption;
        }

        private void ReportDetailPageView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes all bindings, the error manager and the ListChanged unsubscriptions
            // registered during binding.
            ControlBindings.Clear();
        }
    }
}
