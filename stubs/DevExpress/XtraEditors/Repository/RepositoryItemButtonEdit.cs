// Stand-in for DevExpress XtraEditors.Repository RepositoryItemButtonEdit: settings of a text editor with buttons; raises ButtonClick/ButtonPressed for them.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit()
        {
            Buttons.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public event ButtonPressedEventHandler ButtonClick;

        public event ButtonPressedEventHandler ButtonPressed;

        public override string EditorTypeName => "ButtonEdit";

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        /// <summary>
        /// ButtonsStyle is a plain flag in this stub, unlike DevExpress, where it is a BorderStyles
        /// value that sets how the buttons are drawn.
        /// </summary>
        public bool ButtonsStyle { get; set; }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemButtonEdit source)
            {
                Buttons.Clear();
                foreach (var button in source.Buttons)
                {
                    Buttons.Add(button);
                }
                ButtonClick = source.ButtonClick;
                ButtonPressed = source.ButtonPressed;
            }
        }

        public override BaseEdit CreateEditor()
        {
            var edit = new ButtonEdit();
            edit.Properties.Assign(this);
            return edit;
        }

        protected internal void RaiseButtonPressed(object sender, ButtonPressedEventArgs e) => ButtonPressed?.Invoke(sender, e);

        protected internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) => ButtonClick?.Invoke(sender, e);
    }
}
