/*
 * Wraps a CommonPropertiesView under a header and hands it the same view model that this view is
 * bound to.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Views.Common.GenericEditor;

namespace Csc.Views.PropertiesView
{
    /// <summary>
    /// The editors of a view model's properties under a header: the properties view shows its
    /// view model (the header and the command buttons may be hidden).
    /// </summary>
    public class PropertiesView : CscXtraView
    {
        private readonly CscViewHeaderControl _header;
        private readonly CommonPropertiesView _properties;

        public PropertiesView()
        {
            _properties = new CommonPropertiesView { Name = "_properties", Dock = DockStyle.Fill };
            _header = new CscViewHeaderControl { Name = "_header", Dock = DockStyle.Top };
            Controls.Add(_properties);
            // The header, added last, is docked to the top first, and the editors fill the space
            // beneath it.
            Controls.Add(_header);
        }

        [DefaultValue(true)]
        public bool IsHeaderVisible
        {
            // Both flags read and write the inner controls directly and keep no field of their
            // own.
            get { return _header.Visible; }
            set { _header.Visible = value; }
        }

        [DefaultValue(true)]
        public bool IsCommandPanelVisible
        {
            get { return _properties.IsCommandPanelVisible; }
            set { _properties.IsCommandPanelVisible = value; }
        }

        protected override void BindViewModel()
        {
            base.BindViewModel();
            // Base binding runs first, then the view model is passed to the inner view.
            _properties.ViewModel = ViewModel;
        }

        protected override void UnbindViewModel()
        {
            // Unbinding runs in the reverse order: the inner view is cleared first and base runs
            // last.
            _properties.ViewModel = null;
            base.UnbindViewModel();
        }
    }
}
