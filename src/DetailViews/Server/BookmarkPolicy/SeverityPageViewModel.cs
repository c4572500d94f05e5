/*
 * Edits a severity-to-color map as an ordered list of table rows, with an editor for one row at a
 * time. Severities must be assigned before Load, which builds a baseline snapshot and a separate
 * editable copy of the rows. The table's current row drives what the editor shows. Editor saves
 * insert new rows or refresh edited ones, and editor cancels point the editor back at the current
 * row. Change tracking compares the editable rows against the snapshot, and Save writes the rows
 * back into Severities.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.Server.BookmarkPolicy
{
    [Csc.Infrastructure.Bindings.View(typeof(SeverityPageView))]
    public class SeverityPageViewModel : PageViewModel
    {
        public Dictionary<CentralServer.Severity, Color> Severities { get; set; }
        /// <summary>
        /// Baseline rows from the last Load, kept as separate instances from the table rows so that
        /// edits in the table leave them untouched.
        /// </summary>
        readonly List<SeverityTableItem> _list = new List<SeverityTableItem>();
        private readonly EqualityComparer _comparer;
        public SeverityPageViewModel()
        {
            // Change detection compares rows by Severity and Color, the two properties registered
            // below.
            _comparer = new EqualityComparer();
            _comparer.Clear<SeverityTableItem>();
            _comparer.AddProperty<SeverityTableItem, CentralServer.Severity>(x => x.Severity);
            _comparer.AddProperty<SeverityTableItem, Color>(x => x.Color);

            EditorViewModel = new SeverityEditorViewModel(this);

            TableViewModel = new SeverityTableViewModel(); 

            TableViewModel.CurrentChanged += IndicatorStatesTableViewModelCurrentChanged;
            TableViewModel.Items.ListChanged += Items_ListChanged;

            EditorViewModel.Saved += IndicatorStateEditorViewModel_Saved;
            EditorViewModel.Cancelled += IndicatorStateEditorViewModel_Cancelled;

            // Registers GetIsListChanged as the delegate that reports whether the page holds
            // changes.
            RegisterGetIsChangedDelegate(GetIsListChanged);
        }

        public SeverityEditorViewModel EditorViewModel { get; private set; }

        public SeverityTableViewModel TableViewModel { get; private set; }





        public override void Load()
        {
            // Both lists are rebuilt in ascending enum order of the keys; a null Severities makes
            // OrderBy throw.
            _list.Clear();
            TableViewModel.Items.Clear();

            foreach (var severities in Severities.OrderBy(x => x.Key))
            {
                // Two new objects are built per entry, so a color edited in a table row never
                // changes the matching baseline row.
                _list.Add(new SeverityTableItem
                              {
                                  Color = severities.Value,
                                  Severity = severities.Key
                              });
                TableViewModel.Items.Add(new SeverityTableItem
                                             {
                                                 Color = severities.Value,
                                                 Severity = severities.Key
                                             });
            }
        }


        public override void Save()
        {
            // Rebuilds the map from the table rows; ToDictionary throws ArgumentException if two
            // rows share a Severity.
            Severities = TableViewModel.Items.OrderBy(x => x.Severity).ToDictionary(x => x.Severity, x => x.Color);
        }


        private bool GetIsListChanged()
        {
            // Compares element by element, so a different count, order, severity or color counts
            // as a change; inserting one row, for example, makes the counts differ and returns
            // true.
            return !_list.SequenceEqual(TableViewModel.Items, _comparer.GetComparer<SeverityTableItem>());
        }
        void IndicatorStateEditorViewModel_Cancelled(object sender, SeverityEditorViewModel.EditItemEventArgs e)
        {
            EditorViewModel.TableItem = TableViewModel.Current;
        }

        void IndicatorStateEditorViewModel_Saved(object sender, SeverityEditorViewModel.EditItemEventArgs e)
        {
            if (e.Item.IsNew)
            {
                // A new row goes just after the current row: with the current row at index 2,
                // index becomes 3. With no current row, -1 becomes 0 and the new row goes first.
                int index = TableViewModel.Current != null ? TableViewModel.Items.IndexOf(TableViewModel.Current) : -1;
                TableViewModel.Items.Insert(++index, e.Item);
                // Cleared once the row is inserted, so a later save of the same item only
                // refreshes bindings and does not insert it again.
                e.Item.IsNew = false;
                TableViewModel.Current = e.Item;
            }
            // Runs for edited rows as well as new ones, refreshing the bound grid either way.
            TableViewModel.Items.ResetBindings();
        }

        void IndicatorStatesTableViewModelCurrentChanged(object sender, EventArgs e)
        {
            EditorViewModel.TableItem = TableViewModel.Current;
        }

        void Items_ListChanged(object sender, ListChangedEventArgs e)
        {
            Update();
        }
    }
}
