/*
 * Implements a detail page that shows loaded data in a read-only rich-text viewer, a panel of
 * parsing parameters (encoding, line ending, custom line ending, removal of non-printable
 * characters), a column of command buttons and a mappings view. The constructor configures the
 * editors and the layout limits. OnViewModelBinding, raised when a view model is attached, binds
 * the buttons to commands and the editors to DataProfileEditor properties, then creates a
 * RichTextBindingHelper and registers it with ControlBindings. The helper copies
 * DataProfileEditor.Text into the viewer, finds every occurrence of the transaction-begin and
 * transaction-end rule texts, and paints translucent bands over them in the viewer's Paint event;
 * state changes are debounced through a 250 ms timer. Its popup menu holds an auto-scroll toggle
 * plus one item per rule flag, each sending its flag to SetRuleTextCommand.
 */
namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Helpers;
    using Csc.Infrastructure.Bindings;
    using Csc.Infrastructure.Bindings.Commands;
    using Csc.Infrastructure.Tools;
    using Csc.Infrastructure.Utililities;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    using DevExpress.Utils.Menu;

    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;


    using RichEditViewer = Garvanex.Controls.Controls.CscRichEditViewerControl;

    /// <summary>
    /// Defines the <see cref="DataSourceProfileConfigurationPageView" />.
    /// </summary>
    public partial class DataSourceProfileConfigurationPageView
         : CscXtraView
    {
        /// <summary>
        /// Defines the RichTextBindingHelper.
        /// </summary>
        private class RichTextBindingHelper : CommandViewModel, IDisposable
        {
            /// <summary>
            /// Defines the MarkFormat.
            /// </summary>
            private class MarkFormat
            {
                /// <summary>
                /// Gets or sets the Color.
                /// </summary>
                public Color Color { get; set; }
            }

            /// <summary>
            /// Defines the Mark.
            /// </summary>
            private class Mark
            {
                /// <summary>
                /// Initializes a new instance of the <see cref="Mark"/> class.
                /// </summary>
                /// <param name="markType">The markType<see cref="MarkType"/>.</param>
                /// <param name="range">The range<see cref="DevExpress.XtraRichEdit.API.Native.DocumentRange"/>.</param>
                public Mark(MarkType markType, DevExpress.XtraRichEdit.API.Native.DocumentRange range)
                {
                    // A mark pairs a highlight kind with the document range Format found for it;
                    // both are read-only, and Format clears and rebuilds the whole mark list on
                    // each call instead of editing marks.
                    MarkType = markType;
                    Range = range;
                }

                /// <summary>
                /// Gets the MarkType.
                /// </summary>
                public MarkType MarkType { get; }

                /// <summary>
                /// Gets the Range.
                /// </summary>
                public DevExpress.XtraRichEdit.API.Native.DocumentRange Range { get; }
            }

            /// <summary>
            /// Defines the MarkType.
            /// </summary>
            private enum MarkType
            {
                /// <summary>
                /// Defines the BeginTransaction.
                /// </summary>
                BeginTransaction = 1,

                /// <summary>
                /// Defines the EndTransaction.
                /// </summary>
                EndTransaction,

                /// <summary>
                /// Defines the BeginDetail.
                /// </summary>
                BeginDetail,

                /// <summary>
                /// Defines the EndDetail.
                /// </summary>
                EndDetail,

                /// <summary>
                /// Defines the Lf.
                /// </summary>
                Lf,

                /// <summary>
                /// Defines the Cr.
                /// </summary>
                Cr,

                /// <summary>
                /// Defines the CrLf.
                /// </summary>
                CrLf,
            }

            /// <summary>
            /// Gets the _marks.
            /// </summary>
            private readonly List<Mark> _marks = new List<Mark>();

            /// <summary>
            /// Gets the Menu.
            /// </summary>
            public readonly DevExpress.XtraRichEdit.Menu.RichEditPopupMenu Menu;

            /// <summary>
            /// Defines the FormatMap.
            /// </summary>
            private static readonly Dictionary<MarkType, MarkFormat> FormatMap =
                new Dictionary<MarkType, MarkFormat>()
                {
                    {
                        MarkType.BeginTransaction, new MarkFormat() { Color = Color.FromArgb(100, Color.Green) }
                    },
                    {
                        MarkType.EndTransaction, new MarkFormat() { Color = Color.FromArgb(100, Color.DarkOrchid) }
                    },
                    {
                        MarkType.BeginDetail, new MarkFormat() { Color = Color.FromArgb(100, Color.Orange) }
                    },
                    {
                        MarkType.EndDetail, new MarkFormat() { Color = Color.FromArgb(100, Color.Coral) }
                    }
                };

            /// <summary>
            /// Defines the _autoScrollMenuCheckItem.
            /// </summary>
            private readonly DevExpress.Utils.Menu.DXMenuCheckItem _autoScrollMenuCheckItem;

            /// <summary>
            /// Defines the _model.
            /// </summary>
            private readonly DataSourceProfileConfigurationViewModel _model;

            /// <summary>
            /// Defines the _richEdit.
            /// </summary>
            private readonly RichEditViewer _richEdit;

            /// <summary>
            /// Defines the _timer.
            /// </summary>
            private readonly System.Windows.Forms.Timer _timer;

            /// <summary>
            /// Defines the _isDisposed.
            /// </summary>
            private bool _isDisposed;

            /// <summary>
            /// Initializes a new instance of the <see cref="RichTextBindingHelper"/> class.
            /// </summary>
            /// <param name="richEdit">The richEdit<see cref="RichEditViewer"/>.</param>
            /// <param name="model">The model<see cref="DataSourceProfileConfigurationViewModel"/>.</param>
            public RichTextBindingHelper(RichEditViewer richEdit,
                DataSourceProfileConfigurationViewModel model)
            {
                // The viewer is filled from the model at once, so it shows the current text before
                // any change event arrives.
                _richEdit = richEdit;
                _model = model;
                _richEdit.Text = _model.DataProfileEditor.Text;

                // Hooks the model, editor and viewer events; Unsubscribe detaches each of them
                // again and is called only from Dispose.
                Subscribe();

                // Debounce timer: every StateChanged restarts it and DoFormat stops it, so a burst
                // of state changes at 0, 100 and 200 ms leads to one Format at about 450 ms
                // instead of three. Without the stop, a Windows Forms timer would keep ticking
                // every 250 ms.
                _timer = new System.Windows.Forms.Timer() { Interval = 250 };
                _timer.Tick += _timer_Tick;

                // This menu replaces the viewer's default popup in PopupMenuShowing. The
                // auto-scroll item starts checked and is read on every text change;
                // OnViewModelBinding appends the rule-flag items after it.
                this.Menu = new DevExpress.XtraRichEdit.Menu.RichEditPopupMenu();
                this.Menu.Items.Add((_autoScrollMenuCheckItem = new DevExpress.Utils.Menu.DXMenuCheckItem("Auto scroll", true)));
            }

            /// <summary>
            /// Disposes the resources used by the control.
            /// </summary>
            public void Dispose()
            {
                // Makes Dispose idempotent: a second call returns before detaching handlers or
                // disposing the menu again.
                if (_isDisposed)
                {
                    return;
                }

                _isDisposed = true;

                // Unsubscribe stops the timer first, so a pending tick cannot reformat after the
                // handlers are detached.
                Unsubscribe();

                // The items are removed before the menu is disposed; the rule-flag items added to
                // it are the ones held in the page's _ruleFlagMenuItems list.
                this.Menu.Items.Clear();
                this.Menu.Dispose();
            }

            /// <summary>
            /// The DoFormat.
            /// </summary>
            public void DoFormat()
            {
                // Stops any pending debounced format, because this call formats right away; when
                // called from the tick, this also keeps the tick from repeating.
                _timer.Stop();

                // Format only rebuilds _marks from the current document; the drawing happens
                // later, in the Paint handler.
                Format();

                // The repaint is posted to the UI message queue instead of run inline, so it
                // happens after the current handler ends, including the EndUpdate calls in
                // DataProfileEditor_PropertyChanged, and Paint then draws the new marks.
                _richEdit.BeginInvoke(
                    new System.Action(
                        () =>
                        {
                            _richEdit.Invalidate();
                        }));
            }

            /// <summary>
            /// The _model_PropertyChanged.
            /// </summary>
            /// <param name="sender">The sender<see cref="object"/>.</param>
            /// <param name="e">The e<see cref="PropertyChangedEventArgs"/>.</param>
            private void _model_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
            }

            /// <summary>
            /// The _richEdit_Paint.
            /// </summary>
            /// <param name="sender">The sender<see cref="object"/>.</param>
            /// <param name="e">The e<see cref="System.Windows.Forms.PaintEventArgs"/>.</param>
            private void _richEdit_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
            {
                // With no marks there is nothing to draw, so the Graphics state is neither saved
                // nor restored.
                if (_marks.Count == 0)
                {
                    return;
                }

                // The state is saved because the clip is changed below; the finally block restores
                // it even if drawing throws, so the viewer's own painting is not left clipped.
                var _graphicsState = e.Graphics.Save();

                try
                {
                    // Every fill below is clipped to the client area, so bands that reach past the
                    // top or bottom edge are cut off there.
                    using (e.Graphics.Clip = new Region(_richEdit.ClientBounds))
                    {
                        // The visible range serves twice: to skip marks that are off screen and to
                        // tell which end of a mark lies above or below the view.
                        var documentRange = _richEdit.ActiveView.GetVisiblePagesRange();
                        // The marks come sorted by start offset, and each format colour has alpha
                        // 100 of 255, so where two bands overlap the colours blend instead of one
                        // hiding the other.
                        foreach (var mark in _marks)
                        {
                            // clip to view
                            if (!RichEditHelpers.Intersects(documentRange, mark.Range))
                            {
                                // A mark is skipped only when RichEditHelpers.Intersects reports
                                // no overlap with the visible pages.
                                continue;
                            }

                            // highlight using markformat
                            var format = FormatMap[mark.MarkType];
                            // FormatMap has entries for the four transaction and detail kinds
                            // only, and Format creates only BeginTransaction and EndTransaction
                            // marks, so the lookup above finds a colour. rectBegin and rectEnd end
                            // up as the layout box of each end of the mark, or as a 1-pixel strip
                            // at the client edge when that end is out of view.
                            Rectangle rectBegin, rectEnd;
                            // A mark that starts above and ends below the visible range covers the
                            // whole screen, so the full client area from the view's left edge is
                            // filled and no per-line geometry is needed.
                            if ((mark.Range.Start < documentRange.Start) && (mark.Range.End > documentRange.End))
                            {
                                var bounds = Rectangle.FromLTRB(
                                    _richEdit.ViewBounds.Left,
                                    _richEdit.ClientBounds.Top,
                                    _richEdit.ClientBounds.Right,
                                    _richEdit.ClientBounds.Bottom);
                                using (var brush = new SolidBrush(format.Color))
                                {
                                    e.Graphics.FillRectangle(brush, bounds);
                                    // Leaving through continue still disposes the brush, because
                                    // control exits the using block.
                                    continue;
                                }
                            }

                            // When the start is scrolled off above, the first-line band becomes a
                            // 1-pixel strip at the client top, and the fill between the lines then
                            // runs from just below that strip down to the end line.
                            if (mark.Range.Start < documentRange.Start)
                            {
                                rectBegin = Rectangle.FromLTRB(
                                    _richEdit.ViewBounds.Left,
                                    _richEdit.ClientBounds.Top,
                                    _richEdit.ClientBounds.Right,
                                    _richEdit.ClientBounds.Bottom);
                                // Only the height changes, so Top stays at the client top and
                                // Bottom becomes Top + 1.
                                rectBegin.Height = 1; // 1px
                            }
                            else
                            {
                                // Layout box of the mark's first position; its Left, Top and
                                // Bottom anchor the first-line band below.
                                rectBegin = _richEdit.GetLayoutPhysicalBoundsFromPositionWithOffset(mark.Range.Start);
                            }

                            // An end scrolled off below is handled the same way at the bottom
                            // edge.
                            if (mark.Range.End > documentRange.End)
                            {
                                rectEnd = Rectangle.FromLTRB(
                                    _richEdit.ViewBounds.Left,
                                    _richEdit.ClientBounds.Top,
                                    _richEdit.ClientBounds.Right,
                                    _richEdit.ClientBounds.Bottom);
                                // Moving the rectangle down by its own height puts its Top at the
                                // client bottom: with a client area from 0 to 400 the strip sits
                                // at Y 400 with height 1. It then lies outside the clip, so the
                                // last-line band is clipped away and the fill between the lines
                                // reaches down to 400.
                                rectEnd.Offset(0, rectEnd.Height);
                                rectEnd.Height = 1; // 1px
                            }
                            else
                            {
                                // Layout box of the range end, the position just past the match;
                                // its Left is where the band stops on the last line.
                                rectEnd = _richEdit.GetLayoutPhysicalBoundsFromPositionWithOffset(mark.Range.End);
                            }

                            using (var brush = new SolidBrush(format.Color))
                            {
                                // Equal Y means both ends are on one visual line, so one rectangle
                                // is enough: a start at x 40 and an end at x 120 on a row from Y
                                // 60 to Y 76 fill the box 40..120 × 60..76.
                                if (rectEnd.Y == rectBegin.Y)
                                {
                                    // draw highlight between same line
                                    var bounds = Rectangle.FromLTRB(
                                        rectBegin.Left,
                                        rectBegin.Top,
                                        rectEnd.Left,
                                        rectEnd.Bottom);
                                    e.Graphics.FillRectangle(brush, bounds);
                                    continue;
                                }

                                // end of line
                                var _ = Rectangle.FromLTRB(
                                    rectBegin.Left,
                                    rectBegin.Top,
                                    _richEdit.ClientBounds.Right,
                                    rectBegin.Bottom);
                                // First line: from the mark's start to the right edge of the
                                // client area.
                                e.Graphics.FillRectangle(brush, _);

                                // begin of line
                                var __ = Rectangle.FromLTRB(
                                    _richEdit.ViewBounds.Left,
                                    rectEnd.Top,
                                    rectEnd.Left,
                                    rectEnd.Bottom);
                                // Last line: from the view's left edge up to the end position.
                                e.Graphics.FillRectangle(brush, __);

                                // Full lines between the first and last line are filled only when
                                // a gap exists: with a first row of 60..76 and a last row of
                                // 92..108 the band covers 76..92; for adjacent rows Bottom equals
                                // Top and nothing is drawn.
                                if (rectBegin.Bottom < rectEnd.Top)
                                {
                                    // fill between
                                    var ___ = Rectangle.FromLTRB(
                                        _richEdit.ViewBounds.Left,
                                        rectBegin.Bottom,
                                        _richEdit.ClientBounds.Right,
                                        rectEnd.Top);
                                    e.Graphics.FillRectangle(brush, ___);
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // Removes the clip set above and returns the Graphics object to the state the
                    // viewer handed over.
                    e.Graphics.Restore(_graphicsState);
                }
            }

            /// <summary>
            /// The _richEdit_PopupMenuShowing.
            /// </summary>
            /// <param name="sender">The sender<see cref="object"/>.</param>
            /// <param name="e">The e<see cref="DevExpress.XtraRichEdit.PopupMenuShowingEventArgs"/>.</param>
            private void _richEdit_PopupMenuShowing(object sender, DevExpress.XtraRichEdit.PopupMenuShowingEventArgs e)
            {
                // The same Menu instance is shown every time, so the auto-scroll check state and
                // the rule-flag items persist between popups.
                e.Menu = Menu;
            }

            /// <summary>
            /// The _timer_Tick.
            /// </summary>
            /// <param name="sender">The sender<see cref="object"/>.</param>
            /// <param name="e">The e<see cref="EventArgs"/>.</param>
            private void _timer_Tick(object sender, EventArgs e)
            {
                // The tick formats through DoFormat, which stops the timer, so each restart yields
                // a single format.
                DoFormat();
            }

            /// <summary>
            /// The DataProfileEditor_PropertyChanged.
            /// </summary>
            /// <param name="sender">The sender<see cref="object"/>.</param>
            /// <param name="e">The e<see cref="PropertyChangedEventArgs"/>.</param>
            private void DataProfileEditor_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                // Only a change of Text reloads the viewer; other editor changes reach the
                // highlights through StateChanged and the debounce timer.
                if (e.PropertyName != nameof(DataProfileEditor.Text))
                {
                    return;
                }

                // Both update scopes batch the text swap, the formatting and the caret moves into
                // one layout pass; the finally block closes them in reverse order, even on the
                // early return below.
                _richEdit.BeginUpdate();
                _richEdit.Document.BeginUpdate();
                try
                {
                    // The caret, the selection and the caret's on-screen position are captured
                    // before the text is replaced, so that they can be put back afterwards.
                    var caretPosition = _richEdit.Document.CaretPosition;
                    var selection = _richEdit.Document.Selection;
                    var caretLocation = _richEdit.GetBoundsFromPosition(caretPosition);

                    // The whole text is replaced, not appended to, so all positions taken before
                    // this line refer to the old content.
                    _richEdit.Text = _model.DataProfileEditor.Text;

                    // Formats at once instead of waiting for the timer, because the ranges found
                    // in the old text no longer match the new one.
                    DoFormat();

                    // When no data is being received, the method returns here and the captured
                    // caret and selection are not restored; everything below applies only while
                    // data streams in.
                    if (!_model.IsReceivingData)
                    {
                        return;
                    }

                    // With auto scroll on, the caret is moved to the end only to scroll the view
                    // there; the caret is put back below, so the view follows new data while the
                    // caret and selection stay where they were.
                    if (_autoScrollMenuCheckItem.Checked)
                    {
                        _richEdit.Document.CaretPosition = _richEdit.Document.Range.End;
                        _richEdit.ScrollToCaret();
                    }

                    // Restores the caret and selection captured before the text was replaced.
                    _richEdit.Document.CaretPosition = caretPosition;
                    _richEdit.Document.Selection = selection;
                    // Without auto scroll, the view is scrolled by the vertical shift of the
                    // caret's row, so the same content stays at the same place on screen. A shift
                    // of 300 document units at 96 DPI becomes a scroll of 96 pixels.
                    if (!_autoScrollMenuCheckItem.Checked)
                    {
                        var newCaretLocation = _richEdit.GetBoundsFromPosition(_richEdit.Document.CaretPosition);
                        var scroll = new DevExpress.XtraRichEdit.Commands.ScrollVerticallyByPhysicalOffsetEnsurePageGenerationCommand(_richEdit);

                        scroll.PhysicalOffset = DevExpress.Office.Utils.Units.DocumentsToPixels(
                            newCaretLocation.Y - caretLocation.Y,
                            _richEdit.DpiX);
                        scroll.Execute();
                    }
                }
                finally
                {
                    // Closes the document update before the control update, the reverse of the
                    // opening order.
                    _richEdit.Document.EndUpdate();
                    _richEdit.EndUpdate();
                }
            }

            /// <summary>
            /// The DataProfileEditor_StateChanged.
            /// </summary>
            /// <param name="sender">The sender<see cref="object"/>.</param>
            /// <param name="e">The e<see cref="EventArgs"/>.</param>
            private void DataProfileEditor_StateChanged(object sender, EventArgs e)
            {
                // State changes are only scheduled; several within 250 ms lead to one format.
                ScheduleReformat();
            }

            /// <summary>
            /// The Format.
            /// </summary>
            private void Format()
            {
                // Marks from the previous text are dropped first, so ranges of old content are
                // never painted.
                _marks.Clear();

                // A profile without a TransactionBegin mapping item, its rule text empty or no
                // document: GetRanges returns null and no marks are added.
                var markBegin =
                    GetRanges(_model.DataProfileEditor.GetMappingsTableItems((CentralServer.PosConfigRuleFlags.TransactionBegin)).SingleOrDefault()?.RuleEditor.Text)
                        ?.Select(x => new Mark(MarkType.BeginTransaction, x)) ?? Enumerable.Empty<Mark>();

                // Same lookup for the TransactionEnd rule. SingleOrDefault throws
                // InvalidOperationException when more than one mapping item carries that flag.
                var markEnd =
                    GetRanges(_model.DataProfileEditor.GetMappingsTableItems((CentralServer.PosConfigRuleFlags.TransactionEnd)).SingleOrDefault()?.RuleEditor.Text)
                        ?.Select(x => new Mark(MarkType.EndTransaction, x)) ?? Enumerable.Empty<Mark>();

                // Both lists are merged and sorted by start offset: begin marks at 0 and 120 and
                // an end mark at 80 come out in the order 0, 80, 120.
                var ordered = markBegin.Concat(markEnd).OrderBy(x => x.Range.Start.ToInt());
                _marks.AddRange(ordered);
            }

            /// <summary>
            /// The GetRanges.
            /// </summary>
            /// <param name="text">The text<see cref="string"/>.</param>
            /// <returns>The <see cref="IList{DevExpress.XtraRichEdit.API.Native.DocumentRange}"/>.</returns>
            private IList<DevExpress.XtraRichEdit.API.Native.DocumentRange> GetRanges(string text)
            {
                // Returns null rather than an empty list; the callers turn null into
                // Enumerable.Empty through ?. and ??.
                if (string.IsNullOrEmpty(text))
                {
                    return null;
                }

                // Without a document there is nothing to search.
                if (_richEdit.Document == null)
                {
                    return null;
                }

                // Returns a range for every case-sensitive occurrence of the rule text, so a rule
                // text of "HDR" does not match "hdr".
                return _richEdit.Document.FindAll(text, DevExpress.XtraRichEdit.API.Native.SearchOptions.CaseSensitive);
            }

            /// <summary>
            /// The model_DataUpdated.
            /// </summary>
            /// <param name="sender">The sender<see cref="object"/>.</param>
            /// <param name="e">The e<see cref="DataSourceProfileConfigurationViewModel.DataUpdatedArgs"/>.</param>
            private void model_DataUpdated(object sender, DataSourceProfileConfigurationViewModel.DataUpdatedArgs e)
            {
            }

            /// <summary>
            /// The ScheduleReformat.
            /// </summary>
            private void ScheduleReformat()
            {
                // Stopping before starting resets the countdown, so each call pushes the format a
                // full 250 ms into the future.
                _timer.Stop();
                _timer.Start();
            }

            /// <summary>
            /// The Subscribe.
            /// </summary>
            private void Subscribe()
            {
                // Each handler added here has a matching removal in Unsubscribe; a handler added
                // here without one would keep the helper attached to the model after Dispose.
                _model.PropertyChanged += _model_PropertyChanged;
                _model.DataProfileEditor.PropertyChanged += this.DataProfileEditor_PropertyChanged;
                _model.DataProfileEditor.StateChanged += this.DataProfileEditor_StateChanged;
                _model.DataUpdated += this.model_DataUpdated;
                _richEdit.Paint += _richEdit_Paint;
                _richEdit.PopupMenuShowing += _richEdit_PopupMenuShowing;
            }

            /// <summary>
            /// The Unsubscribe.
            /// </summary>
            private void Unsubscribe()
            {
                // The timer is stopped before the handlers are detached, so no queued tick formats
                // a viewer that is no longer tracked.
                _timer.Stop();

                _model.DataUpdated -= this.model_DataUpdated;
                _model.DataProfileEditor.PropertyChanged -= DataProfileEditor_PropertyChanged;
                _model.DataProfileEditor.StateChanged -= DataProfileEditor_StateChanged;
                _model.PropertyChanged -= _model_PropertyChanged;
                _richEdit.PopupMenuShowing -= this._richEdit_PopupMenuShowing;
                _richEdit.Paint -= this._richEdit_Paint;
            }
        }

        /// <summary>
        /// Gets the _ruleFlagMenuItems.
        /// </summary>
        private readonly List<(CentralServer.PosConfigRuleFlags, DXMenuItem)> _ruleFlagMenuItems = new List<(CentralServer.PosConfigRuleFlags, DXMenuItem)>()
            {
                {
                    (CentralServer.PosConfigRuleFlags.TransactionBegin, new DevExpress.Utils.Menu.DXMenuItem("Transaction begin"))
                },
                {
                    (CentralServer.PosConfigRuleFlags.HeaderEnd, new DevExpress.Utils.Menu.DXMenuItem("Header end"))
                },
                {
                    (CentralServer.PosConfigRuleFlags.DetailBegin, new DevExpress.Utils.Menu.DXMenuItem("Detail begin"))
                },
                {
                    (CentralServer.PosConfigRuleFlags.DetailEnd, new DevExpress.Utils.Menu.DXMenuItem("Detail end"))
                },
                {
                    (CentralServer.PosConfigRuleFlags.FooterBegin, new DevExpress.Utils.Menu.DXMenuItem("Footer begin"))
                },
                {
                    (CentralServer.PosConfigRuleFlags.TransactionEnd, new DevExpress.Utils.Menu.DXMenuItem("Transaction end"))
                },
            };

        /// <summary>
        /// Initializes a new instance of the <see cref="DataSourceProfileConfigurationPageView"/> class.
        /// </summary>
        public DataSourceProfileConfigurationPageView()
        {
            // The designer-created controls must exist before any of the customizations below
            // touch them.
            InitializeComponent();

            // Customize encoding lookup edit
            _encoding.Properties.Columns.Clear();
            // The list shows one DisplayName column, while the edit value is the numeric CodePage;
            // that number is what the binding writes to DataProfileEditor.CodePage.
            _encoding.Properties.Columns.Add(new LookUpColumnInfo(nameof(EncodingInfo.DisplayName)));
            _encoding.Properties.DisplayMember = nameof(EncodingInfo.DisplayName);
            _encoding.Properties.ValueMember = nameof(EncodingInfo.CodePage);
            _encoding.Properties.DefaultUi(); // Fixes problem with trailing characters
            // With AutoFilter, typing into the editor narrows the list of encodings.
            _encoding.Properties.SearchMode = SearchMode.AutoFilter;
            _encoding.Properties.TextEditStyle = TextEditStyles.Standard;

            _encoding.Properties.UseCustomDataAdapterFilter = true;
            // The list is filled from Encoding.GetEncodings, that is, with every encoding the
            // runtime reports.
            _encoding.Properties.DataSource = new List<EncodingInfo>(Encoding.GetEncodings());

            // Customize line ending lookup edit
            _lineEnding.Properties.FormatForLookupEntry();
            _lineEnding.Properties.DefaultUi(); // Fixes problem with trailing characters
            // Each change of line ending updates the visibility of the custom line ending editor.
            _lineEnding.EditValueChanged += _lineEnding_EditValueChanged;

            // Left panel's customization
            _parametersTable.MaximumSize = new Size(
                _parametersTable.Padding.Horizontal +
                _encoding.MaximumSize.Width +
                _encoding.Margin.Horizontal +
                _detectLineEnding.Width +
                _detectLineEnding.Margin.Horizontal,
                0);
            // The maximum width set just above adds up the table padding, the encoding editor's
            // maximum width and margins, and the detect button's width and margins; a height of 0
            // leaves the height unbounded. Setting the panel's MinSize to the table's minimum
            // width keeps the splitter from squeezing the parameters below it.
            _topContainer.Panel1.MinSize = _parametersTable.MinimumSize.Width;
            // The maximum side is enforced while dragging, in _topContainer_SplitterMoving.
            _topContainer.SplitterMoving += _topContainer_SplitterMoving;

            // Rich edit customizations
            _richEdit.SelectionChanged += this.OnRichEditOnSelectionChanged;

            // Buttons
            _loadButtonsTable.SizeChanged += _loadButtonsTable_SizeChanged;
            // Called once by hand, so the button column gets its width before any resize happens.
            _loadButtonsTable_SizeChanged(_loadButtonsTable, EventArgs.Empty);

            // Lets the parameters scroll when the panel is smaller than the table.
            _topContainer.Panel1.AutoScroll = true;

            // Bindings
            ViewModelBinding += this.OnViewModelBinding;
        }

        /// <summary>
        /// Gets the view model of the page.
        /// </summary>
        private new DataSourceProfileConfigurationViewModel ViewModel => (DataSourceProfileConfigurationViewModel)base.ViewModel;

        /// <summary>
        /// The _loadButtonsTable_SizeChanged.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void _loadButtonsTable_SizeChanged(object sender, EventArgs e)
        {
            // A proposed size of 0 × 0 asks for the table's natural size; only its width is
            // applied, and the scrollable control keeps its current height.
            var size = _loadButtonsTable.GetPreferredSize(new Size(0, 0));
            _cscXtraScrollableControl1.ClientSize = new Size(size.Width, _cscXtraScrollableControl1.ClientSize.Height);
        }

        /// <summary>
        /// The _lineEnding_EditValueChanged.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void _lineEnding_EditValueChanged(object sender, EventArgs e)
        {
            // The custom line ending editor is shown only when the chosen value is not one of
            // DataProfileEditor.BuiltInLineEndings; choosing a built-in ending hides it.
            _customLineEnding.Visible = !DataProfileEditor.BuiltInLineEndings.Contains(
                _lineEnding.EditValue);
        }

        /// <summary>
        /// The _topContainer_SplitterMoving.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="SplitMovingEventArgs"/>.</param>
        private void _topContainer_SplitterMoving(object sender, SplitMovingEventArgs e)
        {
            // Drags are allowed up to the parameters' maximum width: with a maximum of 400, a
            // position of 380 passes and 420 is cancelled.
            if (e.CurrentPosition <= _parametersTable.MaximumSize.Width)
            {
                return;
            }

            e.Cancel = true;
        }

        /// <summary>
        /// The OnRichEditOnSelectionChanged.
        /// </summary>
        /// <param name="c">The c<see cref="object"/>.</param>
        /// <param name="eee">The eee<see cref="EventArgs"/>.</param>
        private void OnRichEditOnSelectionChanged(object c, EventArgs eee)
        {
            // Selection changes can arrive before a view model is attached; the cast of a null
            // base.ViewModel yields null, and the update is skipped.
            if (ViewModel == null)
            {
                return;
            }

            // Every selection change pushes the selected text to the editor model.
            ViewModel.DataProfileEditor.SelectionText = _richEdit.GetSelectionText();
        }

        /// <summary>
        /// The OnViewModelBinding.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // The viewer is emptied first; the helper created below loads the model's text into
            // it.
            _richEdit.Document.Text = String.Empty;

            // Syncs the model with the current selection, which is empty after the clear above.
            this.ViewModel.DataProfileEditor.SelectionText = _richEdit.GetSelectionText();
            // The line ending choices come from the editor model, not from the designer.
            _lineEnding.Properties.DataSource = ViewModel.DataProfileEditor.LineEndings;

            // Button bindings
            ControlBindings.AddCommandBinding(
                _loadFromDataSource,
                ViewModel.LoadFromDataProfileCommand,
                BindingOptions.OneWay);
            // All buttons are bound one way to view model commands, so clicks run the commands and
            // the commands drive the buttons' state.
            ControlBindings.AddCommandBinding(
               _saveToFile,
               ViewModel.SaveToFileCommand,
               BindingOptions.OneWay);
            ControlBindings.AddCommandBinding(
                _loadFromFile,
                ViewModel.LoadFromFileCommand,
                BindingOptions.OneWay);
            ControlBindings.AddCommandBinding(
                    _clear,
                    ViewModel.ClearCommand,
                    BindingOptions.OneWay);
            ControlBindings.AddCommandBinding(
                    _stop,
                    ViewModel.StopCommand,
                    BindingOptions.OneWay);
            ControlBindings.AddCommandBinding(
                    _test,
                    ViewModel.TestCommand,
                    BindingOptions.OneWay);

            // Additional bindings.
            ControlBindings.AddBinding(
                _encoding,
                x => x.EditValue,
                ViewModel,
                x => x.DataProfileEditor.CodePage,
                null,
                null,
                DataSourceUpdateMode.OnPropertyChanged,
                false);
            // Like the encoding binding above, each editor binding writes to the model on every
            // property change, not on validation, so edits reach DataProfileEditor at once.
            ControlBindings.AddBinding(
                _lineEnding,
                x => x.EditValue,
                ViewModel,
                x => x.DataProfileEditor.LineEndingType,
                null,
                null,
                DataSourceUpdateMode.OnPropertyChanged,
                false);
            ControlBindings.AddBinding(
                _customLineEnding,
                x => x.EditValue,
                ViewModel,
                x => x.DataProfileEditor.CustomLineEnding,
                null,
                null,
                DataSourceUpdateMode.OnPropertyChanged,
                false);
            ControlBindings.AddBinding(
                _removeNonPrintableCharacters,
                x => x.EditValue,
                ViewModel,
                x => x.DataProfileEditor.RemoveNonPrintableCharacters,
                null,
                null,
                DataSourceUpdateMode.OnPropertyChanged,
                false);

            // Detecting the line ending is a command on the editor model, not on the page view
            // model.
            ControlBindings.AddCommandBinding(_detectLineEnding, ViewModel.DataProfileEditor.DetectLineEndingCommand, BindingOptions.OneWay);

            // Created after the clear above, so the helper starts from the model's current text.
            var richEdit = new RichTextBindingHelper(_richEdit, ViewModel);
            // Each rule-flag item runs SetRuleTextCommand with its own flag as parameter and is
            // appended to the helper's menu after the auto-scroll item.
            foreach (var (flagValue, menu) in _ruleFlagMenuItems)
            {
                this.ControlBindings.AddCommandBinding(
                    control:
                    menu,
                    command:
                    ViewModel.DataProfileEditor.SetRuleTextCommand,
                    options: BindingOptions.OneWay,
                    param: flagValue);
                richEdit.Menu.Items.Add(menu);
            }

            // The helper is registered with ControlBindings instead of being stored in a field of
            // the page.
            this.ControlBindings.Register(richEdit);
            // FieldNames maps model property names to caption text; LineEndingType and
            // CustomLineEnding both use the line ending caption.
            this.ViewModel.DataProfileEditor.FieldNames[nameof(DataProfileEditor.CodePage)] = _encodingCaption.Text;
            this.ViewModel.DataProfileEditor.FieldNames[nameof(DataProfileEditor.LineEndingType)] = _lineEndingCaption.Text;
            this.ViewModel.DataProfileEditor.FieldNames[nameof(DataProfileEditor.CustomLineEnding)] = _lineEndingCaption.Text;
            // The mappings view model is assigned inside an UpdateManager scope in External mode,
            // which ends when the using block disposes it.
            using (new UpdateManager(ViewModel, UpdateManager.UpdateMode.External))
            {
                _mappingsView.ViewModel = ViewModel.DataProfileEditor.MappingsViewModel;
            }

            // The error manager takes its property errors from the view model and is registered
            // with ControlBindings like the helper.
            var errorManager = new DxPropertyErrorManager(this)
            {
                DataSource = ViewModel,
            };
            this.ControlBindings.Register(errorManager);
        }
    }
}
