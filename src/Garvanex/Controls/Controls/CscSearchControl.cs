using System;
using System.ComponentModel;
using System.Drawing;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Search box: raises <see cref="SearchTextChanged"/> with the trimmed text whenever the text
    /// changes (or when asked to, by <see cref="RaiseSearchTextChanged"/>).
    /// </summary>
    public class CscSearchControl : CscIconTextEdit
    {
        private static Image _imageSearch;

        public CscSearchControl()
        {
            TextChanged += (s, e) => RaiseSearchTextChanged();
        }

        public event EventHandler<SearchTextChangedEventArgs> SearchTextChanged;

        /// <summary>
        /// The magnifier icon that designers put into Properties.Image.
        /// </summary>
        [Browsable(false)]
        public Image ImageSearch
        {
            get { return _imageSearch ?? (_imageSearch = new Bitmap(16, 16)); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SearchText
        {
            get { return (Text ?? string.Empty).Trim(); }
            set { Text = value ?? string.Empty; }
        }

        public void RaiseSearchTextChanged()
        {
            SearchTextChanged?.Invoke(this, new SearchTextChangedEventArgs(SearchText));
        }
    }
}
