using System;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Xunit;

namespace Garvanex.Shell.Tests.Infrastructure
{
    /// <summary>
    /// The bindings work on any object with a property and a "{Property}Changed" event, so these
    /// editors need no display.
    /// </summary>
    public class BindingTests
    {
        private sealed class Editor
        {
            private object _editValue;

            public event EventHandler EditValueChanged;

            public event EventHandler Click;

            public object EditValue
            {
                get => _editValue;
                set
                {
                    _editValue = value;
                    // The event fires on every set, even when the value is the same, and the
                    // binding reads EditValue from it.
                    EditValueChanged?.Invoke(this, EventArgs.Empty);
                }
            }

            public bool Enabled { get; set; } = true;

            public bool Visible { get; set; } = true;

            public void PerformClick()
            {
                Click?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>A combo box's SelectedItem: no "SelectedItemChanged", only Validated.</summary>
        private sealed class Picker
        {
            public event EventHandler Validated;

            public object SelectedItem { get; set; }

            public void Validate()
            {
                Validated?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Port raises its change through SetField, while Title is an auto-property that raises
        /// nothing, so the tests call NotifyProperties or UpdateState after setting Title.
        /// </summary>
        private sealed class Model : ChangeableViewModel
        {
            private int _port;

            public Model()
            {
                // The command can execute only while the model reports IsChanged.
                SaveCommand = new HardCommand(() => Saved++, () => IsChanged);
            }

            [TrackChanges]
            public int Port
            {
                get => _port;
                set => SetField(ref _port, value);
            }

            [TrackChanges]
            public string Title { get; set; }

            public ICommand SaveCommand { get; }

            public int Saved { get; private set; }
        }

        [Fact]
        public void TwoWayBindingMovesValuesBothWaysAndUpdatesState()
        {
            UiThread.Run(() =>
            {
                var model = new Model { Port = 80 };
                // Resetting makes 80 the original value, so later edits count as changes.
                model.ResetChanges();
                var editor = new Editor();
                var bindings = new ControlBindings(null);
                bindings.AddBinding(editor, x => x.EditValue, model, x => x.Port);
                // AddBinding copies the model's value to the editor at once.
                Assert.Equal(80, editor.EditValue);

                model.Port = 81;
                Assert.Equal(81, editor.EditValue);

                // The text "82" is converted to the int Port expects.
                editor.EditValue = "82";
                Assert.Equal(82, model.Port);
                Assert.True(model.IsChanged);

                // Text that cannot be converted leaves the model at 82, and no exception reaches
                // the test.
                editor.EditValue = "not a number";
                Assert.Equal(82, model.Port);

                // After Clear, neither side follows the other, so the editor keeps its last text.
                bindings.Clear();
                model.Port = 90;
                Assert.Equal("not a number", editor.EditValue);
            });
        }

        [Fact]
        public void APropertyWithoutAChangeEventReachesTheViewModelOnceValidated()
        {
            UiThread.Run(() =>
            {
                var model = new Model { Port = 80 };
                var picker = new Picker();
                new ControlBindings(null).AddBinding(picker, x => x.SelectedItem, model, x => x.Port);
                picker.SelectedItem = 81;
                // Picker raises no SelectedItemChanged, so the value waits until Validated is
                // raised.
                Assert.Equal(80, model.Port);

                picker.Validate();
                Assert.Equal(81, model.Port);
            });
        }

        [Fact]
        public void OneWayBindingConvertsAndDoesNotWriteBack()
        {
            UiThread.Run(() =>
            {
                var model = new Model { Title = "a" };
                var editor = new Editor();
                var bindings = new ControlBindings(null);
                // The converter runs only from the model to the editor; edits to the editor never
                // reach Title.
                bindings.AddOneWayBinding(editor, x => x.EditValue, model, x => x.Title, x => "[" + x + "]");
                Assert.Equal("[a]", editor.EditValue);

                editor.EditValue = "b";
                Assert.Equal("a", model.Title);

                model.Title = "c";
                model.NotifyProperties();
                Assert.Equal("[c]", editor.EditValue);
            });
        }

        [Fact]
        public void CommandBindingFollowsCanExecuteAndRunsOnClick()
        {
            UiThread.Run(() =>
            {
                var model = new Model();
                model.ResetChanges();
                var button = new Editor();
                var bindings = new ControlBindings(null);
                // ToggleVisibility makes Visible follow CanExecute as well as Enabled, so both
                // start false on an unchanged model.
                bindings.AddCommandBinding(button, model, x => x.SaveCommand, BindingOptions.ToggleVisibility);
                Assert.False(button.Enabled);
                Assert.False(button.Visible);

                button.PerformClick();
                // A click while CanExecute is false does not run the command.
                Assert.Equal(0, model.Saved);

                model.Title = "x";
                // UpdateState makes the model see the Title edit; IsChanged turns on, which
                // enables the command and shows the button.
                model.UpdateState();
                Assert.True(button.Enabled);
                Assert.True(button.Visible);
                button.PerformClick();
                Assert.Equal(1, model.Saved);
            });
        }

        [Fact]
        public void ActionBindingRunsOnItsProperty()
        {
            UiThread.Run(() =>
            {
                var model = new Model();
                var editor = new Editor();
                var bindings = new ControlBindings(null);
                var runs = 0;
                bindings.AddActionBinding(editor, model, x => x.Port, (e, m) => { runs++; e.EditValue = m.Port * 2; });
                // The action runs once when the binding is added.
                Assert.Equal(1, runs);

                model.Port = 5;
                // The action reruns when Port changes and writes 5 × 2 = 10.
                Assert.Equal(10, editor.EditValue);
                Assert.Equal(2, runs);
            });
        }
    }
}
