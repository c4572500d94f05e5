/*
 * Holds the ids of the icons that can be chosen, taken from the shared bitmap cache, and the
 * chosen one as Current. Current only ever holds null or an id from that list, and CurrentChanged
 * fires only when it really changes. OK is enabled only while an icon is chosen and closes with
 * true; Cancel is always enabled and closes with false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Resources;

namespace Garvanex.Shell.Views.Common
{
    public class IconSelectorViewModel : DialogViewModel, ICurrent
    {
        /// <summary>
        /// Backing field of Current; null or a member of IconIds.
        /// </summary>
        private string _current;

        public IconSelectorViewModel()
        {
            this.Caption = Shell.Properties.Resources.IconSelectorViewModel_Caption;
            this.IconIds = new List<string>();
            this.OkCommand = new HardCommand(this.ExecuteOkCommand, this.CanExecuteOkCommand);
            this.CancelCommand = new HardCommand(this.ExecuteCancelCommand, this.CanExecuteCancelCommand);

            // Only cache keys that IsBitmapSelectable accepts become choices.
            foreach (var kvp in Controls.UiGlobals.BitmapCache)
            {
                if (Controls.UiGlobals.IsBitmapSelectable(kvp.Key))
                {
                    IconIds.Add(kvp.Key);
                } 
            }

            this.AutoAccept = true;
            this.AutoCancel = true;
        }

        public ICommand OkCommand { get; }
        public ICommand CancelCommand { get; }

        public string Current
        {
            get
            {
                return _current;
            }
            set
            {
                // An unknown id, or null, is stored as null, e.g. "missing" gives Current null and
                // disables OK.
                if (!IconIds.Contains(value))
                    value = null;
                // CurrentChanged is raised only when SetProperty2 returns true.
                if (SetProperty2(ref _current, value, nameof(Current)))
                {
                    OnCurrentChanged();
                }
            }
        }

        public List<string> IconIds { get; private set; }

        object ICurrent.Current
        {
            get { return this.Current; }
            // A value that isn't a string becomes null through the as cast.
            set { this.Current = value as string; }
        }

        public event EventHandler CurrentChanged;

        protected virtual void OnCurrentChanged()
        {
            // Copying to a local keeps the null check and the call on the same delegate.
            EventHandler handler = CurrentChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private bool CanExecuteCancelCommand()
        {
            return true;
        }

        private void ExecuteCancelCommand()
        {
            this.Close(false);
        }

        protected virtual bool CanExecuteOkCommand()
        {
            return Current != null;
        }

        public virtual void ExecuteOkCommand()
        {
            this.Close(true);
        }
    }
}
