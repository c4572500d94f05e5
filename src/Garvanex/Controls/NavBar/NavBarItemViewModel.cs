/*
 * Holds what a navigation bar needs to draw and pick one item: caption, image, owning group, the
 * value it stands for, enabled and visible flags, a notification with its own visibility flag, and
 * a fore colour. Every setter stores the value and then raises PropertyChanged with that
 * property's name, even when the new value equals the old one, so a bound view hears of each
 * assignment.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Garvanex.Controls.NavBar
{
    /// <summary>
    /// An item of a navigation bar: its caption, image and group, the value it stands for
    /// (selecting the item selects that value), whether it shows and can be picked, and a
    /// notification shown beside it.
    /// </summary>
    public class NavBarItemViewModel : INotifyPropertyChanged
    {
        private string _text;
        private Image _image;
        private NavBarGroupViewModel _group;
        private object _value;
        /// <summary>
        /// Items start enabled and visible. The notification starts hidden, and the fore colour
        /// starts as Color.Empty, the struct's default.
        /// </summary>
        private bool _isEnabled = true;
        private bool _isVisible = true;
        /// <summary>
        /// Showing the notification is kept apart from Notification itself: assigning a
        /// Notification leaves this flag unchanged.
        /// </summary>
        private bool _isNotificationVisible;
        private Notification _notification;
        private Color _foreColor;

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

        public NavBarGroupViewModel Group
        {
            get { return _group; }
            set { _group = value; OnPropertyChanged(); }
        }

        public object Value
        {
            get { return _value; }
            set { _value = value; OnPropertyChanged(); }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { _isEnabled = value; OnPropertyChanged(); }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value; OnPropertyChanged(); }
        }

        public bool IsNotificationVisible
        {
            get { return _isNotificationVisible; }
            set { _isNotificationVisible = value; OnPropertyChanged(); }
        }

        public Notification Notification
        {
            get { return _notification; }
            set { _notification = value; OnPropertyChanged(); }
        }

        public Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Every setter calls this without arguments, relying on CallerMemberName to pass the
        /// setter's own property name.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
