/*
 * Holds the editable state of a variable resource that reads a named variable from a data source.
 * Load copies the server object into the fields, builds the list of selectable variables from the
 * data source's cached profile, and resets change tracking. Save writes the fields back. Picking a
 * data source rebuilds that list and opens the variable picker straight away. Validation rules
 * require a title, a data source and a variable from the current list, and they require a value
 * type from the three offered.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using VariableValueTypes = CentralServer.VariableValueTypes;

namespace Garvanex.Shell.Views.DetailViews.Variable
{
    public class DataSourceVariableDetailPageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private readonly BindingList<VariableValueTypes> _valueTypes;
        private CentralServer.Variable       _resource;
        private string                       _title;
        private string                       _variableDataId;
        private List<VariableDef>            _variableDefs;
        private VariableValueTypes           _valueType;

        public DataSourceVariableDetailPageViewModel()
        {
            // These are the only value types offered. The ValueType rule rejects any other value
            // that Load brings in until the user picks one of these.
            _valueTypes = new BindingList<VariableValueTypes> { VariableValueTypes.Long, VariableValueTypes.Text, VariableValueTypes.Decimal };
            _variableDefs = new List<VariableDef>();

            SelectParentIdCommand = new HardCommand(ExecuteSelectParentIdCommand, CanExecuteSelectParentIdCommand);
            SelectVariableCommand = new HardCommand(ExecuteSelectVariableCommand, CanExecuteSelectVariableCommand);

            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
            // Zero is the no-data-source value, and it matches the None display in the view.
            AddValidationRule(() => ParentId, () => this, x => !Equals(x.ParentId, 0), x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
            AddValidationRule(() => VariableDef, () => this, x => x.VariableDef != null, x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
            // List.Contains uses VariableDef.Equals, so token, name and value type must all match.
            // GetVariables builds each entry with the rule's VariableName as both token and name.
            // A loaded definition with token "A" and name "B" therefore fails against an entry
            // built from "A".
            AddValidationRule(() => VariableDef, () => this, x => x.VariableDef == null || _variableDefs.Contains(x.VariableDef), x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat));
            AddValidationRule(() => ValueType, () => this, x => x.ValueTypes.Contains(x.ValueType), x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat));
        }

        /// <summary>
        /// The setter is private, so only Load and ExecuteSelectParentIdCommand change ParentId.
        /// </summary>
        [NotifyPropertyChanged(false), TrackChanges]
        public Int32 ParentId { get; private set; }
        public ICommand SelectParentIdCommand { get; private set; }
        public ICommand SelectVariableCommand { get; private set; }

        [NotifyPropertyChanged(false), TrackChanges]
        public VariableValueTypes ValueType
        {
            get => _valueType;
            set
            {
                // Update runs only when SetField reports that the value changed.
                if (PropertyChangedNotifier.SetField(ref _valueType, value))
                {
                    Update();
                }
            }
        }

        public BindingList<VariableValueTypes> ValueTypes => _valueTypes;

        [NotifyPropertyChanged(false), TrackChanges]
        public string VariableDataId
        {
            get => _variableDataId;
            set
            {
                if (PropertyChangedNotifier.SetField(ref _variableDataId, value))
                {
                    Update();
                }
            }
        }

        [NotifyPropertyChanged(false), TrackChanges]
        public VariableDef VariableDef { get; private set; }

        /// <summary>
        /// ParentId must be set before GetVariables reads it. ResetChanges comes after every
        /// assignment, so the loaded values become the unchanged baseline, and Update then
        /// refreshes state against it.
        /// </summary>
        public void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response)
        {
            _resource = (CentralServer.Variable)resource;
            _title = _resource.Title;
            ParentId = _resource.ParentId;
            _variableDefs = GetVariables(ParentId).ToList();
            VariableDef = _resource.VariableToken != null ? new VariableDef(_resource.VariableToken, _resource.VariableName) : null;
            ValueType = _resource.ValueType;
            VariableDataId = _resource.VariableDataId;
            ResetChanges();
            Update();
        }
        /// <summary>
        /// With no variable selected, both the name and the token are written as null.
        /// </summary>
        public void Save(CentralServer.ICSObject resource, UpdateRequest request)
        {
            var serverResource = (CentralServer.Variable)resource;
            serverResource.Title = _title;
            serverResource.ParentId = ParentId;
            serverResource.VariableName = VariableDef?.Name;
            serverResource.VariableToken = VariableDef?.Token;
            serverResource.ValueType = ValueType;
            serverResource.VariableDataId = VariableDataId;
        }

        [TrackChanges]
        public string Title
        {
            get => _title;
            [UsedImplicitly]
            set => SetProperty2(ref _title, value, nameof(Title));
        }

        public Boolean CanExecuteSelectParentIdCommand()
        {
            // The data source can be chosen only for an unsaved resource (negative Id) or for one
            // that has no data source yet.
            return _resource.Id < 0 || _resource.ParentId == 0;
        }
        public Boolean CanExecuteSelectVariableCommand()
        {
            return ParentId != 0;
        }
        /// <summary>
        /// The current ParentId is passed in as the initial selection. When the call returns true,
        /// the chosen Id replaces ParentId. The variable list is rebuilt and the variable picker
        /// opens at once. The previous VariableDef is kept, so if it is not in the new list the
        /// not-in-list rule flags it.
        /// </summary>
        public void ExecuteSelectParentIdCommand()
        {
            CentralServer.IResource dataSource = new CentralServer.Resource() { Id = ParentId };
            if (Common.Utils.SelectDataSource(ref dataSource))
            {
                ParentId = dataSource.Id;
                _variableDefs = GetVariables(ParentId).ToList();
                Update();
                SelectVariableCommand.Execute(null);
            }
        }
        public void ExecuteSelectVariableCommand()
        {
            // The current definition is preselected by finding the list entry with the same token.
            // If no entry has that token, nothing is preselected.
            VariableDef initialVariableDef = VariableDef != null ? _variableDefs.FirstOrDefault(x => x.Token == VariableDef.Token) : null;
            var vm = new Common.SingleItemSelectorViewModel<VariableDef>(_variableDefs) { Current = initialVariableDef, Caption = Resources.Utils_SelectVariable_Caption };
            var view = new Csc.Views.ViewWrapper
            {
                View = new VariableDefGridSelectorView { ViewModel = vm, TableCaption = Resources.VariableConfigDetailViewModel_ExecuteSelectVariableCommand_TableCation },
                ViewHeaderControlMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Hidden
            };
            // VariableDef changes only when the dialog is confirmed and an item is selected.
            if (view.ShowDialogView() && vm.Current != null)
            {
                VariableDef = vm.Current;
                Update();
            }
        }

        /// <summary>
        /// If the data source, its profile or the profile's POS config is missing from the cache,
        /// the result is an empty sequence. Otherwise the sequence holds one definition per rule
        /// flagged UseAsVariable. The sequence is lazy, and callers materialise it with ToList.
        /// </summary>
        private IEnumerable<VariableDef> GetVariables(Int32 parentId)
        {
            var dataSource = Globals.CurrentSession.DataReader.GetCachedItem<CentralServer.DataSource>(parentId);
            if (dataSource == null) return Enumerable.Empty<VariableDef>();
            var dataSourceProfile = Globals.CurrentSession.DataReader.GetCachedItem<CentralServer.DataSourceProfile>(dataSource.ProfileId);
            if (dataSourceProfile == null) return Enumerable.Empty<VariableDef>();
            var dataSourceProfilePosConfig = dataSourceProfile.GetConfigAsPos();
            if (dataSourceProfilePosConfig == null) return Enumerable.Empty<VariableDef>();
            return dataSourceProfilePosConfig.Rules.Where(x => x.Flags.HasFlag(CentralServer.PosConfigRuleFlags.UseAsVariable))
                                                 .Select(x => new VariableDef(x.VariableName, x.VariableName))
                ;
        }
    }

    /// <summary>
    /// Equality compares token, name and value type, but the hash uses only Token. Objects that are
    /// equal always share a token, so they also share a hash, and a null token hashes to 0.
    /// </summary>
    public class VariableDef
    {
        public String Token { get; private set; }
        public String Name { get; private set; }
        public VariableValueTypes ValueType { get; private set; }

        public VariableDef(String token, String name)
        {
            Token = token;
            Name = name;
            ValueType = VariableValueTypes.Unknown;
        }

        public VariableDef(String token, String name, VariableValueTypes valueType)
        {
            Token = token;
            Name = name;
            ValueType = valueType;
        }

        public override Boolean Equals(Object obj)
        {
            var def = obj as VariableDef;
            return def != null &&
                    Equals(Token, def.Token)
                && Equals(Name, def.Name)
                && Equals(ValueType, def.ValueType)
                ;
        }

        public override Int32 GetHashCode()
        {
            return Token == null ? 0 : Token.GetHashCode();
        }
    }
}
