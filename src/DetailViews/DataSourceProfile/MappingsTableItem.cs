/*
 * Wraps one rule editor as a grid row that validates itself with the validator taken from the edit
 * context.
 */
namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    using Csc.Views.Grids;

    public class MappingsTableItem : ValidatableGridItem
    {
        public MappingsTableItem(RuleViewModel ruleEditor, DataSourceProfileEditDataContext context)
            : base(context.MappingsTableItemValidator)
        {
            RuleEditor = ruleEditor;
        }

        public RuleViewModel RuleEditor { get; private set; }

        public bool IsNew { get; set; }

        public void RaiseChanged()
        {
            RaisePropertyChanged(nameof(RuleEditor));
        }
    }
}
