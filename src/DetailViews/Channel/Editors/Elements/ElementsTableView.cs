/*
 * Shows the elements tree of a VideoAnalyticsViewModel, with clone and delete buttons bound to its
 * commands and a bottom strip of buttons that mirrors its ListCommands list. Binding a view model
 * wires all of this up, and unbinding detaches the list handler and clears the bindings. The
 * bottom strip reuses its buttons: it adds buttons only when there are more commands than buttons,
 * rebinds each button by index and hides any extras.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors.Elements
{
    /// <summary>
    /// The view to view elements
    /// </summary>
    public partial class ElementsTableView : CscXtraView
    {
        /// <summary>
        /// Holds only the bottom-button bindings, so they can be cleared and rebuilt on every list
        /// change without touching the header and tree bindings.
        /// </summary>
        private readonly ControlBindings _bottomBindings;
        /// <summary>
        /// Initializes a new instance of the ElementsTableView class
        /// </summary>
        public ElementsTableView()
        {
            InitializeComponent();

            ViewModelBinding += ElementsTableView_ViewModelBinding;
            ViewModelUnbinding += ElementsTableView_ViewModelUnbinding;

            _tree.Tree.NodeChanged += Tree_NodeChanged;
            _bottomBindings = new ControlBindings(_bottom);

            // Stays hidden until the bound ListCommands holds at least one command.
            _bottom.Visible = false;
        }

        /// <summary>
        /// Creates labels for manage command
        /// </summary>
        /// <returns>The control for the command</returns>
        protected virtual Control CreateControlForAction()
        {
            var buton = new CscSimpleButton();
            buton.AllowFocus = true;
            buton.Visible = true;
            buton.CscControlProperties.ControlStyle = ControlStyleKind.TableButton;
            buton.AutoSize = true;
            Ui.ApplyControlStyle(buton);
            buton.Visible = true;
            Ui.ScaleToContainer(buton, this);
            return buton;
        }


        /// <summary>
        /// The cast throws if the bound view model is not a VideoAnalyticsViewModel.
        /// </summary>
        private void ElementsTableView_ViewModelBinding(object sender, System.EventArgs e)
        {
            ControlBindings.Register(_bottomBindings);

            var viewModel = (VideoAnalyticsViewModel)ViewModel;
            _tree.ViewModel = viewModel.ElementsTable;

            ControlBindings.AddCommandBinding(_clone, viewModel.CloneCommand, BindingOptions.RefreshViewModel);
            ControlBindings.AddCommandBinding(_delete, viewModel.DeleteCommand, BindingOptions.UpdateViewModel);
            // The separator line follows the bottom strip, so both hide together when there are no
            // commands.
            ControlBindings.AddOneWayBinding(_bottomLine, x => x.Visible, _bottom, x => x.Visible);
            viewModel.ListCommands.ListChanged += ListCommands_ListChanged;
            // A synthetic Reset builds the buttons for commands already in the list, since the
            // handler only sees later changes.
            ListCommands_ListChanged(viewModel.ListCommands, new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        private void ElementsTableView_ViewModelUnbinding(object sender, System.EventArgs e)
        {
            var viewModel = (VideoAnalyticsViewModel)ViewModel;
            // Unsubscribing keeps later list changes on the old view model from rebuilding this
            // view's buttons.
            viewModel.ListCommands.ListChanged -= ListCommands_ListChanged;
            ControlBindings.Clear();
        }

        private void ListCommands_ListChanged(object sender, ListChangedEventArgs e)
        {
            var viewModel = (VideoAnalyticsViewModel)ViewModel;
            _bottomBindings.Clear();
            // With 5 commands and 2 buttons this is 3, so three buttons are added; with 2 commands
            // and 5 buttons it is -3 and the loop is skipped.
            var deltaCommands = viewModel.ListCommands.Count - _bottom.Controls.Count;
            for (var i = 0; i < (deltaCommands); i++)
            {
                var element = CreateControlForAction();
                _bottom.Controls.Add(element);
            }

            // Command i is bound to button i, replacing the bindings the clear above removed.
            for (var i = 0; i < viewModel.ListCommands.Count; i++)
            {
                var binding = viewModel.ListCommands[i];
                // This cast assumes every child of _bottom is a GarvanexSimpleButton, so an
                // override of CreateControlForAction must return one.
                var control = (CscSimpleButton)_bottom.Controls[i];
                _bottomBindings.AddOneWayBinding(control, x => x.Text, binding, x => x.Text);
                _bottomBindings.AddOneWayBinding(control, x => x.Image, binding, x => x.Image);
                _bottomBindings.AddCommandBinding(control, binding, BindingOptions.UpdateViewModel);
                control.Visible = true;
            }

            // Surplus buttons are hidden rather than removed so a later, larger list can reuse
            // them.
            for (var i = viewModel.ListCommands.Count; i < _bottom.Controls.Count; i++)
            {
                _bottom.Controls[i].Visible = false;
            }

            _bottom.Visible = viewModel.ListCommands.Count > 0;
        }
        /// <summary>
        /// Subscribed in the constructor but does nothing.
        /// </summary>
        private void Tree_NodeChanged(object sender, NodeChangedEventArgs e)
        {
        }
    }
}
