// Stand-in for DevExpress XtraEditors GridLookUpEdit: a lookup editor whose drop-down shows the data source rows in a grid with the columns of Properties.View; choosing a row sets EditValue to its ValueMember.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors
{
    public class GridLookUpEdit : LookUpEditBase, IPopupControl
    {
        private GridControl _popupGrid;
        private PopupGridLookUpEditForm _popupForm;

        public new RepositoryItemGridLookUpEdit Properties => (RepositoryItemGridLookUpEdit)base.Properties;

        public override string EditorTypeName => "GridLookUpEdit";

        public Control PopupWindow => _popupForm;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemGridLookUpEdit();

        protected override Control CreatePopupControl()
        {
            var view = Properties.View ?? new GridView();
            if (view.GridControl != null && ReferenceEquals(view.GridControl.MainView, view))
            {
                view.GridControl.MainView = null;
            }
            _popupGrid = new GridControl { Size = new Size(Math.Max(Width, Properties.PopupFormWidth > 0 ? Properties.PopupFormWidth : 300), 200) };
            _popupGrid.MainView = view;
            _popupGrid.DataSource = Properties.DataSource;
            _popupGrid.RefreshDataSource();
            for (var handle = 0; handle < view.RowCount; handle++)
            {
                if (Equals(Properties.GetKeyValue(view.GetRow(handle)), EditValue))
                {
                    view.FocusedRowHandle = handle;
                    break;
                }
            }
            var height = view.GetViewInfo().CalcRealViewHeight(new Rectangle(0, 0, 0, 400));
            _popupGrid.Height = Math.Max(60, height);
            _popupForm = new PopupGridLookUpEditForm(this, _popupGrid) { Size = _popupGrid.Size };
            _popupGrid.InnerGrid.CellMouseClick += (s, e) =>
            {
                if (e.RowIndex >= 0)
                {
                    Choose(view, e.RowIndex);
                }
            };
            _popupGrid.InnerGrid.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    Choose(view, view.FocusedRowHandle);
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    CancelPopup();
                }
            };
            return _popupForm;
        }

        private void Choose(GridView view, int rowHandle)
        {
            var row = view.GetRow(rowHandle);
            if (row != null)
            {
                SetEditValue(Properties.GetKeyValue(row), true);
            }
            ClosePopup(PopupCloseMode.Normal);
            view.GridControl.MainView = null;
        }
    }
}
