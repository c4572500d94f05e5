/*
 * Edits one rule of a data source profile's PosConfig and converts it to and from the stored Rule
 * object. The rule's type is fixed at construction, and the remaining settings are bound
 * properties. SetRule loads these properties from a stored rule, while GetRule packs them back
 * into flags, text, name and database field. The name, text, database field, case and regular
 * expression fields carry TrackChanges.
 */
using States = CentralServer.DataSourceProfilePosConfig;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    public class RuleViewModel : ChangeableViewModel
    {
        #region Private Fields

        private readonly bool _isRegExpDefault;
        private readonly PosConfigRuleFlags _type;

        /// <summary>
        /// Change tracking compares the database field through EqualityComparer.
        /// </summary>
        [TrackChanges(typeof(EqualityComparer))]
        private TitleIdPair _dbField;
        [TrackChanges]
        private bool _isCaseSensitive;
        private bool _isDetailVariable;
        [TrackChanges]
        private bool _isRegExp;
        private bool _isRegExpFlagChangeAllowed;
        [TrackChanges]
        private string _name;
        [TrackChanges]
        private string _text;

        #endregion

        #region Constructor

        public RuleViewModel(PosConfigRuleFlags type, bool isRegExp, bool allowRegExpFlagChange)
        {
            _type = type;

            _isRegExpDefault = isRegExp;
            _isRegExpFlagChangeAllowed = allowRegExpFlagChange;
            // The regular expression flag starts at the constructor's default; SetRule later
            // overwrites it from the stored flags.
            _isRegExp = _isRegExpDefault;

            Validation = ValidationType.Direct;
        }

        #endregion

        #region Properties

        public bool IsCaseSensitive
        {
            get { return _isCaseSensitive; }
            set { SetProperty2(ref _isCaseSensitive, value, "IsCaseSensitive"); }
        }

        [NotifyPropertyChanged(false)]
        public bool IsVariable { get { return _type == PosConfigRuleFlags.Variable; } }

        public bool IsRegExp
        {
            get { return _isRegExp; }
            set { SetProperty2(ref _isRegExp, value, "IsRegExp"); }
        }

        public bool IsRegExpFlagChangeAllowed
        {
            get { return _isRegExpFlagChangeAllowed; }
            set { SetProperty2(ref _isRegExpFlagChangeAllowed, value, "IsRegExpFlagChangeAllowed"); }
        }

        public string Name
        {
            get { return _name; }
            set { SetProperty2(ref _name, value, "Name"); }
        }

        public string Text
        {
            get { return _text; }
            set { SetProperty2(ref _text, value, "Text"); }
        }

        public bool IsDetailVariable
        {
            get { return _isDetailVariable; }
            set { SetProperty2(ref _isDetailVariable, value, "IsDetailVariable"); }
        }
        
        [NotifyPropertyChanged(false)]
        public PosConfigRuleFlags Type { get { return _type; } }

        [NotifyPropertyChanged(false)]
        public string DatabaseFieldTitle { get { return _dbField != null ? _dbField.Title : null; } }

        public TitleIdPair DbField
        {
            get { return _dbField; }
            set { SetProperty2(ref _dbField, value, "DbField"); }
        }

        #endregion

        #region Public Methods

        public States.Rule GetRule()
        {
            // A null or empty Text means there is no rule, so callers get null instead of a Rule.
            if (string.IsNullOrEmpty(Text))
                return null;

            // Flags start from the fixed type and gain a bit for each setting that is off. For
            // example, a Variable rule that is case-insensitive, plain text and not a detail
            // variable yields Variable | CaseInsensitive | PlainText.
            var flags = _type;

            if (!IsCaseSensitive)
                flags |= PosConfigRuleFlags.CaseInsensitive;

            if (!IsRegExp)
                flags |= PosConfigRuleFlags.PlainText;

            if (IsDetailVariable)
                flags |= PosConfigRuleFlags.DetailVariable;

            return new States.Rule
            {
                Flags = flags,
                Text = Text,
                VariableName = Name,
                DbField = _dbField
            };
        }

        public void SetRule(States.Rule rule)
        {
            // The stored rule must include every bit of this model's type; otherwise an
            // InvalidOperationException is thrown before any property changes.
            if (!rule.Flags.HasFlag(_type))
                throw new System.InvalidOperationException(string.Format("Rule does not contain {0}", _type));
            // Flags are mapped back as the inverse of GetRule; bits other than the type and these
            // three are not kept, so a round trip through GetRule drops them.
            IsRegExp = !rule.Flags.HasFlag(PosConfigRuleFlags.PlainText);
            IsCaseSensitive = !rule.Flags.HasFlag(PosConfigRuleFlags.CaseInsensitive);
            Text = rule.Text;

            Name = rule.VariableName;
            IsDetailVariable = rule.Flags.HasFlag(PosConfigRuleFlags.DetailVariable);
            DbField = rule.DbField;
        }

        #endregion
    }
}
