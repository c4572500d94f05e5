// Stand-in for DevExpress XtraEditors PopupBaseEdit: a button editor whose drop-down button (or Alt+Down, F4) opens a popup control under it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class PopupBaseEdit : ButtonEdit
    {
        private PopupDropDown _dropDown;
        private PopupCloseMode _closeMode;

        public PopupBaseEdit()
        {
            KeyDown += OnPopupKeyDown;
            // Alt+Down reaches KeyDown only as an input key (the form would take it otherwise).
            PreviewKeyDown += (s, e) => e.IsInputKey |= e.Alt && e.KeyCode == Keys.Down;
            MaskBox.Click += (s, e) =>
            {
                if (MaskBox.ReadOnly && !Properties.ReadOnly)
                {
                    ShowPopup();
                }
            };
        }

        public event EventHandler Popup;

        public event CancelEventHandler QueryPopUp;

        public event ClosedEventHandler Closed;

        public event EventHandler CloseUp;

        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;

        public bool IsPopupOpen => _dropDown != null && _dropDown.Visible;

        public virtual void ShowPopup()
        {
            if (IsPopupOpen || Properties.ReadOnly || !Properties.ShowDropDown)
            {
                return;
            }
            var query = new CancelEventArgs();
            QueryPopUp?.Invoke(this, query);
            if (query.Cancel || !Properties.RaiseQueryPopUp(this))
            {
                return;
            }
            var content = CreatePopupControl();
            if (content == null)
            {
                return;
            }
            _closeMode = PopupCloseMode.Normal;
            _dropDown = new PopupDropDown(this) { AutoClose = true, Padding = Padding.Empty };
            var host = new ToolStripControlHost(content) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = content.Size };
            _dropDown.Items.Add(host);
            _dropDown.Closed += OnDropDownClosed;
            _dropDown.Show(this, new Point(0, Height));
            // The drop-down gives its font to what it holds, which may take another size then (a calendar, a list's rows).
            host.Size = content.Size;
            content.Focus();
            Properties.RaisePopup(this);
            Popup?.Invoke(this, EventArgs.Empty);
        }

        public virtual void ClosePopup() => ClosePopup(PopupCloseMode.Normal);

        public void CancelPopup() => ClosePopup(PopupCloseMode.Cancel);

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupBase();

        /// <summary>The control the popup shows; null when the editor has nothing to drop down.</summary>
        protected virtual Control CreatePopupControl() => null;

        protected void ClosePopup(PopupCloseMode mode)
        {
            if (_dropDown == null)
            {
                return;
            }
            _closeMode = mode;
            _dropDown.Dismiss();
            Focus();
        }

        protected override void OnButtonPressed(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown || button.Kind == ButtonPredefines.Down)
            {
                if (IsPopupOpen)
                {
                    ClosePopup();
                }
                else
                {
                    ShowPopup();
                }
            }
        }

        private void OnPopupKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down))
            {
                ShowPopup();
                e.Handled = true;
            }
        }

        private void OnDropDownClosed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            var dropDown = _dropDown;
            _dropDown = null;
            Properties.RaiseClosed(this, _closeMode);
            CloseUp?.Invoke(this, EventArgs.Empty);
            Closed?.Invoke(this, new ClosedEventArgs(_closeMode));
            if (dropDown != null)
            {
                BeginInvokeSafe(dropDown.Dispose);
            }
        }

        /// <summary>The popup's window: keys go to the control it holds (a list chooses with the arrow keys and Enter), not to the window's items; Escape cancels the popup.</summary>
        private sealed class PopupDropDown : ToolStripDropDown
        {
            private readonly PopupBaseEdit _owner;

            public PopupDropDown(PopupBaseEdit owner)
            {
                _owner = owner;
            }

            /// <summary>Closes the window as Escape does, which gives the keys back to the form (Mono's Close leaves them with the closed window).</summary>
            public void Dismiss()
            {
                if (!base.ProcessDialogKey(Keys.Escape))
                {
                    Close();
                }
            }

            protected override bool ProcessDialogKey(Keys keyData)
            {
                if (keyData != Keys.Escape)
                {
                    return false;
                }
                _owner.CancelPopup();
                return true;
            }
        }

        private void BeginInvokeSafe(Action action)
        {
            if (IsHandleCreated)
            {
                BeginInvoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
