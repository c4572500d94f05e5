/*
 * Detail page for an action that stops an audio output: three stacked rows (action type, title,
 * audio output) built once, then bound when a view model arrives. The action type and its picker
 * button bind to the parent ActionViewModel, while the title and target bind to the
 * StopAudioOutputActionDetailViewModel itself. The parent must be an ActionViewModel, or the casts
 * in the binding handler throw.
 */
using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// The detail page of an action that stops the sound of an audio output: its type, title and
    /// the output it stops.
    /// </summary>
    public class StopAudioOutputActionDetailView : Csc.Views.DetailView
    {
        public StopAudioOutputActionDetailView()
        {
            InitializeComponent();

            // Prompt shown in the action type box while it holds no value.
            _actionType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Resources.ActionDetailView_BindViewModel_NullValuePrompt;

            // ViewModelType names the view model class, and OnViewModelBinding casts ViewModel to
            // that same type, so the two must agree.
            ViewModelType = typeof(StopAudioOutputActionDetailViewModel);
            ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (StopAudioOutputActionDetailViewModel)ViewModel;
            var actionViewModel = (ActionViewModel)viewModel.ParentViewModel;

            // Shows the enum's display name rather than its raw value; the button beside it runs
            // the parent's type picker.
            ControlBindings.AddBinding(_actionType.CscIconTextEditButton.IconTextEdit, x => x.EditValue, actionViewModel, x => x.ActionType,
                x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            ControlBindings.AddCommandBinding(_actionType.CscIconTextEditButton.SimpleButton, actionViewModel.SelectActionTypeCommand);

            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, viewModel, x => x.Title);

            // The target box is read-only, so the output changes only through ChangeTargetCommand.
            ControlBindings.BindResourceId(_target.CscIconTextEditButton.IconTextEdit, viewModel, x => x.TargetId);
            ControlBindings.AddCommandBinding(_target.CscIconTextEditButton.SimpleButton, viewModel.ChangeTargetCommand);

            // Puts the view model's validation errors on the editors bound above.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is null if InitializeComponent never ran, hence the null-conditional
                // call.
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private CscTableLayoutPanel _table;
        private CscIconEditBox _actionType;
        private CscTextBox _title;
        private CscIconEditBox _target;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _table = new CscTableLayoutPanel();
            _actionType = new CscIconEditBox();
            _title = new CscTextBox();
            _target = new CscIconEditBox();
            _table.SuspendLayout();
            SuspendLayout();
            // 
            // _table
            // 
            _table.AutoSize = true;
            _table.ColumnCount = 1;
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _table.Controls.Add(_actionType, 0, 0);
            _table.Controls.Add(_title, 0, 1);
            _table.Controls.Add(_target, 0, 2);
            _table.Dock = DockStyle.Top;
            _table.LineColor = System.Drawing.Color.Empty;
            _table.LineWidth = 0F;
            _table.Name = "_table";
            _table.RowCount = 3;
            _table.RowStyles.Add(new RowStyle());
            _table.RowStyles.Add(new RowStyle());
            _table.RowStyles.Add(new RowStyle());
            // 
            // _actionType
            // 
            _actionType.Caption = "Action type";
            _actionType.Dock = DockStyle.Fill;
            _actionType.EditMaximumSize = new System.Drawing.Size(380, 0);
            _actionType.Name = "_actionType";
            // 
            // _title
            // 
            _title.Caption = "Title";
            _title.Dock = DockStyle.Fill;
            _title.EditMaximumSize = new System.Drawing.Size(380, 0);
            _title.Name = "_title";
            // 
            // _target
            // 
            _target.Caption = "Audio output";
            _target.Dock = DockStyle.Fill;
            _target.EditMaximumSize = new System.Drawing.Size(380, 0);
            _target.Name = "_target";
            // 
            // StopAudioOutputActionDetailView
            // 
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(_table);
            Name = "StopAudioOutputActionDetailView";
            Size = new System.Drawing.Size(420, 200);
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
