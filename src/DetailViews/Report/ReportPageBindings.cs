using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.DetailViews.Report
{
    /// <summary>
    /// Binding helpers of the report pages. The two report kinds (counters, external services)
    /// have separate view models that name their properties alike, so a page binds a property by
    /// name on the model at hand; each page shows the properties the model marks with its
    /// <see cref="PageAttribute"/>.
    /// </summary>
    internal static class ReportPageBindings
    {
        /// <summary>
        /// The selector x => ((model type)x).name.
        /// </summary>
        public static Expression<Func<TModel, T>> Member<TModel, T>(TModel model, string name)
        {
            var parameter = Expression.Parameter(typeof(TModel), "x");
            return Expression.Lambda<Func<TModel, T>>(
                Expression.Convert(Expression.PropertyOrField(Expression.Convert(parameter, model.GetType()), name), typeof(T)),
                parameter);
        }

        public static bool Has(object model, string name)
        {
            return model.GetType().GetMember(name).Length > 0;
        }

        /// <summary>
        /// Whether the model has the property and edits it on the page of that name.
        /// </summary>
        public static bool IsOnPage(object model, string name, string page)
        {
            var property = model.GetType().GetProperty(name);
            return property != null && property.GetCustomAttributes(typeof(PageAttribute), true)
                .OfType<PageAttribute>().Any(x => x.Name == page);
        }

        /// <summary>
        /// The value of the property or field, or null when the model has none of that name.
        /// </summary>
        public static object Get(object model, string name)
        {
            var member = model.GetType().GetMember(name).FirstOrDefault();
            switch (member)
            {
                case PropertyInfo property:
                    return property.GetValue(model);
                case FieldInfo field:
                    return field.GetValue(model);
                default:
                    return null;
            }
        }

        public static CscWrapper CreateTimeBox(string name, string caption, out CscTimeEdit edit)
        {
            edit = new CscTimeEdit { Name = name + "Edit", Dock = DockStyle.Top };
            var wrapper = new CscWrapper { Name = name, Caption = caption, Dock = DockStyle.Top, AutoSize = true };
            wrapper.Panel.Controls.Add(edit);
            return wrapper;
        }

        /// <summary>
        /// A time of day kept as a TimeSpan, shown by a time editor as today's date at that time.
        /// </summary>
        public static void BindTime<TModel>(ControlBindings bindings, CscTimeEdit edit, TModel model, string property)
        {
            bindings.AddBinding(edit, x => x.EditValue, model, Member<TModel, TimeSpan>(model, property),
                x => (object)(DateTime.Today + x),
                x => x is DateTime time ? time.TimeOfDay : TimeSpan.Zero);
        }

        public static CscWrapper CreateWeekDaysBox(string name, string caption, out CscCheckEdit[] days)
        {
            var panel = new CscFlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, WrapContents = true };
            days = WeekDayEditor.ToDaysOfWeek(WeekDays.All)
                .Select(day => new CscCheckEdit { Name = name + day, Text = day.ToString(), Tag = WeekDayEditor.ToWeekDays(new[] { day }), AutoSize = true })
                .ToArray();
            panel.Controls.AddRange(days);
            var wrapper = new CscWrapper { Name = name, Caption = caption, Dock = DockStyle.Top, AutoSize = true };
            wrapper.Panel.Controls.Add(panel);
            return wrapper;
        }

        /// <summary>
        /// Each check shows and sets its own day's flag of the WeekDays property.
        /// </summary>
        public static void BindWeekDays<TModel>(ControlBindings bindings, CscCheckEdit[] days, TModel model, string property)
        {
            foreach (var check in days)
            {
                var day = (WeekDays)check.Tag;
                bindings.AddBinding(check, x => x.EditValue, model, Member<TModel, WeekDays>(model, property),
                    x => (object)x.HasFlag(day),
                    x =>
                    {
                        var current = (WeekDays)Get(model, property);
                        return x is bool on && on ? current | day : current & ~day;
                    });
            }
        }
    }
}
