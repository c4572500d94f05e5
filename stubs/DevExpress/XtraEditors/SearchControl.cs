// Stand-in for DevExpress XtraEditors SearchControl: a search text box (an MRU editor); its clear button empties the text.
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class SearchControl : MRUEdit
    {
        public SearchControl()
        {
            base.Properties.Buttons.Clear();
            base.Properties.Buttons.AddStandard(new EditorButton(ButtonPredefines.Clear));
        }

        public new RepositoryItemSearchControl Properties => (RepositoryItemSearchControl)base.Properties;

        public override string EditorTypeName => "SearchControl";

        /// <summary>
        /// Client is only stored in this stub, while DevExpress's SearchControl filters the bound
        /// client control as text is typed.
        /// </summary>
        public object Client { get; set; }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSearchControl();

        protected override void OnButtonPressed(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Clear)
            {
                SetEditValue(string.Empty, true);
            }
            else
            {
                base.OnButtonPressed(button);
            }
        }
    }
}
