// Stand-in for DevExpress LookAndFeel UserLookAndFeel: the skin settings a control carries (skin name, use of the default); settings only.

namespace DevExpress.LookAndFeel
{
    /// <summary>
    /// Holds skin settings only; SetSkinStyle leaves Style as it is, unlike DevExpress, which also
    /// sets Style to Skin.
    /// </summary>
    public class UserLookAndFeel
    {
        private string _skinName;

        public UserLookAndFeel(object owner)
        {
            Owner = owner;
        }

        public static UserLookAndFeel Default { get; } = new UserLookAndFeel(null) { _skinName = "DevExpress Style" };

        public object Owner { get; }

        public string SkinName
        {
            get => _skinName ?? Default._skinName;
            set => _skinName = value;
        }

        public bool UseDefaultLookAndFeel { get; set; } = true;

        public bool UseWindowsXPTheme { get; set; }

        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;

        public UserLookAndFeel ActiveLookAndFeel => UseDefaultLookAndFeel && this != Default ? Default : this;

        public string ActiveSkinName => ActiveLookAndFeel.SkinName;

        public void SetSkinStyle(string skinName)
        {
            SkinName = skinName;
            UseDefaultLookAndFeel = false;
        }

        public void Assign(UserLookAndFeel source)
        {
            _skinName = source._skinName;
            UseDefaultLookAndFeel = source.UseDefaultLookAndFeel;
            Style = source.Style;
        }
    }
}
