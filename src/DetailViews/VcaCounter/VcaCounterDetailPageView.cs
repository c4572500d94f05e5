/*
 * Lays out a title text box, two read-only icon edit boxes with buttons, and a push button in a
 * single-column table, and binds them to a VcaCounterDetailViewModel once one is bound. The title
 * is bound with a converter in each direction. The channel and counter boxes only display text
 * computed from the view model, so their values change through the commands run by their buttons
 * and by the push button, not by typing. An error manager over the view model is registered on
 * binding, and ControlBindings is cleared on unbinding.
 */
using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.VcaCounter
{
    /// <summary>
    /// Details page of a counter of the video analytics: its title, the channel it counts on and
    /// the camera's counter it reads, with the command that fetches the camera's counters. Bound
    /// to a <see cref="VcaCounterDetailViewModel"/>.
    /// </summary>
    public class VcaCounterDetailPageView : CscXtraView
    {
        private readonly TableLayoutPanel _table;
        private readonly CscTextBox _title;
        private readonly CscIconEditBox _channel;
        private readonly CscIconEditBox _counter;
        private readonly CscSimpleButton _getCameraData;

        public VcaCounterDetailPageView()
        {
            _title = new CscTextBox { Name = "_title", Caption = "Title", Dock = DockStyle.Fill };
            _channel = new CscIconEditBox { Name = "_channel", Caption = "Channel", Dock = DockStyle.Fill, IsButtonVisible = true };
            // Read-only because the shown value comes from the view model and is changed only
            // through the button's command.
            _channel.IconTextEditProperties.ReadOnly = true;
            _counter = new CscIconEditBox { Name = "_counter", Caption = "Counter", Dock = DockStyle.Fill, IsButtonVisible = true };
            _counter.IconTextEditProperties.ReadOnly = true;
            _getCameraData = new CscSimpleButton { Name = "_getCameraData", Text = "Read counters from the camera", AutoSize = true };
            // One column with one row per control, filled in the order added below.
            _table = new TableLayoutPanel { Name = "_table", Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 4 };
            _table.Controls.Add(_title, 0, 0);
            _table.Controls.Add(_channel, 0, 1);
            _table.Controls.Add(_counter, 0, 2);
            _table.Controls.Add(_getCameraData, 0, 3);

            SuspendLayout();
            Controls.Add(_table);
            Name = "VcaCounterDetailPageView";
            ResumeLayout(false);

            // Declares the expected view model type, the same type the binding handler casts
            // ViewModel to.
            ViewModelType = typeof(VcaCounterDetailViewModel);
            ViewModelBinding += VcaCounterDetailPageView_ViewModelBinding;
            ViewModelUnbinding += VcaCounterDetailPageView_ViewModelUnbinding;
        }

        private void VcaCounterDetailPageView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (VcaCounterDetailViewModel)ViewModel;

            // The second converter maps an edit value that is not a string, including null, to
            // null.
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title,
                x => x, x => x as string);
            // A ParentId of 0 shows Resources.None. Any other id goes through FormatWith with the
            // resource display-name formatter.
            ControlBindings.AddOneWayBinding(_channel.CscIconTextEditButton.IconTextEdit, x => x.EditValue, viewModel, x => x.ParentId,
                x => x == 0 ? Resources.None : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));
            ControlBindings.AddCommandBinding(_channel.CscIconTextEditButton.SimpleButton, viewModel.SelectChannelIdCommand);
            // A null VcaCounter shows Resources.None, otherwise the counter's Title.
            ControlBindings.AddOneWayBinding(_counter.CscIconTextEditButton.IconTextEdit, x => x.EditValue, viewModel, x => x.VcaCounter,
                x => x == null ? Resources.None : x.Title);
            ControlBindings.AddCommandBinding(_counter.CscIconTextEditButton.SimpleButton, viewModel.SelectCounterCommand);
            ControlBindings.AddCommandBinding(_getCameraData, viewModel.GetCameraDataCommand);

            // Added after all bindings, with the view model as its DataSource and this view as its
            // owner.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        private void VcaCounterDetailPageView_ViewModelUnbinding(object sender, EventArgs e)
        {
            ControlBindings.Clear();
        }
    }
}
