/*
 * Holds the editable state of one quick-access item for its detail page. Load copies the resource
 * id and identifier from a clone of the item, validation rules require both to be set, and Save
 * writes them into the target object. The selection command opens a dialog limited to a fixed set
 * of resource types and stores the chosen id. Load resets change tracking, so only edits made
 * afterwards count as changes.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Localization;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.QuickAccess
{
    public class QuickAccessItemDetailViewModel : GarvanexPageViewModel, ITitleProvider, ICSObjectPageViewModel
    {
        #region Fields

        private string _quickAccessId;
        private QuickAccessItem _resource;

        #endregion

        #region Constructors

        public QuickAccessItemDetailViewModel()
        {
            // CanExecuteSelectResourceIdCommand always returns true, so the command never reports
            // itself as disabled.
            SelectResourceCommand = new HardCommand(ExecuteSelectResourceIdCommand, CanExecuteSelectResourceIdCommand);

            // Fails when the identifier is null or empty; the view also caps its input at 32
            // characters.
            AddValidationRule(() => QuickAccessId,
                x => this,
                x => !string.IsNullOrEmpty(x.QuickAccessId),
                x => string.Format(Resources.GenericValidation_FieldCannotBeEmpty_ErrorFormat));

            // A ResourceId of 0 means no resource is chosen, so a new item stays invalid until one
            // is picked.
            AddValidationRule(() => ResourceId,
                x => this,
                x => ResourceId != 0,
                x => string.Format(Resources.GenericValidation_FieldCannotBeEmpty_ErrorFormat));
        }

        #endregion

        #region Properties

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int ResourceId { get; set; }

        [TrackChanges]
        public bool IsNew { get; set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string QuickAccessId { get => _quickAccessId; set => SetField2(ref _quickAccessId, value); }

        public ICommand SelectResourceCommand { get; }
        #endregion

        #region Methods

        public void Load(ICSObject resource, ObjectResult response)
        {
            // Editing a clone leaves the passed object untouched; Save compares references against
            // this clone.
            _resource = (QuickAccessItem)resource.Clone();
            ResourceId = _resource.ResourceId;
            QuickAccessId = _resource.QuickAccessId;
            IsNew = _resource.IsNew();

            // Resetting after the assignments marks the freshly loaded values as unchanged.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            // Passing back the internal clone copies nothing; any other object receives the
            // current values.
            if (resource == _resource)
                return;

            var dst = (QuickAccessItem)resource;
            dst.ResourceId = ResourceId;
            dst.QuickAccessId = QuickAccessId;
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string Title => _resource?.ResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter) ?? Resources.None;

        private bool CanExecuteSelectResourceIdCommand()
        {
            return true;
        }

        private void ExecuteSelectResourceIdCommand()
        {
            // The current ResourceId is the starting value, and the dialog may replace res through
            // the ref parameter.
            IResource res = new Resource(CentralServer.ResourceType.SP_QuickAccessItemSource) { Id = ResourceId };
            var allowedTypes = new HashSet<ResourceType>
            {
                ResourceType.SP_AreaSecurity,
                ResourceType.SP_QuickAccessItem,
                ResourceType.ActionsWriters,
                ResourceType.InputGroups,
                ResourceType.InputUnits,
                ResourceType.Inputs,
                ResourceType.OutputGroups,
                ResourceType.OutputUnits,
                ResourceType.Outputs,
                ResourceType.Watermarker
            };
            // ResourceId changes only when the dialog returns true; Update runs either way.
            if (Utils.SelectAddableResource(ref res, Resources.Utils_AssignResource_Caption, Resources.Utils_TableCaption_AvailableResources, x => allowedTypes.Contains(x.Type)))
                ResourceId = res.Id;
            Update();
        }
        #endregion
    }
}
