/*
 * Drives a drop-down button from a list of user actions: the first usable action becomes the
 * button's own command and caption, and the other visible actions are offered in a popup menu. A
 * property or can-execute change on any action triggers Calculate. Calculate recounts the visible
 * actions, refreshes Text and Count, drops the cached menu and raises CanExecuteChanged. Bindings
 * made in Subscribe push Text, Count and Visible to the button. The menu is rebuilt lazily on the
 * next drop-down from the current action order. Dispose detaches the handlers and registrations
 * made in the constructor.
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
    public class UserActionGroupHandler : PropertyChangedNotifierEx, ICommand, IRaiseCanExecuteChanged, IDisposable
    {
        #region Fields

        /// <summary>
        /// Holds bindings for the items of the current popup menu only; DeleteMenu disposes and
        /// clears them together with the menu.
        /// </summary>
        private readonly List<BindingBase> _bindings = new List<BindingBase>();
        private readonly ControlBindings _controlBindings;
        private readonly CscDropDownButton _dropDownButton;
        private readonly List<UserAction> _userActions;
        private string _defaultText;
        /// <summary>
        /// Cached popup that is null until the first drop-down and again after each Calculate or
        /// Dispose, so the next drop-down rebuilds it.
        /// </summary>
        private DXPopupMenu _dxCreatePopupMenu;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates new instance of <see cref="UserActionGroupHandler"/>
        /// </summary>
        /// <param name="controlBindings">Bindings</param>
        /// <param name="dropDownButton">Control</param>
        /// <param name="actions">Actions</param>
        public UserActionGroupHandler(ControlBindings controlBindings, CscDropDownButton dropDownButton, IEnumerable<UserAction> actions)
        {
            _controlBindings = controlBindings;
            _dropDownButton = dropDownButton;
            _userActions = new List<UserAction>();

            // Subscribe fills the action list before the first Calculate; at that point
            // DefaultText is still null, so with no visible actions Text starts as null.
            Subscribe(actions);
            Calculate();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Default text
        /// </summary>
        public string DefaultText
        {
            get { return _defaultText; }
            // Setting this does not call Calculate, so Text picks up the new value only on the
            // next action change.
            set { SetProperty(ref _defaultText, value); }
        }

        /// <summary>
        /// Text
        /// </summary>
        [NotifyPropertyChanged(false)]
        public string Text { get; private set; }

        /// <summary>
        /// Visible actions count
        /// </summary>
        [NotifyPropertyChanged(false)]
        public int Count { get; private set; }

        /// <summary>
        /// Returns true if object is disposed
        /// </summary>
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Visibility
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool Visible
        {
            // Zero visible actions hides the button through the one-way binding made in Subscribe.
            get { return Count > 0; }
        }

        #endregion

        #region ICommand Members

        /// <inheritdoc />
        public event EventHandler CanExecuteChanged;

        /// <inheritdoc />
        public bool CanExecute(object parameter)
        {
            // The first item is the face action chosen by GetUserActions; it is tested with its
            // own Parameter, and the parameter passed in is ignored.
            var userAction = GetUserActions().FirstOrDefault();
            return userAction != null && userAction.CanExecute(userAction.Parameter);
        }

        /// <inheritdoc />
        public void Execute(object parameter)
        {
            var userAction = GetUserActions().FirstOrDefault();
            // Runs the face action with its own Parameter; with no visible actions this does
            // nothing.
            if (userAction != null) userAction.Execute(userAction.Parameter);
        }

        /// <inheritdoc />
        public void Dispose()
        {
            // The flag makes repeated Dispose calls return at once.
            if (IsDisposed) return;
            IsDisposed = true;
            _dropDownButton.ShowDropDownControl -= createDropDownButton_ShowDropDownControl;

            foreach (var userAction in _userActions)
            {
                // Only actions implementing IRaiseCanExecuteChanged were registered and hooked in
                // Subscribe, so the same test decides what to undo.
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

        /// <inheritdoc />
        public void RaiseCanExecuteChanged()
        {
            OnCanExecuteChanged();
        }

        /// <inheritdoc />
        public bool CanRaiseCanExecuteChanged => true;

        #endregion

        #region Implementation

        private void Calculate()
        {
            // Worked case: A is StillVisible but cannot execute, B has BindingOptions.None, and C
            // can execute. The face is B, so the list is B, A, C, giving Count 3 and B's text.
            var actions = GetUserActions().ToList();

            Count = actions.Count;
            Text = actions.FirstOrDefault()?.Text ?? DefaultText;

            // Count and Text are assigned without SetProperty, so notification is raised here
            // after both are set.
            NotifyProperties();

            // The order of actions may have changed, so the cached menu is dropped and rebuilt on
            // the next drop-down.
            DeleteMenu();
            RaiseCanExecuteChanged();
        }

        private void createDropDownButton_ShowDropDownControl(object sender, ShowDropDownControlEventArgs e)
        {
            // InitializePopupMenu leaves the field null when there are no actions, and then
            // nothing is shown.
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

        private IEnumerable<UserAction> GetUserActions(object arg = null)
        {
            // The face is the first action that either has BindingOptions.None or can currently
            // execute. CanExecute here receives arg, which is null from every caller in this
            // class.
            var face = GetVisibleEnabledUserActions(arg).FirstOrDefault();
            if (face != null)
                yield return face;

            // Every other visible action follows in its original order. If no action qualifies as
            // the face, face is null and the first visible action leads, possibly a disabled
            // StillVisible one.
            foreach (var a in GetVisibleUserActions(arg))
                if (a != face)
                    yield return a;
        }

        private IEnumerable<UserAction> GetVisibleEnabledUserActions(object arg = null)
        {
            // BindingOptions.None makes an action count as usable regardless of CanExecute.
            return _userActions.Where(userAction => userAction.BindingOption == BindingOptions.None || userAction.CanExecute(arg));
        }

        private IEnumerable<UserAction> GetVisibleUserActions(object arg = null)
        {
            // StillVisible actions stay listed even when they cannot execute.
            return _userActions.Where(userAction => userAction.BindingOption == BindingOptions.None ||
                userAction.BindingOption == BindingOptions.StillVisible ||
                userAction.CanExecute(arg));
        }

        private void InitializePopupMenu()
        {
            DeleteMenu();

            if (_userActions.Any())
            {
                _dxCreatePopupMenu = new DXPopupMenu();
                // Skips the face, which the button itself runs; with a single visible action the
                // menu gets no items.
                foreach (var userAction in GetUserActions().Skip(1))
                {
                    var menuItem = new DXMenuItem();
                    // Each item runs its action with the action's own Parameter and stays visible
                    // when disabled, and its caption follows the action's Text.
                    _bindings.Add(_controlBindings.AddCommandBinding(menuItem, userAction, BindingOptions.StillVisible,
                        userAction.Parameter));
                    _bindings.Add(_controlBindings.AddNotifyPropertyChangedBinding<DXMenuItem, string, UserAction, string>(
                        menuItem, x => x.Caption, userAction, x => x.Text));
                    _dxCreatePopupMenu.Items.Add(menuItem);
                }
                _dxCreatePopupMenu.MenuViewType = MenuViewType.Menu;
            }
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
                    // The action is registered against the bindings' owner; Dispose undoes this
                    // with Unregister for the same owner.
                    CommandManager.Instance.Register(restriced, _controlBindings.Owner);
                    userAction.CanExecuteChanged += userAction_CanExecuteChanged;
                }

                userAction.PropertyChanged += userAction_PropertyChanged;
            }

            _controlBindings.AddBinding(_dropDownButton, x => x.Text, this, x => x.Text);
            // A single visible action hides the arrow; any other count, including zero, gives a
            // split button.
            _controlBindings.AddActionBinding(_dropDownButton, this, x => x.Count, (button, handler) => button.DropDownArrowStyle = handler.Count == 1 ? DropDownArrowStyle.Hide : DropDownArrowStyle.SplitButton);
            // Clicking the button executes this handler, which forwards to the face action.
            _controlBindings.AddCommandBinding(_dropDownButton, this, BindingOptions.StillVisible, null);
            _controlBindings.AddOneWayBinding(_dropDownButton, x => x.Visible, this, x => x.Visible);
        }

        private void userAction_CanExecuteChanged(object sender, EventArgs e)
        {
            // Any action change recomputes the count, text and face and drops the menu.
            Calculate();
        }

        private void userAction_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Calculate();
        }

        /// <summary>
        /// Raises the <see cref="CanExecuteChanged"/> event.
        /// </summary>
        protected virtual void OnCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion
    }
}
