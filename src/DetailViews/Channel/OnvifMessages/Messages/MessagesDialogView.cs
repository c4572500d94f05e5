/*
 * Shows a searchable tree of messages with a close button and a drop-down for creating new
 * messages. Binding a view model hands the tree its messages table, re-raises the current search,
 * binds close to the close command and registers new-message actions on the drop-down. Unbinding
 * clears all those control bindings. Search changes reach the tree only while bound, and
 * InitializeView sizes the dialog from the available space.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.TableViews;

using Resources = Csc.Properties.Resources;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.Messages
{
    public partial class MessagesDialogView : CscXtraView, IDialogView, IInitializeView
    {
        public MessagesDialogView()
        {
            // InitializeComponent must run first, because the handlers below reach _header, which
            // it creates.
            this.InitializeComponent();

            this.ViewModelBinding += this.OnViewModelBinding;
            this.ViewModelUnbinding += this.OnViewModelUnbinding;

            // Search events raised before a view model is bound are dropped by the IsBound check
            // in the handler.
            _header.SearchControl.SearchTextChanged += this.SearchControl_SearchTextChanged;
        }

        #region Properties
        //
        //=============================================================================== Properties
        //
        /// <summary>
        /// View Width and Height
        /// </summary>
        protected override Size DefaultSize
        {
            get
            {
                return new Size(width: 1096, height: 667);
            }
        }

        /// <summary>
        /// Intitial size of the dialog before load.
        /// Returrns Size.Empty until initialized.
        /// </summary>
        public Size InitialSize { get; protected set; } = Size.Empty;

        public IDialogViewModel DialogViewModel
        {
            get
            {
                // Yields null when the bound view model is not an IDialogViewModel, since this is
                // an 'as' cast.
                return this.ViewModel as IDialogViewModel;
            }
        }

        /// <summary>
        /// Defines which button will fire when 'Enter' is pressed.
        /// </summary>
        public IButtonControl AcceptButton
        {
            get
            {
                // With no accept button, Enter fires no button, while Escape maps to _close.
                return null;
            }
        }

        /// <summary>
        /// Defines which button will fire when 'Escape' is pressed.
        /// </summary>
        public IButtonControl CancelButton
        {
            get
            {
                return _close;
            }
        }
        #endregion

        #region Methods
        //
        //================================================================================= Methods
        //
        /// <summary>
        /// Allows us to dynamically size the dialog.
        /// </summary>
        public void InitializeView(Size proposedSize, Size maximumSize)
        {
            // Each side takes 80% of the maximum, capped at 1200, but only when that exceeds its
            // floor (600 high, 800 wide); otherwise the full maximum is used. For example, a
            // maximum height of 1000 gives 800, while 700 gives 560, which is not above 600, so
            // the height becomes 700.
            var size = this.DefaultSize;

            // Minimum Height: 600
            size.Height = maximumSize.Height * 0.80 > 600 ? (int)Math.Min(maximumSize.Height * 0.80, 1200) : maximumSize.Height;

            // minimum width: 800
            size.Width = maximumSize.Width * 0.80 > 800 ? (int)Math.Min(maximumSize.Width * 0.80, 1200) : maximumSize.Width;

            // InitialSize stays Size.Empty until this runs.
            this.InitialSize = size;
            this.Size = this.InitialSize;
        }
        #endregion

        #region Event Handlers
        //
        //======================================================================== Event Handlers
        //
        private void OnViewModelBinding(Object sender, EventArgs e)
        {
            var viewModel = (MessagesDialogViewModel)this.ViewModel;

            _tree.ViewModel = viewModel.MessagesContext.MessagesTable;

            // Re-raises the search event so that any text already in the box can reach the newly
            // assigned tree.
            _header.SearchControl.RaiseSearchTextChanged();

            // Only the button-to-command link is set up, once, with no updates flowing back to the
            // view.
            this.ControlBindings.AddCommandBinding(_close, viewModel, x => x.CloseCommand, BindingOptions.OneWayToSource, BindingOptions.OneTime);
            this.ControlBindings.Register(new UserActionGroupHandler2(this.ControlBindings, _new, viewModel.MessageHandlersViewModel.GetMessageUserActions())
            {
                Text = Resources.Menu_New
            });
        }

        private void OnViewModelUnbinding(Object sender, EventArgs e)
        {
            var viewModel = (MessagesDialogViewModel)this.ViewModel;

            // Removes both the close command binding and the action group registered during
            // binding.
            this.ControlBindings.Clear();
        }

        private void SearchControl_SearchTextChanged(Object sender, SearchTextChangedEventArgs e)
        {
            if (this.IsBound == false) { return; }

            _tree.Search(e.SearchString);
        }
        #endregion
    }
}
