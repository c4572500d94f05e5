// Stand-in for DevExpress XtraGrid.Views.Base BaseView: a view of a grid control (its data, update locking, layout and print events, export of its rows).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Text;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl _gridControl;
        private int _updateCount;
        private int _initCount;

        public event EventHandler Layout;

        public event PrintInitializeEventHandler PrintInitialize;

        public event EventHandler DataSourceChanged;

        public event EventHandler Click;

        public event EventHandler DoubleClick;

        public event KeyEventHandler KeyDown;

        public event KeyEventHandler KeyUp;

        public event KeyPressEventHandler KeyPress;

        public event MouseEventHandler MouseDown;

        public event MouseEventHandler MouseUp;

        public event MouseEventHandler MouseMove;

        public event EventHandler GotFocus;

        public event EventHandler LostFocus;

        public string Name { get; set; }

        public object Tag { get; set; }

        public string ViewCaption { get; set; }

        public BorderStyles BorderStyle { get; set; }

        public GridControl GridControl
        {
            get => _gridControl;
            set
            {
                if (ReferenceEquals(_gridControl, value))
                {
                    return;
                }
                _gridControl = value;
                if (value != null && value.MainView == null)
                {
                    value.MainView = this;
                }
            }
        }

        public bool IsLoading => _initCount > 0;

        public bool IsLockUpdate => _updateCount > 0;

        public bool IsFocusedView => _gridControl != null && ReferenceEquals(_gridControl.MainView, this) && _gridControl.ContainsFocus;

        public virtual void BeginInit() => _initCount++;

        public virtual void EndInit()
        {
            if (--_initCount <= 0)
            {
                _initCount = 0;
                RefreshData();
            }
        }

        public virtual void BeginUpdate() => _updateCount++;

        public virtual void EndUpdate()
        {
            if (--_updateCount <= 0)
            {
                _updateCount = 0;
                RefreshData();
            }
        }

        public void BeginDataUpdate() => BeginUpdate();

        public void EndDataUpdate() => EndUpdate();

        public void BeginSort() => BeginUpdate();

        public void EndSort() => EndUpdate();

        /// <summary>
        /// LayoutChanged reloads the rows through RefreshData in this stub, while in DevExpress it
        /// recalculates and repaints the view's layout without reading the data again.
        /// </summary>
        public void LayoutChanged() => RefreshData();

        public void Invalidate() => _gridControl?.InnerGrid.Invalidate();

        public void Focus() => _gridControl?.Focus();

        /// <summary>Reads the rows again and shows them.</summary>
        public abstract void RefreshData();

        /// <summary>Writes the visible rows to the stream in the target's format (CSV, text or HTML; other targets get tab-separated text).</summary>
        public void Export(ExportTarget target, Stream stream) => Export(target, stream, null);

        public void Export(ExportTarget target, string filePath)
        {
            using (var stream = File.Create(filePath))
            {
                Export(target, stream);
            }
        }

        public void ExportToCsv(string filePath) => ExportToCsv(filePath, new CsvExportOptions());

        public void ExportToCsv(string filePath, CsvExportOptions options)
        {
            using (var stream = File.Create(filePath))
            {
                Export(ExportTarget.Csv, stream, options);
            }
        }

        public void ExportToCsv(Stream stream, CsvExportOptions options) => Export(ExportTarget.Csv, stream, options);

        public void ExportToText(string filePath) => Export(ExportTarget.Text, filePath);

        public void ExportToHtml(string filePath) => Export(ExportTarget.Html, filePath);

        /// <summary>The header texts of the exported columns.</summary>
        protected abstract IList<string> GetExportHeaders();

        /// <summary>The rows to export, as display texts of the exported columns.</summary>
        protected abstract IEnumerable<IList<string>> GetExportRows();

        /// <summary>
        /// The link handed to PrintInitialize handlers is not used for the output afterwards, while
        /// in DevExpress the export runs through the printing system, so handlers' settings take
        /// effect and targets such as PDF or XLSX get files in their own format.
        /// </summary>
        protected void Export(ExportTarget target, Stream stream, ExportOptionsBase options)
        {
            var link = new PrintableComponentLinkBase();
            PrintInitialize?.Invoke(this, new PrintInitializeEventArgs(link));
            var headers = GetExportHeaders();
            var rows = GetExportRows().ToList();
            ExportWriter.Write(target, stream, options, headers, rows);
        }

        internal virtual void Attach(GridControl gridControl)
        {
            _gridControl = gridControl;
        }

        internal virtual void Detach()
        {
        }

        internal virtual void OnDataSourceChanged()
        {
            RefreshData();
            DataSourceChanged?.Invoke(this, EventArgs.Empty);
        }

        protected void RaiseLayout() => Layout?.Invoke(this, EventArgs.Empty);

        protected internal void RaiseClick(EventArgs e) => Click?.Invoke(this, e);

        protected internal void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);

        protected internal void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);

        protected internal void RaiseKeyUp(KeyEventArgs e) => KeyUp?.Invoke(this, e);

        protected internal void RaiseKeyPress(KeyPressEventArgs e) => KeyPress?.Invoke(this, e);

        protected internal void RaiseMouseDown(MouseEventArgs e) => MouseDown?.Invoke(this, e);

        protected internal void RaiseMouseUp(MouseEventArgs e) => MouseUp?.Invoke(this, e);

        protected internal void RaiseMouseMove(MouseEventArgs e) => MouseMove?.Invoke(this, e);

        protected internal void RaiseGotFocus() => GotFocus?.Invoke(this, EventArgs.Empty);

        protected internal void RaiseLostFocus() => LostFocus?.Invoke(this, EventArgs.Empty);
    }
}
