/*
 * Edits an indicator's list of states through a table and an editor. Load copies States into the
 * table and into a private snapshot, and Save rebuilds States from the table in table order. The
 * page counts as changed when the table differs from the snapshot by title or color. The editor's
 * Saved event inserts new items after the current row, and changing the current row loads it into
 * the editor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Csc.Views;
using CentralServer;
using Csc.Infrastructure.Extensions;

namespace Garvanex.Shell.Views.DetailViews.Indicator
{
    [View(typeof(IndicatorStatesPageView))]
    public class IndicatorStatesPageViewModel : PageViewModel
    {
        public IndicatorStateEditorViewModel EditorViewModel { get; private set; }
        public IndicatorStatesTableViewModel TableViewModel { get; private set; }

        public IndicatorStatesPageViewModel()
        {
            // Equality looks only at Title and Color, so differences in Index or IsNew alone never
            // mark the list as changed.
            _comparer = new EqualityComparer();
            _comparer.Clear<IndicatorStatesTableItem>();
            _comparer.AddProperty<IndicatorStatesTableItem, string>(x => x.Title);
            _comparer.AddProperty<IndicatorStatesTableItem, System.Drawing.Color>(x => x.Color);

            EditorViewModel = new IndicatorStateEditorViewModel(this);
            TableViewModel = new IndicatorStatesTableViewModel();
            TableViewModel.CurrentChanged += IndicatorStatesTableViewModelCurrentChanged;
            TableViewModel.Items.ListChanged += Items_ListChanged;
            EditorViewModel.Saved += IndicatorStateEditorViewModel_Saved;
            EditorViewModel.Cancelled += IndicatorStateEditorViewModel_Cancelled;

            RegisterGetIsChangedDelegate(GetIsListChanged);
        }

        private readonly EqualityComparer _comparer;

        /// <summary>
        /// The caller fills States before Load and reads it after Save.
        /// </summary>
        public readonly List<CentralServer.Indicator.State> States = new List<CentralServer.Indicator.State>();
        /// <summary>
        /// A snapshot taken at load time; GetIsListChanged compares the live table against it.
        /// </summary>
        private readonly List<IndicatorStatesTableItem> _list = new List<IndicatorStatesTableItem>(); 

        public override void Load()
        {
            _list.Clear();
            TableViewModel.Items.Clear();
            for (int i = 0; i < States.Count; i++)
            {
                var state = States[i];
                _list.Add(new IndicatorStatesTableItem() { Color = System.Drawing.Color.FromArgb(state.ArgbColor), Title = state.Title, Index = i });
                // A separate instance from the snapshot item, so editing the table row leaves the
                // snapshot unchanged.
                TableViewModel.Items.Add(new IndicatorStatesTableItem() { Color = System.Drawing.Color.FromArgb(state.ArgbColor), Title = state.Title, Index = i });
            }
        }

        public override void Save()
        {
            // Row order becomes state order, so whichever row is first after editing becomes the
            // state at index 0.
            States.Clear();
            foreach (var item in TableViewModel.Items)
            {
                States.Add(new CentralServer.Indicator.State()
                {
                    ArgbColor = item.Color.ToArgb(),
                    Title = item.Title,
                });
            }
        }

        private bool GetIsListChanged()
        {
            var comparer = _comparer.GetComparer<IndicatorStatesTableItem>();
            return !_list.SequenceEqual(TableViewModel.Items, comparer);
        }

        private void IndicatorStateEditorViewModel_Cancelled(object sender, IndicatorStateEditorViewModel.EditItemEventArgs e)
        {
            // Cancelling reloads the current row into the editor, which discards the unsaved
            // edits.
            EditorViewModel.TableItem = TableViewModel.Current;
        }

        private void IndicatorStateEditorViewModel_Saved(object sender, IndicatorStateEditorViewModel.EditItemEventArgs e)
        {
            if (e.Item.IsNew)
            {
                // добавляем после текущего элемента в таблице
                var pos = TableViewModel.Current != null ? TableViewModel.Items.IndexOf(TableViewModel.Current) : -1;
                TableViewModel.Items.Insert(++pos, e.Item);
                e.Item.IsNew = false;

                // делаем его текущим элементом
                TableViewModel.Current = e.Item;
            }
            // Edits to existing items change their properties in place, so the list is reset to
            // make bound controls show them.
            TableViewModel.Items.ResetBindings();
        }

        private void IndicatorStatesTableViewModelCurrentChanged(object sender, EventArgs e)
        {
            EditorViewModel.TableItem = TableViewModel.Current;
        }

        private void Items_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            // Any insertion, removal or reset refreshes the page state, including whether it
            // counts as changed.
            Update();
        }
    }
}
