// Stand-in for DevExpress XtraEditors.Controls CheckStyles: the glyph style of a check editor (designer code combines the values as flags).
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    [Flags]
    public enum CheckStyles
    {
        Standard = 0,
        Radio = 1,
        UserDefined = 1 << 1,
        Style1 = 1 << 2,
        Style3D = 1 << 3,
        Style3DVista = 1 << 4,
        Style5 = 1 << 5,
        Style6 = 1 << 6,
        Style30 = 1 << 7,
        Thin = 1 << 8,
        ThinHot = 1 << 9,
        Hot = 1 << 10,
        UseFont = 1 << 11,
        UseCaption = 1 << 12,
        UseButtonAccord = 1 << 13,
        StyleSkin = 1 << 14,
        StyleHTML = 1 << 15,
        Native = 1 << 16,
        Custom = 1 << 17,
        Checkbox = 1 << 18,
        CheckBox = 1 << 19,
        Default = 1 << 20,
        Radio09 = 1 << 21,
        Radio10 = 1 << 22,
        Radio11 = 1 << 23,
        Radio12 = 1 << 24,
        Radio13 = 1 << 25,
        Radio14 = 1 << 26,
        Radio15 = 1 << 27,
        Radio16 = 1 << 28,
        Radio17 = 1 << 29,
        Radio18 = 1 << 30,
        Radio19 = Radio09 | Radio18,
        Radio20 = Radio10 | Radio18,
        Radio21 = Radio11 | Radio18
    }
}
