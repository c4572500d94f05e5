using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using DevExpress.XtraEditors;
using Garvanex.Shell.Views.Common.GenericEditor;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// Binds the editors of a properties view to their properties: a drop-down to a lookup
    /// property, a track bar to a range property; Register adds clean-up to the bindings.
    /// </summary>
    public static class PropertiesViewBindingHelpers
    {
        /// <summary>
        /// The steps a track bar of a range that is not whole numbers has.
        /// </summary>
        private const int Steps = 100;

        /// <summary>
        /// Runs <paramref name="action"/> when the bindings are cleared or disposed.
        /// </summary>
        public static void Register(ControlBindings bindings, Action action)
        {
            bindings.Register(new DisposeAction(action));
        }

        /// <summary>
        /// The drop-down offers the property's lookup entries, shows their texts and edits the
        /// property's value (written as soon as it is chosen).
        /// </summary>
        public static void BindLookup(ControlBindings bindings, LookUpEdit edit, LookupProperty property)
        {
            LookupHelpers.BindLookupEditSource(edit.Properties, property.Lookup);
            bindings.AddBinding(edit, x => x.EditValue, property, x => x.Value, null, null, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// The track bar runs over the property's range and edits its value: whole-number ranges
        /// step by one, others in a hundred steps; <paramref name="converter"/> (when given) rounds
        /// the value set, <paramref name="formatter"/> gives the texts the bar shows for values.
        /// </summary>
        public static void BindTrackBar(ControlBindings bindings, TrackBarControl trackBar, RangeProperty property,
            DelegateValueConverter converter, ICustomFormatter formatter)
        {
            var min = Convert.ToDouble(property.Min);
            var max = Convert.ToDouble(property.Max);
            var whole = property.ValueType == typeof(int) || property.ValueType == typeof(long) || property.ValueType == typeof(short)
                        || property.ValueType == typeof(byte);
            if (whole)
            {
                trackBar.Properties.Minimum = (int)min;
                trackBar.Properties.Maximum = (int)max;
            }
            else
            {
                trackBar.Properties.Minimum = 0;
                trackBar.Properties.Maximum = Steps;
            }

            int ToTick(object value)
            {
                var number = value == null ? min : Convert.ToDouble(value);
                var tick = whole ? Math.Round(number) : Math.Round((number - min) / (max - min) * Steps);
                return (int)Math.Max(trackBar.Properties.Minimum, Math.Min(trackBar.Properties.Maximum, tick));
            }

            object ToValue(int tick)
            {
                object number = whole ? (double)tick : min + tick * (max - min) / Steps;
                if (converter != null)
                {
                    number = converter.Convert(number);
                }

                return Convert.ChangeType(number, Nullable.GetUnderlyingType(property.ValueType) ?? property.ValueType);
            }

            bindings.AddBinding(trackBar, x => x.Value, property, x => x.Value, x => ToTick(x), x => ToValue(x),
                DataSourceUpdateMode.OnPropertyChanged);
            if (formatter != null)
            {
                trackBar.ToolTip = formatter.Format(null, property.Value, null);
                trackBar.ValueChanged += (sender, e) => trackBar.ToolTip = formatter.Format(null, ToValue(trackBar.Value), null);
            }
        }

        /// <summary>
        /// Turns a value into another (for instance rounds it).
        /// </summary>
        public class DelegateValueConverter
        {
            private readonly Func<object, object> _convert;

            public DelegateValueConverter(Func<object, object> convert)
            {
                _convert = convert ?? throw new ArgumentNullException(nameof(convert));
            }

            public object Convert(object value)
            {
                return _convert(value);
            }
        }

        private sealed class DisposeAction : IDisposable
        {
            private Action _action;

            public DisposeAction(Action action)
            {
                _action = action;
            }

            public void Dispose()
            {
                _action?.Invoke();
                _action = null;
            }
        }
    }
}
