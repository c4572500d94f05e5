// Stand-in for DevExpress XtraEditors.Repository RepositoryItemTimeEdit: settings of a time editor (its format, with the spin buttons of a spin editor).
using System;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Starts with spin up and down buttons and formats values for display and editing with the
    /// .NET long time pattern "T".
    /// </summary>
    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit()
        {
            Buttons.AddStandard(new EditorButton(ButtonPredefines.SpinUp));
            Buttons.AddStandard(new EditorButton(ButtonPredefines.SpinDown));
            DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            DisplayFormat.FormatString = "T";
            EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            EditFormat.FormatString = "T";
        }

        public override string EditorTypeName => "TimeEdit";

        public string TimeEditStyle { get; set; }

        public bool DisplayFormatAsEditMask { get; set; }

        public override BaseEdit CreateEditor()
        {
            var edit = new TimeEdit();
            edit.Properties.Assign(this);
            return edit;
        }
    }
}
