// Stand-in for DevExpress XtraEditors.Repository RepositoryItemPopupBase: settings of an editor with a drop-down; raises its popup events.
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public RepositoryItemPopupBase()
        {
            Buttons.AddStandard(new EditorButton(ButtonPredefines.Combo));
        }

        public event EventHandler Popup;

        public event CancelEventHandler QueryPopUp;

        public event ClosedEventHandler Closed;

        public event EventHandler CloseUp;

        /// <summary>
        /// This stub adds no Assign override for the popup settings; the DevExpress class's Assign
        /// copies them.
        /// </summary>
        public bool ShowDropDown { get; set; } = true;

        public bool PopupSizeable { get; set; } = true;

        public Size PopupFormMinSize { get; set; }

        public Size PopupFormSize { get; set; }

        public bool ImmediatePopup { get; set; }

        protected internal bool RaiseQueryPopUp(object sender)
        {
            var e = new CancelEventArgs();
            QueryPopUp?.Invoke(sender, e);
            return !e.Cancel;
        }

        protected internal void RaisePopup(object sender) => Popup?.Invoke(sender, EventArgs.Empty);

        protected internal void RaiseClosed(object sender, PopupCloseMode mode)
        {
            CloseUp?.Invoke(sender, EventArgs.Empty);
            Closed?.Invoke(sender, new ClosedEventArgs(mode));
        }
    }
}
