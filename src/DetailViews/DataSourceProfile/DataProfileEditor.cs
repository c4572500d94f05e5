/*
 * Edits how raw source data is decoded and mapped. The byte sample in Data becomes Text through a
 * PosDataParser built from the current code page and line ending, and selected text can be written
 * into the mapping rules. Setting CodePage, Data or RemoveNonPrintableCharacters stores the value
 * and, when SetField reports a change, regenerates Text and calls UpdateState. The line ending is
 * kept as two tracked fields, a built-in type and a custom string, which LineEnding combines. Two
 * commands act on Text: one picks the most frequent built-in ending, the other writes
 * SelectionText into the mapping rule of a given type through MappingsViewModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Bindings.Commands.Generic;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    public class DataProfileEditor : ChangeableViewModel
    {
        /// <summary>
        /// Order matters: detection keeps the earliest entry on equal counts, and CR+LF comes
        /// before its parts LF and CR.
        /// </summary>
        public static readonly List<string> BuiltInLineEndings = new List<string> { "\r\n", "\n", "\r" };
        public readonly IList<ILookupEntry> LineEndings;

        [TrackChanges]
        int _codePage;

        [TrackChanges]
        string _customLineEnding;

        /// <summary>
        /// Starts as an empty array so the code page and flag setters have bytes to reprocess
        /// before Data is first assigned.
        /// </summary>
        byte[] _bytes = new byte[0];

        [TrackChanges]
        string _lineEndingType;

        [TrackChanges]
        bool _removeNonPrintableCharacters;

        string _selectionText;

        public DataProfileEditor(DataSourceProfileEditDataContext context)
        {
            // The mappings sub model gets the same edit data context that the view shares between
            // its pages.
            this.MappingsViewModel = new MappingsViewModel(this, context);
            this.RegisterSubModel(() => this.MappingsViewModel);

            this.Validation = ValidationType.ConditionalRulesBased;
            // The Custom entry's empty key matches the empty LineEndingType that makes LineEnding
            // fall back to CustomLineEnding.
            this.LineEndings = new List<ILookupEntry>
            {
                new LookupEntry<string>("\r\n", "CR+LF"),
                new LookupEntry<string>("\n", "LF"),
                new LookupEntry<string>("\r", "CR"),
                new LookupEntry<string>(string.Empty,"Custom")
            };

            this.SetRuleTextCommand = new HardCommand<PosConfigRuleFlags>(this.ExecuteSetRuleTextCommand, this.CanExecuteSetRuleTextCommand);
            this.DetectLineEndingCommand = new HardCommand(ExecuteDetectLineEndingCommand, CanExecuteDetectLineEndingCommand);
        }

        public ICommand SetRuleTextCommand { get; set; }

        [NotifyPropertyChanged(false)]
        public int CodePage
        {
            get { return _codePage; }
            set
            {
                // SetField stores the value before ProcessText runs, so the parser is built with
                // the new code page.
                if (SetField(ref _codePage, value))
                {
                    this.Text = ProcessText(_bytes);
                    UpdateState();
                }
            }
        }

        public string CustomLineEnding
        {
            get { return _customLineEnding; }
            set { this.SetProperty2(ref _customLineEnding, value); }
        }

        [NotifyPropertyChanged(false)]
        public byte[] Data
        {
            get { return _bytes; }
            set
            {
                if (SetField(ref _bytes, value))
                {
                    this.Text = ProcessText(_bytes);
                    UpdateState();
                }
            }
        }

        public ICommand DetectLineEndingCommand { get; }

        [TrackChanges]
        public string LineEnding
        {
            get
            {
                // Only the empty string selects the custom value; a null LineEndingType, as before
                // either field is set, is returned as is.
                return this.LineEndingType != string.Empty
                    ? this.LineEndingType
                    : this.CustomLineEnding;
            }
            set
            {
                // A value in BuiltInLineEndings becomes the type and clears the custom string.
                // Anything else, null included, empties the type and is stored as custom, so the
                // getter reads back the value that was set.
                if (BuiltInLineEndings.Contains(value))
                {
                    this.LineEndingType = value;
                    this.CustomLineEnding = string.Empty;
                }
                else
                {
                    this.LineEndingType = string.Empty;
                    this.CustomLineEnding = value;
                }
            }
        }

        public string LineEndingType
        {
            get { return _lineEndingType; }
            set { this.SetProperty2(ref _lineEndingType, value); }
        }

        [TrackChanges(TrackChangesDetectionOptions.Recursive)]
        public MappingsViewModel MappingsViewModel { get; private set; }

        [NotifyPropertyChanged(false)]
        public bool RemoveNonPrintableCharacters
        {
            get { return _removeNonPrintableCharacters; }
            set
            {
                if (SetField(ref _removeNonPrintableCharacters, value))
                {
                    this.Text = ProcessText(_bytes);
                    UpdateState();
                }
            }
        }

        [NotifyPropertyChanged(false)]
        public string SelectionText
        {
            get { return _selectionText; }
            set
            {
                if (SetField(ref _selectionText, value))
                {
                    UpdateState();
                }
            }
        }

        [NotifyPropertyChanged(false)]
        public string Text { get; private set; }

        public IEnumerable<MappingsTableItem> GetMappingsTableItems(PosConfigRuleFlags type)
        {
            return this.MappingsViewModel.TableViewModel.Items.Where(x => x.RuleEditor.Type == type);
        }

        public string ProcessText(byte[] bytes)
        {
            // Built from CodePage and LineEnding as they are at call time, so a later change to
            // either takes effect only on the next call; the parser is disposed after this single
            // conversion.
            DataSourceProfilePosConfig posConfig = new DataSourceProfilePosConfig
            {
                CharacterSet = this.CodePage,
                LineSeparator = this.LineEnding
            };
            using (PosDataParser parser = new PosDataParser(posConfig))
                return parser.ConvertData(bytes);
        }

        bool CanExecuteDetectLineEndingCommand()
        {
            // Requires at least one built-in ending in Text, which also keeps the execute method
            // off a null Text.
            return this.Text != null && BuiltInLineEndings.Any(ending => this.Text.Contains(ending));
        }


        bool CanExecuteSetRuleTextCommand(PosConfigRuleFlags arg)
        {
            return !string.IsNullOrEmpty(this.SelectionText);
        }

        void ExecuteDetectLineEndingCommand()
        {
            string currentKey = null;
            int currentCount = 0;
            foreach (string key in DataProfileEditor.BuiltInLineEndings)
            {
                // A later key replaces the current one only with a strictly higher count, so ties
                // keep the earlier entry of BuiltInLineEndings.
                int count = this.Text.Count(key);
                if (currentKey == null || count > currentCount)
                {
                    currentKey = key;
                    currentCount = count;
                }
            }

            // Nothing changes when no built-in ending was found; only LineEndingType is set, and
            // the custom string keeps its value.
            if (currentCount > 0)
                this.LineEndingType = currentKey;
        }

        void ExecuteSetRuleTextCommand(PosConfigRuleFlags parameter)
        {
            this.SetText(parameter, this.SelectionText);
        }


        void SetText(PosConfigRuleFlags type, string text)
        {
            // Single throws when no mapping item, or more than one, has this rule type.
            this.GetMappingsTableItems(type).Single().Action(x =>
            {
                // The item is made current before its expression is written and ApplyCommand runs,
                // with IsRegExp cleared so the text is not flagged as a regular expression.
                this.MappingsViewModel.TableViewModel.Current = x;
                this.MappingsViewModel.EditorViewModel.Expression = text;
                this.MappingsViewModel.EditorViewModel.IsRegExp = false;
                this.MappingsViewModel.EditorViewModel.ApplyCommand.Execute();
            });
        }
    }
}
