/*
 * Shows a multi-select grid of config-database resources that pass the membership rule for the
 * given resource type, and on OK adds the given resources to each selected one. The base class
 * gets a deferred query as its item source, and the targets are kept for the OK step. All inserts
 * go out in one update request, and the dialog closes only when that request succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CentralServer;

using Garvanex.Controls;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Common
{
    public class FormattedException : Exception
    {
        public FormattedException(string message, Exception source = null) : base(message, source)
        {
        }
    }

    public class AddToGroupSelectorViewModel : MultipleGridSelectorViewModel<IResource>
    {
        private readonly IList<IResource> _targets;

        /// <summary>
        /// Resources whose id matches any target are left out, so a target is never offered as its
        /// own parent; the rest are sorted by type, then title.
        /// </summary>
        public AddToGroupSelectorViewModel(CSObjectTypes resourceType, IList<IResource> resources) : base(() => Globals.CurrentSession.DataReader.GetData<Resource>(DatabaseType.Config).Values.Where(x => ServerModelHelpers.GetMembershipFunction(resourceType)(x)).ToList()
        .Where(x => !resources.Select(r => r.Id).Contains(x.Id))
        .OrderBy(x => x.Type)
        .ThenBy(x => x.Title, Controls.UiGlobals.Comparers.DefaultStringComparer))
        {
            Caption = Resources.AddToGroupViewModel_Caption;
            _targets = resources;
            CreateFolderFilterViewModel();
        }

        public override void ExecuteOkCommand()
        {
            var request = new UpdateRequest();
            // Two selected items and three targets give six insert operations.
            foreach (var resource in GetSelectedItems())
            {
                foreach (var target in _targets)
                {
                    var relation = new Relation()
                    {
                        ChildId = target.Id,
                        ParentId = resource.Id
                    };

                    var newobject = new UpdateRequestObject(CentralServer.RequestOperationType.Insert, relation);
                    request.UpdateRequestObjects.Add(newobject);
                }
            }
            var result = Utils.UpdateObjects(request, DatabaseType.Config);
            // A null result or any error code leaves the dialog open.
            if (result == null || result.ErrorCode != ErrorCode.NoError) return;

            Close(true);
        }
    }
}
