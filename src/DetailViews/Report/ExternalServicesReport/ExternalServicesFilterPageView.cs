/*
 * Edits the filter of an external services report: the token choices, the age and temperature
 * limits, the times and the week days. The constructor stacks all controls in a one-column table.
 * The times and week days come from the shared ReportPageBindings helpers. On ViewModelBinding,
 * the handler goes from the page wrapper's ParentViewModel to the ReportViewModel and binds most
 * controls to its ExternalServicesFilterViewModel. Times and week days bind to the report itself.
 * The unbinding handler clears every binding, so the page can be bound again to another report
 * without stale links.
 */
using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Views.Common.TokenEdit;
using static Garvanex.Shell.Views.DetailViews.Report.ReportPageBindings;

namespace Garvanex.Shell.Views.DetailViews.Report.ExternalServicesReport
{
    /// <summary>
    /// The filter page of an external services report: the genders, sentiments and tags to count,
    /// the age and temperature ranges (blank means no limit), and the times and week days the
    /// report covers.
    /// </summary>
    public class ExternalServicesFilterPageView : CscXtraView
    {
        private readonly TokenEditButtonBox _gender;
        private readonly TokenEditButtonBox _sentiment;
        private readonly TokenEditButtonBox _tag;
        private readonly CscTextBox _minAge;
        private readonly CscTextBox _maxAge;
        private readonly CscTextBox _minTemperature;
        private readonly CscTextBox _maxTemperature;
        private readonly CscTimeEdit _timeFrom;
        private readonly CscTimeEdit _timeTo;
        /// <summary>
        /// One check edit per week day. CreateWeekDaysBox creates them and hands them back through
        /// its out parameter.
        /// </summary>
        private readonly CscCheckEdit[] _weekDays;

        public ExternalServicesFilterPageView()
        {
            _gender = new TokenEditButtonBox { Name = "_gender", Caption = "Gender", Dock = DockStyle.Top };
            _sentiment = new TokenEditButtonBox { Name = "_sentiment", Caption = "Sentiment", Dock = DockStyle.Top };
            _tag = new TokenEditButtonBox { Name = "_tag", Caption = "Tags", Dock = DockStyle.Top };
            _minAge = new CscTextBox { Name = "_minAge", Caption = "Minimum age", Dock = DockStyle.Top };
            _maxAge = new CscTextBox { Name = "_maxAge", Caption = "Maximum age", Dock = DockStyle.Top };
            _minTemperature = new CscTextBox { Name = "_minTemperature", Caption = "Minimum temperature", Dock = DockStyle.Top };
            _maxTemperature = new CscTextBox { Name = "_maxTemperature", Caption = "Maximum temperature", Dock = DockStyle.Top };

            var table = new CscTableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 1, AutoSize = true, Padding = new Padding(5) };
            // The table rows appear in the order of this array, and the time and week-day boxes
            // are placed after the filter fields.
            table.Controls.AddRange(new Control[]
            {
                _gender, _sentiment, _tag, _minAge, _maxAge, _minTemperature, _maxTemperature,
                CreateTimeBox("_timeFrom", "Time from", out _timeFrom),
                CreateTimeBox("_timeTo", "Time to", out _timeTo),
                CreateWeekDaysBox("_weekDays", "Week days", out _weekDays)
            });
            Controls.Add(table);
            AutoScroll = true;

            // Bindings are made only when the base view raises ViewModelBinding and not here,
            // because ViewModel is not yet known during construction.
            ViewModelBinding += ExternalServicesFilterPageView_ViewModelBinding;
            ViewModelUnbinding += ExternalServicesFilterPageView_ViewModelUnbinding;
        }

        private void ExternalServicesFilterPageView_ViewModelBinding(object sender, EventArgs e)
        {
            // Throws InvalidCastException unless ViewModel is a GarvanexPageViewModel whose
            // ParentViewModel is a ReportViewModel.
            var report = (ReportViewModel)((GarvanexPageViewModel)ViewModel).ParentViewModel;
            var filter = report.ExternalServicesFilterViewModel;

            // Registered in ControlBindings next to the bindings, so it is among the things the
            // unbinding handler's Clear drops. It shows the filter's validation errors on this
            // page.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = filter });

            // The available genders come one-way from the model. The chosen ones in SelectedItems
            // bind both ways to Gender. Sentiments and tags follow the same pattern.
            ControlBindings.AddOneWayBinding(_gender, x => x.DataSource, filter, x => x.Genders);
            ControlBindings.AddBinding(_gender, x => x.SelectedItems, filter, x => x.Gender);
            ControlBindings.AddOneWayBinding(_sentiment, x => x.DataSource, filter, x => x.Sentiments);
            ControlBindings.AddBinding(_sentiment, x => x.SelectedItems, filter, x => x.Sentiment);
            ControlBindings.AddOneWayBinding(_tag, x => x.DataSource, filter, x => x.Tags);
            ControlBindings.AddBinding(_tag, x => x.SelectedItems, filter, x => x.SelectedTag);

            // A blank box is no limit (null); text that is not a number reads as blank.
            ControlBindings.AddBinding(_minAge.TextEdit, x => x.EditValue, filter, x => x.MinAge, x => (object)x, x => x.ParseInt());
            ControlBindings.AddBinding(_maxAge.TextEdit, x => x.EditValue, filter, x => x.MaxAge, x => (object)x, x => x.ParseInt());
            // The edit value is turned into a string before parsing. A null edit value stays null,
            // which gives a temperature with no limit.
            ControlBindings.AddBinding(_minTemperature.TextEdit, x => x.EditValue, filter, x => x.MinTemperature, x => (object)x,
                x => Csc.Infrastructure.Bindings.Helpers.ParseDouble(x?.ToString()));
            ControlBindings.AddBinding(_maxTemperature.TextEdit, x => x.EditValue, filter, x => x.MaxTemperature, x => (object)x,
                x => Csc.Infrastructure.Bindings.Helpers.ParseDouble(x?.ToString()));

            // Times and week days belong to the report and not to the filter. nameof keeps the
            // property names checked at compile time.
            BindTime(ControlBindings, _timeFrom, report, nameof(ReportViewModel.TimeFrom));
            BindTime(ControlBindings, _timeTo, report, nameof(ReportViewModel.TimeTo));
            BindWeekDays(ControlBindings, _weekDays, report, nameof(ReportViewModel.WeekDays));

            // Gives the SelectedTag field its display caption "Tags" in the filter's FieldNames,
            // keyed by property name.
            filter.FieldNames[nameof(ExternalServicesFilterViewModel.SelectedTag)] = _tag.Caption;
        }

        private void ExternalServicesFilterPageView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes all bindings and registered helpers from ControlBindings.
            ControlBindings.Clear();
        }
    }
}
