/*
 * Binds a drop-down button to a list of user actions, where the button only opens a popup listing
 * every visible action. The button's Enabled follows whether any action can execute with its own
 * Parameter, and its caption is bound to Text. Property or can-execute changes on an action drop
 * the cached menu and call UpdateState from the base class, so the next drop-down rebuilds the
 * list. Dispose detaches the handlers and registrations made in Subscribe.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Tools;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.TableViews
{
    /// <summary>
    /// User actions handler
    /// </summary>
    public class UserActionGroupHandler2 : CommandViewModel, IDisposable
    {
        #region Fields

        private readonly List<BindingBase> _bindings = new List<BindingBase>();
        private readonly ControlBindings _controlBindings;
        private readonly CscDropDownButton _dropDownButton;
        private readonly List<UserAction> _userActions;
        /// <summary>
        /// Cached popup that is null until the first drop-down and after each action change or
        /// Dispose.
        /// </summary>
        private DXPopupMenu _dxCreatePopupMenu;
        private string _text;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates new instance of <see cref="UserActionGroupHandler2"/>
        /// </summary>
        /// <param name="controlBindings">Bindings</param>
        /// <param name="dropDownButton">Control</param>
        /// <param name="actions">Actions</param>
        public UserActionGroupHandler2(ControlBindings controlBindings, CscDropDownButton dropDownButton, IEnumerable<UserAction> actions)
        {
            _controlBindings = controlBindings;
            _dropDownButton = dropDownButton;
            _userActions = new List<UserAction>();

            Subscribe(actions);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Enabled state
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool Enabled
        {
            // True when at least one action can execute with its own Parameter; an empty list
            // gives false and so disables the button.
            get { return _userActions.Any(x => x.CanExecute(x.Parameter)); }
        }

        /// <summary>
        /// Returns true if object is disposed
        /// </summary>
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Text
        /// </summary>
        public string Text
        {
            get { return _text; }
            set { SetProperty(ref _text, value); }
        }

        #endregion

        #region Implementation

        /// <inheritdoc />
        public void Dispose()
        {
            // The flag makes repeated Dispose calls return at once.
            if (IsDisposed) return;
            IsDisposed = true;
            _dropDownButton.ShowDropDownControl -= createDropDownButton_ShowDropDownControl;

            foreach (var userAction in _userActions)
            {
                // Only actions implementing IRaiseCanExecuteChanged were registered and hooked, so
                // the same test decides what to undo.
                var restriced = userAction as IRaiseCanExecuteChanged;
                if (restriced != null)
                {
                    CommandManager.Instance.Unregister(restriced, _controlBindings.Owner);
                    userAction.CanExecuteChanged -= userAction_CanExecuteChanged;
                }

                userAction.PropertyChanged -= userAction_PropertyChanged;
            }

            DeleteMenu();
        }

        private void createDropDownButton_ShowDropDownControl(object sender, ShowDropDownControlEventArgs e)
        {
            // Stays null when there are no actions, and then nothing is shown.
            if (_dxCreatePopupMenu == null)
                InitializePopupMenu();

            if (_dxCreatePopupMenu != null)
            {
                var lookAndFeel = DevExpress.LookAndFeel.UserLookAndFeel.Default;
                var control = (Control)sender;
                // Places the menu one pixel below the button's bottom edge.
                var location = new Point(0, control.Height + 1);
                ((IDXDropDownControl)_dxCreatePopupMenu).Show(new SkinMenuManager(lookAndFeel), control, location);
            }
        }

        private void DeleteMenu()
        {
            if (_dxCreatePopupMenu == null)
                return;

            // The item bindings are disposed and the list is cleared, so the next menu starts with
            // no leftover bindings.
            _dxCreatePopupMenu.Dispose();
            foreach (var binding in _bindings)
            {
                binding.Dispose();
            }

            _bindings.Clear();
            _dxCreatePopupMenu = null;
        }

        private IEnumerable<UserAction> GetVisibleUserActions()
        {
            // An action is listed if its BindingOption lacks the Visible flag or it can execute
            // with its own Parameter; an option with Visible and CanExecute false drops it from
            // the menu.
            return _userActions.Where(x => !x.BindingOption.HasFlag(BindingOptions.Visible) || x.CanExecute(x.Parameter));
        }

        private void InitializePopupMenu()
        {
            DeleteMenu();

            // With no actions the field stays null.
            if (!_userActions.Any())
                return;

            _dxCreatePopupMenu = new DXPopupMenu();
            // Every visible action is listed, since the button runs no command of its own.
            foreach (var userAction in GetVisibleUserActions())
            {
                var menuItem = new DXMenuItem();
                // Each item runs its action with the action's Parameter and stays visible when
                // disabled, and its caption follows the action's Text.
                _bindings.Add(_controlBindings.AddCommandBinding(menuItem, userAction, BindingOptions.StillVisible,
                    userAction.Parameter));
                _bindings.Add(_controlBindings.AddNotifyPropertyChangedBinding<DXMenuItem, string, UserAction, string>(
                    menuItem, x => x.Caption, userAction, x => x.Text));
                _dxCreatePopupMenu.Items.Add(menuItem);
            }
            _dxCreatePopupMenu.MenuViewType = MenuViewType.Menu;
        }

        private void Subscribe(IEnumerable<UserAction> userActions)
        {
            _dropDownButton.ShowDropDownControl += createDropDownButton_ShowDropDownControl;
            foreach (var userAction in userActions)
            {
                _userActions.Add(userAction);
                var restriced = userAction as IRaiseCanExecuteChanged;
                if (restriced != null)
                {
                    CommandManager.Instance.Register(restriced, _controlBindings.Owner);
                    userAction.CanExecuteChanged += userAction_CanExecuteChanged;
                }

                userAction.PropertyChanged += userAction_PropertyChanged;
            }

            _controlBindings.AddBinding(_dropDownButton, x => x.Text, this, x => x.Text);
            _controlBindings.AddOneWayBinding(_dropDownButton, x => x.Enabled, this, x => x.Enabled);
            // The arrow is shown whatever the number of actions.
            _dropDownButton.DropDownArrowStyle = DropDownArrowStyle.Show;

            Update();
        }

        private void userAction_CanExecuteChanged(object sender, EventArgs e)
        {
            // The menu is dropped first so the next drop-down reflects the new visibility.
            DeleteMenu();
            UpdateState();
        }

        private void userAction_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            DeleteMenu();
            UpdateState();
        }

        #endregion
    }
}
