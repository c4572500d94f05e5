/*
 * Holds the map from severity to colour for a page. Load copies the map into table rows, the
 * selected table row is pushed into the editor, and Save rebuilds the map from the rows. A
 * snapshot list taken at load lets the page report itself changed when any row's severity or
 * colour, or the row order, differs from what was loaded. Edits that the editor saves or cancels
 * are folded back into the table here.
 */
namespace Garvanex.Shell.Views.DetailViews.Server.AccessControlConfiguration
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Collections.Generic;

    using Csc.Infrastructure.Annotations;
    using Csc.Infrastructure.Bindings;
    using Csc.Infrastructure.Utililities;
    using Garvanex.Shell.Helpers;
    using Csc.Views;
    using CentralServer;
    using System.Drawing;

    /// <summary>
    /// Модель представления цветов уровней важности.
    /// </summary>
    [View(typeof(SeverityPageView))]
    public class SeverityPageViewModel : PageViewModel
    {
        #region Properties

        /// <summary>
        /// Must be set before Load, which enumerates it; Save replaces it with a new dictionary.
        /// </summary>
        public Dictionary<AccessControlSeverities, Color> Severities { get; set; }

        #endregion Properties


        /// <summary>
        /// Load builds these snapshot rows as separate instances, so editing the table rows leaves
        /// them untouched for comparison.
        /// </summary>
        private readonly List<SeverityTableItem> _list = new List<SeverityTableItem>();

        #region Constructors

        /// <summary>
        /// Конструктор модели представления цветов уровней важности.
        /// </summary>
        public SeverityPageViewModel()
        {
            // Rows count as equal when Severity and Color match; other properties such as IsNew
            // are ignored.
            _comparer = new EqualityComparer();
            _comparer.Clear<SeverityTableItem>();
            _comparer.AddProperty<SeverityTableItem, AccessControlSeverities>(x => x.Severity);
            _comparer.AddProperty<SeverityTableItem, Color>(x => x.Color);

            EditorViewModel = new SeverityEditorViewModel(this);
            TableViewModel = new SeverityTableViewModel();

            TableViewModel.CurrentChanged += IndicatorStatesTableViewModelCurrentChanged;
            TableViewModel.Items.ListChanged += Items_ListChanged;

            EditorViewModel.Saved += IndicatorStateEditorViewModel_Saved;
            EditorViewModel.Cancelled += IndicatorStateEditorViewModel_Cancelled;

            // Registers GetIsListChanged as the delegate that decides whether the page is changed.
            RegisterGetIsChangedDelegate(GetIsListChanged);
        }

        #endregion Constructors

        #region ViewModel Properties

        /// <summary>
        /// Модель представления редактирования уровня важности.
        /// </summary>
        public SeverityEditorViewModel EditorViewModel { get; private set; }

        /// <summary>
        /// Модель представления таблицы уровней важности.
        /// </summary>
        public SeverityTableViewModel TableViewModel { get; private set; }

        /// <summary>
        /// Компаратор элементов таблицы.
        /// </summary>
        private readonly EqualityComparer _comparer;

        #endregion ViewModel Properties

        #region Public methods

        /// <summary>
        /// Загрузить страницу.
        /// </summary>
        public override void Load()
        {
            _list.Clear();
            TableViewModel.Items.Clear();

            // Rows are ordered by severity key, so the snapshot and the table start in the same
            // order.
            foreach (var item in Severities.OrderBy(x => x.Key))
            {
                _list.Add(new SeverityTableItem { Color = item.Value, Severity = item.Key});

                TableViewModel.Items.Add(new SeverityTableItem { Color = item.Value, Severity = item.Key });
            }
        }

        /// <summary>
        /// Сохранить страницу.
        /// </summary>
        public override void Save()
        {
            // Each Severity must appear only once among the rows, because ToDictionary throws on a
            // duplicate key.
            Severities = TableViewModel.Items.OrderBy(x => x.Severity).ToDictionary(x => x.Severity, x => x.Color);
        }

        #endregion Public methods

        #region Other methods

        /// <summary>
        /// Метод определения, изменен ли список уровней важности.
        /// </summary>
        /// <returns>Признак изменения списка.</returns>
        private bool GetIsListChanged()
        {
            // The comparison depends on order, so moving, adding or removing a row counts as a
            // change.
            return
                !System.Linq.Enumerable.SequenceEqual(
                    _list,
                    TableViewModel.Items,
                    _comparer.GetComparer<SeverityTableItem>());
        }

        #endregion Other methods

        #region Delegates and Events

        private void IndicatorStateEditorViewModel_Cancelled(
            object sender,
            SeverityEditorViewModel.EditItemEventArgs e)
        {
            // Reloading the selected row discards the editor's unapplied colour and restores the
            // row's stored values.
            EditorViewModel.TableItem = TableViewModel.Current;
        }

        private void IndicatorStateEditorViewModel_Saved(
            object sender, SeverityEditorViewModel.EditItemEventArgs e)
        {
            // Вставить, выбрать, обновить.
            if (e.Item.IsNew)
            {
                int index = TableViewModel.Current != null
                    ? TableViewModel.Items.IndexOf(TableViewModel.Current)
                    : -1;

                // A new row goes right after the selected row, or at position 0 when none is
                // selected. For example, with the selection at index 2 the row lands at index 3,
                // and with no selection the -1 becomes 0.
                TableViewModel.Items.Insert(++index, e.Item);

                e.Item.IsNew = false;
                // IsNew is cleared before the row is made current, so any reload of it into the
                // editor treats it as an existing item.
                TableViewModel.Current = e.Item;
            }

            TableViewModel.Items.ResetBindings();
        }

        private void IndicatorStatesTableViewModelCurrentChanged(object sender, EventArgs e)
        {
            EditorViewModel.TableItem = TableViewModel.Current;
        }

        private void Items_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Every change to the table's row list, including the insertion in the saved handler,
            // leads to Update.
            Update();
        }

        #endregion Delegates and Events
    }
}
