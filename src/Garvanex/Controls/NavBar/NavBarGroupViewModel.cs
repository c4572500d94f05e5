/*
 * Holds a navigation bar group's caption and image, and raises PropertyChanged with the property's
 * name whenever either setter runs, so a bound view can redraw only that part.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Garvanex.Controls.NavBar
{
    /// <summary>
    /// A group of a navigation bar: its caption and image.
    /// </summary>
    public class NavBarGroupViewModel : INotifyPropertyChanged
    {
        private string _text;
        private Image _image;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Text
        {
            get { return _text; }
            set { _text = value; OnPropertyChanged(); }
        }

        public Image Image
        {
            get { return _image; }
            set { _image = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// CallerMemberName fills in the calling setter's name, so Text and Image need not pass it.
        /// With no handler attached, the null-conditional call does nothing.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
