/*
 * Shows one or more view-model objects in a property grid and adds a button for each UI command
 * when a single shown object supplies commands. Binding fills the grid and rebuilds the buttons.
 * Unbinding empties the grid, disposes the buttons and clears every control binding. Through
 * IEditor, callers can reload grid values or commit the open cell edit.
 */
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Data.VideoAnalytics;
using DevExpress.Utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utils = Garvanex.Shell.Views.Common.Utils;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    public partial class DefaultPropertiesView2 : Garvanex.Controls.Controls.CscXtraView, IEditor
    {
        private BindingList<UiCommand> _commands;

        public DefaultPropertiesView2()
        {
            // The designer setup runs first; the next lines override its ShowHorzLines false and
            // DrawLine true.
            InitializeComponent();
            ViewModelBinding += DefaultPropertiesView_ViewModelBinding;
            ViewModelUnbinding += DefaultPropertiesView_ViewModelUnbinding;
            _propertyGrid.OptionsView.ShowHorzLines = true;
            _propertyGrid.DefaultUi();
            _header.DrawLine = false;
        }

        private void _commandPanel_Layout(object sender, LayoutEventArgs e)
        {
            // This is checked on every layout pass, so hiding the last visible button also hides
            // the separator line.
            _bottomLine.Visible = _commandPanel.Controls.OfType<Control>().Count(x => x.Visible) > 0;
        }

        private void BindCommands(BindingList<UiCommand> commands)
        {
            // The buttons are copied out before clearing because Controls.Clear only detaches
            // them; they are then disposed, including those built by an earlier bind.
            var oldButtons = _commandPanel.Controls.OfType<Control>().ToArray();
            _commandPanel.Controls.Clear();
            foreach (var oldButton in oldButtons)
                oldButton.Dispose();
            if (commands != null)
                foreach (var command in commands)
                {
                    var commandButton = new Garvanex.Controls.Controls.CscSimpleButton
                    {
                        AllowFocus = true,
                        Image = command.Image,
                        Text = command.Text,
                        CscControlProperties = { UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FormButton, ControlStyle = ControlStyleKind.FormTransparentButton },
                        AutoSize = true
                    };
                    Ui.ApplyControlStyle(commandButton);
                    Ui.ScaleToContainer(commandButton, this);
                    _commandPanel.Controls.Add(commandButton);

                    // The button text follows the command's Text on each property change, so
                    // renaming a command relabels its button; the click binding runs the command.
                    ControlBindings.AddBinding(commandButton, x => x.Text, command, x => x.Text, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
                    ControlBindings.AddCommandBinding(commandButton, command, BindingOptions.OnClick);
                }

            _bottomLine.Visible = _commandPanel.Visible = _commandPanel.Controls.Count > 0;
        }

        private void DefaultPropertiesView_ViewModelBinding(object sender, EventArgs e)
        {
            // An object-array view model is shown as a multi-selection; any other value, null
            // included, is wrapped in a one-element array.
            var selectedObjects = ViewModel as object[] ?? new[] { ViewModel };
            _propertyGrid.SelectedObjects = selectedObjects;
            _propertyGrid.BestFit();

            IUiCommandsProvider commandProvider = null;
            // Commands come only from a lone selected object; with two rules selected, for
            // example, no buttons are built and the panel is hidden.
            if (selectedObjects.Length == 1)
            {
                commandProvider = selectedObjects[0] as IUiCommandsProvider;
            }

            _commands = commandProvider?.UiCommands;
            BindCommands(_commands);
        }

        private void DefaultPropertiesView_ViewModelUnbinding(object sender, EventArgs e)
        {
            _propertyGrid.SelectedObjects = null;
            BindCommands(null);
            ControlBindings.Clear();
        }

        void IEditor.Refresh()
        {
            // The reload is skipped while a cell editor is open, so a value being typed is not
            // replaced.
            if (_propertyGrid.ActiveEditor != null)
                return;
            _propertyGrid.UpdateData();
        }

        void IEditor.Accept()
        {
            _propertyGrid.CloseEditor();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Garvanex.Controls.Grids.CustomPropertyGrid.CscPropertyGridControl GarvanexPropertyGridControl => _propertyGrid;
    }
}
