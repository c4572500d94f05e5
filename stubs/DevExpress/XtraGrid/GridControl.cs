// Stand-in for DevExpress XtraGrid GridControl: shows the rows of its DataSource through its MainView in a WinForms DataGridView (virtual mode).
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;
        public const int AutoFilterRowHandle = int.MinValue + 2;

        private object _dataSource;
        private string _dataMember = string.Empty;
        private BaseView _mainView;
        private int _initCount;

        public GridControl()
        {
            LookAndFeel = new UserLookAndFeel(this);
            // Tab and Shift+Tab go to the inner grid, not to this control (which would give the focus back to it)
            SetStyle(ControlStyles.Selectable, false);
            // This stub shows the rows in a read-only WinForms DataGridView in virtual mode with
            // single full-row selection, while the DevExpress GridControl paints its views itself
            // and has no such inner grid.
            InnerGrid = new RowsDataGridView
            {
                Dock = DockStyle.Fill,
                VirtualMode = true,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                AutoGenerateColumns = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                RowHeadersVisible = false,
                BackgroundColor = SystemColors.Window,
                BorderStyle = System.Windows.Forms.BorderStyle.None,
                MultiSelect = false,
                StandardTab = true
            };
            InnerGrid.KeyDown += (s, e) => OnKeyDown(e);
            InnerGrid.KeyUp += (s, e) => OnKeyUp(e);
            InnerGrid.KeyPress += (s, e) => OnKeyPress(e);
            InnerGrid.MouseDown += (s, e) => OnMouseDown(e);
            InnerGrid.MouseUp += (s, e) => OnMouseUp(e);
            InnerGrid.MouseClick += (s, e) => OnMouseClick(e);
            InnerGrid.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            InnerGrid.MouseMove += (s, e) => OnMouseMove(e);
            InnerGrid.Click += (s, e) => OnClick(e);
            InnerGrid.DoubleClick += (s, e) => OnDoubleClick(e);
            Controls.Add(InnerGrid);
            Size = new Size(400, 200);
        }

        public event EventHandler DataSourceChanged;

        /// <summary>The WinForms grid that shows the rows.</summary>
        public DataGridView InnerGrid { get; }

        public UserLookAndFeel LookAndFeel { get; }

        public object DataSource
        {
            get => _dataSource;
            set
            {
                if (ReferenceEquals(_dataSource, value))
                {
                    return;
                }
                _dataSource = value;
                OnDataSourceChanged();
            }
        }

        public string DataMember
        {
            get => _dataMember;
            set
            {
                _dataMember = value ?? string.Empty;
                OnDataSourceChanged();
            }
        }

        public BaseView MainView
        {
            get => _mainView;
            set
            {
                if (ReferenceEquals(_mainView, value))
                {
                    return;
                }
                _mainView?.Detach();
                _mainView = value;
                if (_mainView != null)
                {
                    if (!ViewCollection.Contains(_mainView))
                    {
                        ViewCollection.Add(_mainView);
                    }
                    _mainView.Attach(this);
                }
            }
        }

        public BaseView DefaultView => _mainView;

        public BaseView FocusedView
        {
            get => _mainView;
            set => MainView = value;
        }

        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();

        public ViewRepositoryCollection Views => ViewCollection;

        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        public RepositoryItemCollection ExternalRepository { get; set; }

        public GridLevelTree LevelTree { get; } = new GridLevelTree();

        public bool UseEmbeddedNavigator { get; set; }

        /// <summary>The record navigator shown under the grid when UseEmbeddedNavigator is set; it carries its layout.</summary>
        public GridControlNavigator EmbeddedNavigator { get; } = new GridControlNavigator();

        /// <summary>Whether a data refresh keeps the focused and selected rows (the views keep them unless this is False).</summary>
        public DevExpress.Utils.DefaultBoolean AllowRestoreSelectionAndFocusedRow { get; set; }

        public bool ShowOnlyPredefinedDetails { get; set; }

        public bool IsLoading => _initCount > 0;

        public void BeginInit() => _initCount++;

        public void EndInit()
        {
            if (--_initCount <= 0)
            {
                _initCount = 0;
                _mainView?.RefreshData();
            }
        }

        public void BeginUpdate() => _mainView?.BeginUpdate();

        public void EndUpdate() => _mainView?.EndUpdate();

        public void ForceInitialize() => _mainView?.RefreshData();

        /// <summary>Reads the data source again and shows its rows.</summary>
        public void RefreshDataSource() => _mainView?.RefreshData();

        /// <summary>The rows of the data source: a list, the list of a list source, or a DataMember of it.</summary>
        public IList GetDataList()
        {
            var source = _dataSource;
            if (source is IListSource listSource)
            {
                source = listSource.GetList();
                if (!string.IsNullOrEmpty(_dataMember) && source is ITypedList typed && source is IList owner && owner.Count > 0)
                {
                    var member = typed.GetItemProperties(null).Find(_dataMember, true);
                    if (member != null)
                    {
                        source = member.GetValue(owner[0]);
                    }
                }
            }
            if (source is IList list)
            {
                return list;
            }
            if (source is IEnumerable enumerable)
            {
                return enumerable.Cast<object>().ToList();
            }
            return null;
        }

        protected virtual void OnDataSourceChanged()
        {
            _mainView?.OnDataSourceChanged();
            DataSourceChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            InnerGrid.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _mainView?.Detach();
            }
            base.Dispose(disposing);
        }
    }
}
