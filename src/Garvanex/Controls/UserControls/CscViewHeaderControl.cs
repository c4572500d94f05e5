/*
 * Builds a view header from four docked children: a caption filling the left, then to its right an
 * optional search box, a slot holding the command panel, and a one-pixel error holder at the far
 * edge. HeaderMode decides only whether the search box shows, and IsFormHeader picks the caption
 * style. DrawLine asks OnPaint for a line along the bottom row, which the one-pixel bottom padding
 * keeps free of children. Most caption properties pass straight through to the inner label. OnLoad
 * can move the focus into the search box when it is shown.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using Garvanex.Controls.Controls;
using Garvanex.Controls.CustomRepositoryItem;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// The header of a view: its caption on the left, a command area (<see cref="ControlPanel"/>)
    /// on the right, a search box in the search modes, and a line below when
    /// <see cref="DrawLine"/> is set.
    /// </summary>
    public class CscViewHeaderControl : CscXtraUserControl
    {
        /// <summary>
        /// How the header presents itself (form, dialog, table, detail... headers).
        /// </summary>
        public enum ViewHeaderControlMode
        {
            /// <summary>
            /// Default is zero, the value a new header starts with, matching the DefaultValue on
            /// HeaderMode. Of all the members, only the six tested in the HeaderMode setter show
            /// the search box.
            /// </summary>
            Default,
            AddRecord,
            Banner,
            Both,
            ButtonClose,
            Cancel,
            Caption,
            CaptionAndDescription,
            CaptionAndTableHeader,
            CaptionDescription,
            CaptionOnly,
            CaptionSuperTitle,
            CaptionWithControls,
            Catption,
            CloseButton,
            CloseOnly,
            ClosePinMaximizeMinimize,
            Collapse,
            Collapsed,
            ColoredWithWindowsIcons,
            Compact,
            ControlHeader,
            CustomPanel,
            Deep,
            DescriptionOnly,
            Detail,
            Detailed,
            Details,
            Dialog,
            DialogMode,
            DialogScreenNoIcon,
            DialogViewModel,
            Display,
            Edit,
            EditViewWithCommand,
            Editor,
            EventsActionsWizard,
            Filter,
            Filterable,
            Font_Bold,
            ForForm,
            Form,
            FormHeader,
            FormHeaderWithText,
            FormMode,
            Full,
            FullView,
            Grid,
            Header,
            HeaderAnd,
            HeaderLabel,
            HeaderWithTextTransparent,
            HeadersVisibleWithAlternativeColors,
            Help,
            Hidden,
            HideTitle,
            Icon,
            IconTextAndButtons,
            Image,
            ImageAndCaption,
            Info,
            Label,
            ListHeader,
            MaximizeButtonClose,
            Mode3,
            Module,
            NameAndDescription,
            Narrow,
            Navigation,
            NoButtons,
            NoLeft,
            NoPartName,
            None,
            Normal,
            OK_Cancel,
            OkCancel,
            OnlyCaption,
            OnlyCaption2,
            OnlyCaption2Center,
            Page,
            PanelLabel,
            Picker,
            PlainBackgroundControl,
            Raised,
            ScopeSearchFilter,
            Search,
            SearchPanel,
            SearchTextControl,
            Section,
            Select,
            ShowOkCancel,
            ShowSearch,
            ShowTitle,
            Simple,
            SimpleHeader,
            SingleLine,
            SingleLine3D,
            SingleLine_Text,
            Small,
            SmallTitle,
            Standard,
            StringHeader,
            StringValueImage,
            StyledBackgroundControlTextAndCloseButton,
            Table,
            Text,
            TextOnly,
            Title,
            TitleAndDescription,
            TitleDesciptionVisible,
            TitleOnly,
            TitlePanel,
            Validation,
            View,
            ViewHeader,
            ViewHeading,
            WithArrows,
            WithoutArrowsAndLine,
        }

        private readonly CscLabel _caption;
        private readonly CscFlowLayoutPanel _controlPanel;
        private readonly CscSearchControl _searchControl;
        private readonly ErrorHolder _errorHolder;
        private ViewHeaderControlMode _headerMode;
        /// <summary>
        /// Three states, but only true draws the line; null and false both leave the bottom row
        /// blank.
        /// </summary>
        private bool? _drawLine;
        /// <summary>
        /// Created on the first read of HeaderOptions and reused on every later read.
        /// </summary>
        private HeaderOptions _headerOptions;
        private bool _isFormHeader;
        /// <summary>
        /// Stored separately because the panel's own Visible reads false while the header or a
        /// parent is hidden.
        /// </summary>
        private bool _isButtonPanelVisible = true;

        public CscViewHeaderControl()
        {
            // The caption does not auto-size, so with fill docking it takes whatever width the
            // right-docked parts leave. HTML formatting is on from the start, matching the
            // DefaultValue of AllowHtmlString.
            _caption = new CscLabel
            {
                Name = "_caption",
                Dock = DockStyle.Fill,
                AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None,
                AllowHtmlString = true
            };
            // The caption starts in the Title style; setting IsFormHeader later, to either value,
            // replaces it.
            _caption.CscControlProperties.ControlStyle = ControlStyleKind.Title;
            // With wrapping off, commands stay in one row, and the auto-sizing panel grows or
            // shrinks in width with them.
            _controlPanel = new CscFlowLayoutPanel
            {
                Name = "Panel",
                Dock = DockStyle.Right,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                WrapContents = false,
                Margin = new Padding(0)
            };
            // Hidden at first; only the HeaderMode setter changes its visibility.
            _searchControl = new CscSearchControl
            {
                Name = "SearchControl",
                Dock = DockStyle.Right,
                Width = 200,
                Visible = false
            };
            _errorHolder = new ErrorHolder
            {
                Name = "ErrorHolder",
                Dock = DockStyle.Right,
                Width = 1
            };
            // The command area stands in its own slot on the right, as designers dock it to fill that.
            var controlSlot = new CscPanel { Name = "_controlSlot", Dock = DockStyle.Right, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder };
            controlSlot.Controls.Add(_controlPanel);
            // Added in this order so that docking, which runs in reverse z-order, places the error
            // holder at the far right first, then the command slot, then the search box. The
            // caption then fills what is left.
            Controls.Add(_caption);
            Controls.Add(_searchControl);
            Controls.Add(controlSlot);
            Controls.Add(_errorHolder);
            // The one-pixel bottom padding keeps docked children off the last row, where OnPaint
            // draws the line at Height - 1.
            Padding = new Padding(0, 0, 0, 1);
            Height = 30;
            // A caption, not a field: Tab and a dialog's first focus go to its commands only.
            TabStop = false;
        }

        [Localizable(true)]
        [Bindable(true)]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return _caption.Text; }
            // Sets both the caption and the control's own Text, so the base Text stays in step.
            // The getter reads only the caption.
            set
            {
                _caption.Text = value;
                base.Text = value;
            }
        }

        /// <summary>
        /// The header's settings in one group (for designers).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public HeaderOptions HeaderOptions
        {
            // Made lazily, with this header passed in; later reads return the same instance.
            get { return _headerOptions ?? (_headerOptions = new HeaderOptions(this)); }
        }

        /// <summary>
        /// The command area on the right of the header.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscFlowLayoutPanel ControlPanel
        {
            get { return _controlPanel; }
        }

        /// <summary>
        /// The search box, shown in the search modes.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscSearchControl SearchControl
        {
            get { return _searchControl; }
        }

        /// <summary>
        /// Holds the validation error of what the header stands for.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ErrorHolder ErrorHolder
        {
            get { return _errorHolder; }
        }

        [DefaultValue(ViewHeaderControlMode.Default)]
        public ViewHeaderControlMode HeaderMode
        {
            get { return _headerMode; }
            // Every assignment recomputes the search box's visibility, so a Visible set directly
            // on SearchControl lasts only until the next HeaderMode assignment. For example, Table
            // shows the box, while Grid hides it.
            set
            {
                _headerMode = value;
                _searchControl.Visible = value == ViewHeaderControlMode.Search
                                         || value == ViewHeaderControlMode.ShowSearch
                                         || value == ViewHeaderControlMode.SearchPanel
                                         || value == ViewHeaderControlMode.SearchTextControl
                                         || value == ViewHeaderControlMode.ScopeSearchFilter
                                         || value == ViewHeaderControlMode.Table;
            }
        }

        /// <summary>
        /// Whether the header heads a whole form (larger caption) rather than a part of one.
        /// </summary>
        [DefaultValue(false)]
        public bool IsFormHeader
        {
            get { return _isFormHeader; }
            set
            {
                _isFormHeader = value;
                // true gives the Title style and false the Caption style, so the initial Title
                // style is kept only until this is first set.
                _caption.CscControlProperties.ControlStyle = value ? ControlStyleKind.Title : ControlStyleKind.Caption;
            }
        }

        /// <summary>Whether the search box takes the focus when the header is shown.</summary>
        [DefaultValue(false)]
        public bool ActivateSearchOnLoad { get; set; }

        /// <summary>Whether the command area shows.</summary>
        [DefaultValue(true)]
        public bool IsButtonPanelVisible
        {
            get { return _isButtonPanelVisible; }
            set
            {
                _isButtonPanelVisible = value;
                _controlPanel.Visible = value;
            }
        }

        /// <summary>Same as <see cref="IsButtonPanelVisible"/>.</summary>
        [DefaultValue(true)]
        public bool IsButtonVisible
        {
            // Forwards to IsButtonPanelVisible, so both names read and write one flag.
            get { return IsButtonPanelVisible; }
            set { IsButtonPanelVisible = value; }
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Selects the search box only when both conditions hold. With ActivateSearchOnLoad set
            // but a HeaderMode that hides the box, nothing is selected.
            if (ActivateSearchOnLoad && _searchControl.Visible)
                _searchControl.Select();
        }

        /// <summary>
        /// Whether a line is drawn under the header (null: no line).
        /// </summary>
        [DefaultValue(null)]
        public bool? DrawLine
        {
            get { return _drawLine; }
            // Invalidate forces a repaint, so a change of DrawLine shows at once.
            set { _drawLine = value; Invalidate(); }
        }

        [DefaultValue(true)]
        public bool AllowHtmlString
        {
            get { return _caption.AllowHtmlString; }
            set { _caption.AllowHtmlString = value; }
        }

        public DefaultBoolean AllowGlyphSkinning
        {
            get { return _caption.AllowGlyphSkinning; }
            set { _caption.AllowGlyphSkinning = value; }
        }

        [DefaultValue(null)]
        public object HtmlImages
        {
            get { return _caption.HtmlImages; }
            set { _caption.HtmlImages = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Only an explicit true goes on to draw; null and false return after the base
            // painting.
            if (_drawLine != true)
                return;
            // A new pen is made from UiGlobals.LineColor on every paint and disposed afterwards,
            // so a change of that colour shows on the next repaint.
            using (var pen = new Pen(UiGlobals.LineColor))
            {
                // Draws across the full width on the bottom row, y = Height - 1. With the default
                // Height of 30 that is row 29, the row the bottom padding leaves free.
                e.Graphics.DrawLine(pen, 0, Height - 1, Width, Height - 1);
            }
        }
    }
}
