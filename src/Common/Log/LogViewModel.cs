/*
 * Keeps the log dialog's lines as a flat list of tree items: the first line of each log entry is a
 * root, and later lines or over-long tails are children that point to it by id. Every AddLog
 * overload goes through OnLog. OnLog builds all the new items first, then appends them in one
 * batch with list-change events suspended, dropping the oldest items beyond MaxItems. Parse turns
 * tab-separated text into a LogLine and reads its severity from the fourth field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Logging;

namespace Garvanex.Shell.Views.Common.Log
{
    /// <summary>
    /// Log dialog.
    /// </summary>
    public class LogViewModel : DialogViewModel
    {
        private bool _isEnabled = true;
        /// <summary>
        /// _id numbers individual tree items and is reset by Clear. _entryId numbers source log
        /// lines, is never reset, and keeps SourceId increasing across clears.
        /// </summary>
        private uint _id;
        private uint _entryId;

        /// <summary>
        /// Items.
        /// </summary>
        public BindingList<LogTreeItem> Items { get; } = new BindingList<LogTreeItem>();

        /// <summary>
        /// Max items visible.
        /// </summary>
        public int MaxItems { get; set; } = 500000;

        /// <summary>
        /// Set this to <see langword="false"/> to not add log items.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsEnabled
        {
            get => _isEnabled;
            set => SetField2(ref _isEnabled, value);
        }

        /// <summary>
        /// Add a log event to the items list.
        /// </summary>
        /// <param name="logLines">Log event.</param>
        public void AddLog(List<LogLine> logLines)
        {
            OnLog(new LogEventArgs(logLines));
        }

        /// <summary>
        /// Add a log event to the items list.
        /// </summary>
        /// <param name="logLine">Log line.</param>
        public void AddLog(LogLine logLine)
        {
            OnLog(new LogEventArgs(new List<LogLine> {logLine}));
        }

        /// <summary>
        /// Add a log event to the items list.
        /// </summary>
        /// <param name="text">Log text.</param>
        /// <param name="severity">Log severity.</param>
        public void AddLog(string text, EventSeverity severity = EventSeverity.Debug)
        {
            // Plain text logged without a severity is recorded as Debug.
            OnLog(new LogEventArgs(new List<LogLine> {new LogLine {Text = text, Severity = severity}}));
        }

        /// <summary>
        /// Clear all items.
        /// </summary>
        public void Clear()
        {
            _id = 0;
            Items.Clear();
        }

        private uint GetNextId()
        {
            // After UInt32.MaxValue the counter wraps to 1, so 0 is never handed out.
            _id = _id == UInt32.MaxValue ? 1 : _id + 1;
            return _id;
        }

        private uint GetNextEntryId()
        {
            _entryId = _entryId == UInt32.MaxValue ? 1 : _entryId + 1;
            return _entryId;
        }

        private void OnLog(LogEventArgs e)
        {
            // Items are collected locally first, so the bound list is changed only inside the
            // suspended block.
            var itemsToAdd = new List<LogTreeItem>();
            foreach (var logLine in e.Lines)
            {
                AddItems(logLine, itemsToAdd);
            }

            // must be done this way to be able to addrange with row events suspended.
            using (Items.SuspendListChangedEvents(true))
            {
                Items.AddRange(itemsToAdd);
                // Removes from the front, oldest first. For example, 500003 items with MaxItems
                // 500000 lose their first 3.
                while (Items.Count > MaxItems)
                {
                    Items.RemoveAt(0);
                }

                // Trimming can leave a child at the front whose root was removed; a single leading
                // child is dropped here.
                if (Items.Count > 0 && !Items[0].IsRoot)
                {
                    Items.RemoveAt(0);
                }
            }
        }

        private void AddItems(LogLine logLine, List<LogTreeItem> items)
        {
            // All items produced from this log line share one SourceId.
            var sourceIndex = GetNextEntryId();

            // StringReader throws ArgumentNullException for null Text. Empty Text gives a null
            // first line, which becomes a root with null text and no children.
            using (var reader = new StringReader(logLine.Text))
            {
                var line = reader.ReadLine();
                LogTreeItem item;

                // The local function reads item when it is called, so children attach to whichever
                // root was assigned before the call. Each portion from Split(8192) becomes a
                // separate child.
                void AddSubItem(string text)
                {
                    foreach (var portion in text.Split(8192))
                    {
                        var itemPortion = new LogTreeItem
                        {
                            Id = GetNextId(),
                            ParentId = item.Id,
                            Text = portion,
                            LogLine = logLine,
                            SourceId = sourceIndex
                        };
                        AddLogItem(itemPortion, items);
                    }
                }

                if (line?.Length > 1024)
                {
                    // try and find a nice place to cut
                    var index = line.LastIndexOfAny(new []{' ', '\t'}, 256, 200) + 1;
                    if (index < 1)
                    {
                        index = 1024;
                    }

                    item = new LogTreeItem
                    {
                        Id = GetNextId(),
                        ParentId = null,
                        Text = line.Substring(0, index),
                        LogLine = logLine,
                        IsTrimmed = true,
                        SourceId = sourceIndex
                    };
                    AddLogItem(item, items);

                    // The rest of the over-long first line is added as children under the trimmed
                    // root.
                    AddSubItem(line.Substring(index, line.Length - index));
                }
                else
                {
                    item = new LogTreeItem
                    {
                        Id = GetNextId(),
                        ParentId = null,
                        Text = line,
                        LogLine = logLine,
                        SourceId = sourceIndex
                    };
                    AddLogItem(item, items);
                }

                // following lines become children of the first line
                while ((line = reader.ReadLine()) != null)
                {
                    AddSubItem(line);
                }
            }
        }

        private void AddLogItem(LogTreeItem item, List<LogTreeItem> items)
        {
            items.Add(item);
        }

        /// <summary>
        /// Create and parse <see cref="LogLine"/> from a text string.
        /// </summary>
        /// <param name="text">Text log item.</param>
        /// <returns>Parsed line.</returns>
        public static LogLine Parse(string text)
        {
            var line = new LogLine {Text = text};
            if (text == null)
            {
                return line;
            }

            // Fields are tab-separated, and the fourth field is matched case-insensitively. For
            // example, "a\tb\tc\twarn" gives Warning. Fewer than four fields leave Severity unset
            // here.
            var split = text.Split('\t');
            if (split.Length > 3)
            {
                switch (split[3].ToUpper())
                {
                    case "TRACE":
                        line.Severity = EventSeverity.Trace;
                        break;
                    case "DEBUG":
                        line.Severity = EventSeverity.Debug;
                        break;
                    case "INFO":
                    case "INFORMATION":
                        line.Severity = EventSeverity.Information;
                        break;
                    case "WARN":
                    case "WARNING":
                        line.Severity = EventSeverity.Warning;
                        break;
                    case "ERROR":
                    case "FATAL":
                    case "CRITICAL":
                        line.Severity = EventSeverity.Error;
                        break;
                    // Unrecognised level names are treated as Debug.
                    default:
                        line.Severity = EventSeverity.Debug;
                        break;
                }
            }

            return line;
        }
    }
}
