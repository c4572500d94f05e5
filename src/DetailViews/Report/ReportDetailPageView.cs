using System;
using System.Collections;
using System.Linq;
using System.Linq.Expressions;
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

namespace Garvanex.Shell.Views.DetailViews.Report
{
    /// <summary>
    /// The Details page of a report, counters or external services: title, chart, aggregation,
    /// date range, value type, grouping, output file, labels and sums, and the automatic mailing
    /// (recipients, mail server). It is bound through its page wrapper to the report view model,
    /// whose properties both report kinds name alike; a field whose property the report lacks is
    /// hidden.
    /// </summary>
    public class ReportDetailPageView : CscXtraView
    {
        private readonly CscTextBox _title;
        private readonly CscLookupEditBox2 _chartType;
        private readonly CscLookupEditBox2 _aggregationKind;
        private readonly CscLookupEditBox2 _dateRange;
        private readonly CscLookupEditBox2 _valueType;
        private readonly CscLookupEditBox2 _groupBy;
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
            _fileType = CreateLookup("_fileType", "File type");
            _showLabels = new CscCheckBox { Name = "_showLabels", Caption = "Show labels", Dock = DockStyle.Top };
            _sumCounters = new CscCheckBox { Name = "_sumCounters", Caption = "Sum counters", Dock = DockStyle.Top };
            _isAutomatic = new CscCheckBox { Name = "_isAutomatic", Caption = "Send automatically", Dock = DockStyle.Top };
            _sendTo = new CscTextBox { Name = "_sendTo", Caption = "Send to", Dock = DockStyle.Top };
            _mailServer = new CscIconEditBox { Name = "_mailServer", Caption = "Mail server", Dock = DockStyle.Top, IsButtonVisible = true };
            _mailServer.IconTextEditProperties.ReadOnly = true;

            var table = new CscTableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 1, AutoSize = true, Padding = new Padding(5) };
            table.Controls.Add(_title);
            table.Controls.Add(_chartType);
            table.Controls.Add(_aggregationKind);
            table.Controls.Add(_dateRange);
            table.Controls.Add(_valueType);
            table.Controls.Add(_groupBy);
            table.Controls.Add(_fileType);
            table.Controls.Add(_showLabels);
            table.Controls.Add(_sumCounters);
            table.Controls.Add(_isAutomatic);
            table.Controls.Add(_sendTo);
            table.Controls.Add(_mailServer);
            Controls.Add(table);
            AutoScroll = true;

            ViewModelBinding += ReportDetailPageView_ViewModelBinding;
            ViewModelUnbinding += ReportDetailPageView_ViewModelUnbinding;
        }

        private static CscLookupEditBox2 CreateLookup(string name, string caption)
        {
            var box = new CscLookupEditBox2 { Name = name, Caption = caption, Dock = DockStyle.Top };
            LookupHelpers.DefaultUi(box.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(box.LookUpEdit.Properties);
            return box;
        }

        /// <summary>
        /// The selector x => ((report type)x).name, for the report model at hand.
        /// </summary>
        private static Expression<Func<ChangeableViewModel, T>> Member<T>(ChangeableViewModel model, string name)
        {
            var parameter = Expression.Parameter(typeof(ChangeableViewModel), "x");
            return Expression.Lambda<Func<ChangeableViewModel, T>>(
                Expression.Convert(Expression.PropertyOrField(Expression.Convert(parameter, model.GetType()), name), typeof(T)),
                parameter);
        }

        private static bool Has(object model, string name)
        {
            return model.GetType().GetMember(name).Length > 0;
        }

        private static object Get(object model, string name)
        {
            var member = model.GetType().GetMember(name).First();
            return member is System.Reflection.PropertyInfo property
                ? property.GetValue(model)
                : ((System.Reflection.FieldInfo)member).GetValue(model);
        }

        private void BindLookup<T>(CscLookupEditBox2 box, ChangeableViewModel model, string property, IEnumerable values)
        {
            box.Visible = Has(model, property) && values != null;
            if (!box.Visible)
                return;

            box.LookUpEdit.Properties.DataSource = values.Cast<object>().FirstOrDefault() is ILookupEntry
                ? values
                : values.Cast<T>().ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);
            ControlBindings.AddBinding(box.Edit, x => x.EditValue, model, Member<T>(model, property));
            ControlBindings.BindIsChanged(box.Edit, model, Member<T>(model, property));
        }

        private void BindCheck(CscCheckBox box, ChangeableViewModel model, string property)
        {
            box.Visible = Has(model, property);
            if (!box.Visible)
                return;

            ControlBindings.AddBinding(box.Edit, x => x.EditValue, model, Member<bool>(model, property));
        }

        private void ReportDetailPageView_ViewModelBinding(object sender, EventArgs e)
        {
            var model = (ChangeableViewModel)((GarvanexPageViewModel)ViewModel).ParentViewModel;

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = model });

            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, model, Member<string>(model, "Title"));
            ControlBindings.BindIsChanged(_title.TextEdit, model, Member<string>(model, "Title"));

            BindLookup<ReportChartTypes>(_chartType, model, "ChartType", EnumHelpers.GetEnumValues<ReportChartTypes>().ToList());
            BindLookup<AggregationKind>(_aggregationKind, model, "AggregationKind", (IEnumerable)Get(model, "AggregationKinds"));
            BindLookup<ReportDateRanges>(_dateRange, model, "DateRange", (IEnumerable)Get(model, "ReportDateRanges"));
            BindLookup<ReportValueTypes>(_valueType, model, "ValueType", Has(model, "ValueTypes") ? (IEnumerable)Get(model, "ValueTypes") : null);
            BindLookup<string>(_groupBy, model, "GroupBy", Has(model, "GroupByTypes") ? (IEnumerable)Get(model, "GroupByTypes") : null);
            BindLookup<ReportOutputFileType>(_fileType, model, "FileType", (IEnumerable)Get(model, "FileTypes"));

            BindCheck(_showLabels, model, "ShowLabels");
            BindCheck(_sumCounters, model, "SumCounters");
            BindCheck(_isAutomatic, model, "IsAutomatic");

            // The mailing fields are used only for automatic reports.
            ControlBindings.AddBinding(_sendTo.TextEdit, x => x.EditValue, model, Member<string>(model, "SendTo"));
            ControlBindings.AddOneWayBinding(_sendTo, x => x.Enabled, model, Member<bool>(model, "IsAutomatic"));
            ControlBindings.AddOneWayBinding(_mailServer.CscIconTextEditButton.IconTextEdit, x => x.EditValue, model, Member<int>(model, "MailServerId"),
                x => x == 0 ? Resources.None : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));
            ControlBindings.AddOneWayBinding(_mailServer, x => x.Enabled, model, Member<bool>(model, "IsAutomatic"));
            ControlBindings.AddCommandBinding(_mailServer.CscIconTextEditButton.SimpleButton, (ICommand)Get(model, "SelectServerIdCommand"));

            var fieldNames = model.FieldNames;
            fieldNames["Title"] = _title.Caption;
            fieldNames["SendTo"] = _sendTo.Caption;
            fieldNames["MailServerId"] = _mailServer.Caption;
        }

        private void ReportDetailPageView_ViewModelUnbinding(object sender, EventArgs e)
        {
            ControlBindings.Clear();
        }
    }
}
