// Stand-in for DevExpress Utils AppearanceOptions: which settings of an appearance are in use.

namespace DevExpress.Utils
{
    public class AppearanceOptions
    {
        private bool _useBackColor;

        /// <summary>Raised when UseBackColor changes, so an editor shows or drops its appearance's back colour.</summary>
        internal event System.EventHandler Changed;

        public bool UseBackColor
        {
            get => _useBackColor;
            set
            {
                if (_useBackColor != value)
                {
                    _useBackColor = value;
                    Changed?.Invoke(this, System.EventArgs.Empty);
                }
            }
        }

        public bool UseForeColor { get; set; }

        public bool UseBorderColor { get; set; }

        public bool UseFont { get; set; }

        public bool UseTextOptions { get; set; }

        public bool UseImage { get; set; }

        public void Assign(AppearanceOptions options)
        {
            UseBackColor = options.UseBackColor;
            UseForeColor = options.UseForeColor;
            UseBorderColor = options.UseBorderColor;
            UseFont = options.UseFont;
            UseTextOptions = options.UseTextOptions;
            UseImage = options.UseImage;
        }

        public void Reset()
        {
            UseBackColor = UseForeColor = UseBorderColor = UseFont = UseTextOptions = UseImage = false;
        }
    }
}
