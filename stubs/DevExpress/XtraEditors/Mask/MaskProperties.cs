// Stand-in for DevExpress XtraEditors.Mask MaskProperties: the input mask of a text editor; IsMatch checks text against RegEx and Numeric masks.
using System;
using System.Text.RegularExpressions;
using System.Globalization;

namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }

        public string EditMask { get; set; } = string.Empty;

        public bool UseMaskAsDisplayFormat { get; set; }

        public AutoCompleteType AutoComplete { get; set; }

        public bool ShowPlaceHolders { get; set; } = true;

        public char PlaceHolder { get; set; } = '_';

        public bool IgnoreMaskBlank { get; set; } = true;

        public bool SaveLiteral { get; set; } = true;

        public bool BeepOnError { get; set; }

        public CultureInfo Culture { get; set; }

        public void Assign(MaskProperties mask)
        {
            MaskType = mask.MaskType;
            EditMask = mask.EditMask;
            UseMaskAsDisplayFormat = mask.UseMaskAsDisplayFormat;
            AutoComplete = mask.AutoComplete;
            ShowPlaceHolders = mask.ShowPlaceHolders;
            PlaceHolder = mask.PlaceHolder;
            IgnoreMaskBlank = mask.IgnoreMaskBlank;
            SaveLiteral = mask.SaveLiteral;
            BeepOnError = mask.BeepOnError;
            Culture = mask.Culture;
        }

        /// <summary>True when the text is allowed by the mask (empty text passes when IgnoreMaskBlank is set).</summary>
        public bool IsMatch(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return IgnoreMaskBlank;
            }
            switch (MaskType)
            {
                case MaskType.RegEx:
                case MaskType.Regular:
                    // Regular masks are matched here as full .NET regular expressions, the same as
                    // RegEx masks; DevExpress reads Regular masks in its own simplified syntax.
                    return string.IsNullOrEmpty(EditMask) || Regex.IsMatch(text, "^(?:" + EditMask + ")$");
                case MaskType.Numeric:
                    return decimal.TryParse(text, NumberStyles.Number, Culture ?? CultureInfo.CurrentCulture, out _);
                case MaskType.DateTime:
                case MaskType.DateTimeAdvancingCaret:
                    return DateTime.TryParse(text, Culture ?? CultureInfo.CurrentCulture, DateTimeStyles.None, out _);
                case MaskType.TimeSpan:
                    return TimeSpan.TryParse(text, Culture ?? CultureInfo.CurrentCulture, out _);
                default:
                    return true;
            }
        }
    }
}
