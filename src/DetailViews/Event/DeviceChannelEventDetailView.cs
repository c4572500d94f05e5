/*
 * Shows a device channel event's type, title, source and rule in a one-column table built by
 * InitializeComponent, and binds them once a view model is attached. The event type and its select
 * command come from the parent EventViewModel, while title, source and rule come from
 * DeviceChannelEventDetailViewModel. The parent must therefore be an EventViewModel, or the cast
 * throws. Source and rule are display-only and change only through their commands. Unbinding
 * clears all bindings.
 */
using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    /// <summary>
    /// The detail page of a device channel event: its type, title, source channel and the
    /// analytics rule of the channel that raises it.
    /// </summary>
    public class DeviceChannelEventDetailView : CscXtraView
    {
        public DeviceChannelEventDetailView()
        {
            InitializeComponent();

            // The prompt shows in the event type editor while no event type is set.
            _eventType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Resources.EventDetailView_BindViewModel_NullValuePrompt;

            ViewModelType = typeof(DeviceChannelEventDetailViewModel);
            ViewModelBinding += View_ViewModelBinding;
            ViewModelUnbinding += View_ViewModelUnbinding;
        }

        private void View_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (DeviceChannelEventDetailViewModel)ViewModel;
            var eventViewModel = (EventViewModel)viewModel.ParentViewModel;

            // The enum value is shown through EnumDisplayNameFormatter rather than as its raw
            // name.
            ControlBindings.AddBinding(_eventType.CscIconTextEditButton.IconTextEdit, x => x.EditValue,
                eventViewModel, x => x.EventType, x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            ControlBindings.AddCommandBinding(_eventType.CscIconTextEditButton.SimpleButton, eventViewModel.SelectEventTypeCommand);
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title);

            // A SourceId of 0 means no source and shows the None text; the source changes only
            // through ChangeSourceCommand.
            ControlBindings.AddOneWayBinding(_source.CscIconTextEditButton.IconTextEdit, x => x.EditValue,
                viewModel, x => x.SourceId, x => x == 0 ? Resources.None : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));
            ControlBindings.AddCommandBinding(_source.CscIconTextEditButton.SimpleButton, viewModel.ChangeSourceCommand);

            ControlBindings.AddOneWayBinding(_vcaRule.CscIconTextEditButton.IconTextEdit, x => x.EditValue, viewModel, x => x.VcaTitle);
            // The rule's title is shown one way, and the rule itself changes only through
            // SelectVcaRuleCommand.
            ControlBindings.AddCommandBinding(_vcaRule.CscIconTextEditButton.SimpleButton, viewModel.SelectVcaRuleCommand);
            // Validation errors of VcaId name the rule editor.
            viewModel.FieldNames[nameof(viewModel.VcaId)] = _vcaRule.Caption;

            // Registered last so that it covers every binding added above.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        private void View_ViewModelUnbinding(object sender, EventArgs e)
        {
            ControlBindings.Clear();
        }

        /// <summary>
        /// Disposes the designer container along with the view, if it was created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private CscTableLayoutPanel _table;
        private CscIconEditBox _eventType;
        private CscTextBox _title;
        private CscIconEditBox _source;
        private CscIconEditBox _vcaRule;

        /// <summary>
        /// Stacks the four editors in rows 0 to 3 of a single column docked to the top.
        /// EditMaximumSize caps each editor's width at 380.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _table = new CscTableLayoutPanel();
            _eventType = new CscIconEditBox();
            _title = new CscTextBox();
            _source = new CscIconEditBox();
            _vcaRule = new CscIconEditBox();
            _table.SuspendLayout();
            SuspendLayout();
            // 
            // _table
            // 
            _table.AutoSize = true;
            _table.ColumnCount = 1;
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _table.Controls.Add(_eventType, 0, 0);
            _table.Controls.Add(_title, 0, 1);
            _table.Controls.Add(_source, 0, 2);
            _table.Controls.Add(_vcaRule, 0, 3);
            _table.Dock = DockStyle.Top;
            _table.LineColor = System.Drawing.Color.Empty;
            _table.LineWidth = 0F;
            _table.Name = "_table";
            _table.RowCount = 4;
            _table.RowStyles.Add(new RowStyle());
            _table.RowStyles.Add(new RowStyle());
            _table.RowStyles.Add(new RowStyle());
            _table.RowStyles.Add(new RowStyle());
            // 
            // _eventType
            // 
            _eventType.Caption = "Event type";
            _eventType.Dock = DockStyle.Fill;
            _eventType.EditMaximumSize = new System.Drawing.Size(380, 0);
            _eventType.Name = "_eventType";
            // 
            // _title
            // 
            _title.Caption = "Title";
            _title.Dock = DockStyle.Fill;
            _title.EditMaximumSize = new System.Drawing.Size(380, 0);
            _title.Name = "_title";
            // 
            // _source
            // 
            _source.Caption = "Source";
            _source.Dock = DockStyle.Fill;
            _source.EditMaximumSize = new System.Drawing.Size(380, 0);
            _source.Name = "_source";
            // 
            // _vcaRule
            // 
            _vcaRule.Caption = "Rule";
            _vcaRule.Dock = DockStyle.Fill;
            _vcaRule.EditMaximumSize = new System.Drawing.Size(380, 0);
            _vcaRule.Name = "_vcaRule";
            // 
            // DeviceChannelEventDetailView
            // 
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(_table);
            Name = "DeviceChannelEventDetailView";
            Size = new System.Drawing.Size(420, 260);
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
