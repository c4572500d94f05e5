// Stand-in for DevExpress Utils.Menu DXPopupMenu: a popup menu of DX items, shown as a WinForms ContextMenuStrip; raises CloseUp when it closes.
using System;
using System.Drawing;
using System.Reflection;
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

        /// <summary>Closes the strip as Mono dismisses its own menus: a shown strip stays Mono's keyboard capture, which its
        /// main loop reads on each key and click, until it is dismissed; Close and Dispose leave it there.</summary>
        public void Hide()
        {
            if (_strip != null)
            {
                typeof(ToolStrip).GetMethod("Dismiss", BindingFlags.Instance | BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke(_strip, null);
            }
        }

        internal void ShowMenu(Control control, Point pos)
        {
            Dispose();
            OnBeforePopup();
            _strip = new ContextMenuStrip();
            AddItems(_strip.Items);
            // a strip closes before the clicked item's Click runs: CloseUp follows the click, as the suite's does
            _strip.Closed += (s, e) => control.BeginInvoke(new Action(() => CloseUp?.Invoke(this, EventArgs.Empty)));
            _strip.Show(control, pos);
        }

        public void Dispose()
        {
            Hide();
            _strip?.Dispose();
            _strip = null;
        }
    }
}
