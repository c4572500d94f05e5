// Stand-in for DevExpress Utils.Menu DXPopupMenu: a popup menu of DX items, shown as a WinForms ContextMenuStrip; raises CloseUp when it closes.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public class DXPopupMenu : DXSubMenuItem, IDXDropDownControl, IDisposable
    {
        private ContextMenuStrip _strip;

        public DXPopupMenu()
        {
        }

        public DXPopupMenu(EventHandler beforePopup)
        {
            if (beforePopup != null)
            {
                BeforePopup += beforePopup;
            }
        }

        public event EventHandler CloseUp;

        public MenuViewType MenuViewType { get; set; }

        public bool Visible => _strip != null && _strip.Visible;

        public void Show(IDXMenuManager manager, Control control, Point pos)
        {
            if (manager != null)
            {
                manager.ShowPopupMenu(this, control, pos);
            }
            else
            {
                ShowMenu(control, pos);
            }
        }

        public void Hide() => _strip?.Close();

        internal void ShowMenu(Control control, Point pos)
        {
            _strip?.Dispose();
            OnBeforePopup();
            _strip = new ContextMenuStrip();
            AddItems(_strip.Items);
            _strip.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            _strip.Show(control, pos);
        }

        public void Dispose()
        {
            _strip?.Dispose();
            _strip = null;
        }
    }
}
