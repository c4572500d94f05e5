// Stand-in for DevExpress XtraEditors.Repository RepositoryItemTimeSpanEdit: settings of a duration editor (days allowed, range); formats a duration by the mask (dd, HH, mm, ss and quoted text).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTimeSpanEdit : RepositoryItemTimeEdit
    {
        public RepositoryItemTimeSpanEdit()
        {
            DisplayFormat.FormatType = FormatType.None;
            DisplayFormat.FormatString = string.Empty;
            EditFormat.FormatType = FormatType.None;
            EditFormat.FormatString = string.Empty;
        }

        public override string EditorTypeName => "TimeSpanEdit";

        public bool AllowEditDays { get; set; } = true;

        public int MaxDays { get; set; }

        public TimeSpan MinValue { get; set; } = TimeSpan.Zero;

        public TimeSpan MaxValue { get; set; } = TimeSpan.Zero;

        public bool ValidateImmediately { get; set; }

        /// <summary>Clamps the duration to the allowed range (no days when days cannot be edited).</summary>
        public TimeSpan CheckValue(TimeSpan value)
        {
            if (value < MinValue)
            {
                value = MinValue;
            }
            if (MaxValue > TimeSpan.Zero && value > MaxValue)
            {
                value = MaxValue;
            }
            if (!AllowEditDays && value.TotalDays >= 1)
            {
                value = new TimeSpan(0, 23, 59, 59);
            }
            else if (MaxDays > 0 && value.TotalDays > MaxDays)
            {
                value = TimeSpan.FromDays(MaxDays);
            }
            return value;
        }

        /// <summary>The duration written with the edit mask; without a mask, as [d.]hh:mm:ss.</summary>
        public string FormatTimeSpan(TimeSpan value)
        {
            var mask = Mask.EditMask;
            if (string.IsNullOrEmpty(mask))
            {
                return value.ToString(AllowEditDays ? "c" : @"hh\:mm\:ss");
            }
            var builder = new StringBuilder();
            foreach (var token in Tokenize(mask))
            {
                switch (token.Kind)
                {
                    case 'd':
                        builder.Append(((int)value.TotalDays).ToString().PadLeft(token.Text.Length, '0'));
                        break;
                    case 'H':
                        builder.Append((AllowEditDays && mask.Contains("d") ? value.Hours : (int)value.TotalHours).ToString().PadLeft(token.Text.Length, '0'));
                        break;
                    case 'm':
                        builder.Append(value.Minutes.ToString().PadLeft(token.Text.Length, '0'));
                        break;
                    case 's':
                        builder.Append(value.Seconds.ToString().PadLeft(token.Text.Length, '0'));
                        break;
                    default:
                        builder.Append(token.Text);
                        break;
                }
            }
            return builder.ToString();
        }

        /// <summary>Reads a duration written with the edit mask (numbers in the mask's order); null when the text holds none.</summary>
        public TimeSpan? ParseTimeSpan(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }
            var mask = Mask.EditMask;
            if (string.IsNullOrEmpty(mask))
            {
                return TimeSpan.TryParse(text, out var plain) ? plain : (TimeSpan?)null;
            }
            var numbers = System.Text.RegularExpressions.Regex.Matches(text, @"\d+").Cast<System.Text.RegularExpressions.Match>().Select(x => int.Parse(x.Value)).ToList();
            var fields = Tokenize(mask).Where(x => "dHms".IndexOf(x.Kind) >= 0).ToList();
            if (numbers.Count == 0)
            {
                return null;
            }
            int days = 0, hours = 0, minutes = 0, seconds = 0;
            for (var i = 0; i < fields.Count && i < numbers.Count; i++)
            {
                switch (fields[i].Kind)
                {
                    case 'd':
                        days = numbers[i];
                        break;
                    case 'H':
                        hours = numbers[i];
                        break;
                    case 'm':
                        minutes = numbers[i];
                        break;
                    case 's':
                        seconds = numbers[i];
                        break;
                }
            }
            return new TimeSpan(days, hours, minutes, seconds);
        }

        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            if (editValue is TimeSpan span)
            {
                return RaiseCustomDisplayText(editValue, FormatTimeSpan(span));
            }
            return base.GetDisplayText(format, editValue);
        }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemTimeSpanEdit source)
            {
                AllowEditDays = source.AllowEditDays;
                MaxDays = source.MaxDays;
                MinValue = source.MinValue;
                MaxValue = source.MaxValue;
                ValidateImmediately = source.ValidateImmediately;
            }
        }

        public override BaseEdit CreateEditor()
        {
            var edit = new TimeSpanEdit();
            edit.Properties.Assign(this);
            return edit;
        }

        private static IEnumerable<(char Kind, string Text)> Tokenize(string mask)
        {
            var i = 0;
            while (i < mask.Length)
            {
                var c = mask[i];
                if (c == '"' || c == '\'')
                {
                    var end = mask.IndexOf(c, i + 1);
                    end = end < 0 ? mask.Length : end;
                    yield return ('"', mask.Substring(i + 1, end - i - 1));
                    i = end + 1;
                    continue;
                }
                var kind = c == 'h' ? 'H' : c;
                if ("dHms".IndexOf(kind) >= 0)
                {
                    var start = i;
                    while (i < mask.Length && char.ToUpperInvariant(mask[i]) == char.ToUpperInvariant(c))
                    {
                        i++;
                    }
                    yield return (kind, mask.Substring(start, i - start));
                    continue;
                }
                yield return ('"', c == '\\' && i + 1 < mask.Length ? mask[++i].ToString() : c.ToString());
                i++;
            }
        }
    }
}
