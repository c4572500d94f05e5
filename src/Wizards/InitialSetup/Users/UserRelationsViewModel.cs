/*
 * Keeps a list of resources that pass the server's project membership check and lets the user link
 * the current user to them, or unlink them, as Relation rows in the shared data set. Setting
 * Current refills that list. The selector reports chosen list positions through SelectLeft and
 * SelectRight, and each call makes the Add and Remove commands re-check whether they can run. Add
 * works from the right-side indexes and Remove from the left-side ones. Every index is a position
 * in Resources, so it only holds for the list built by the latest Current.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Garvanex.Shell.Data;
using Csc.Data.Local;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Views.Common;

using CentralServer;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users
{
    public class
        UserRelationsViewModel
        : CommandViewModel
        , IResourceSelectorViewModel
    {
        private readonly CsObjectDataSet _dataSet;
        /// <summary>
        /// Fills a new relation so that the resource id becomes ParentId and the current user id
        /// becomes ChildId.
        /// </summary>
        private readonly Action<Relation, int, int> _newRelationDelegate;
        /// <summary>
        /// Reads the resource end of a relation; it is always used together with
        /// _relationIdDelegate, which reads the user end, to match one user and resource pair.
        /// </summary>
        private readonly Func<Relation, int> _relationDelegate;
        private readonly Func<Relation, int> _relationIdDelegate;
        /// <summary>
        /// Set once, in the constructor, from the membership function for the project object type;
        /// it decides which data set resources are offered.
        /// </summary>
        private readonly Func<IResource, bool> _resourcePredicate;
        private IResource _current;
        /// <summary>
        /// List indexes chosen on the left side; until SelectLeft is called this stays null, which
        /// keeps Remove disabled.
        /// </summary>
        private IList<int> _left;
        private IList<int> _right;

        private readonly
           UiBindingList<IResource>
            _resources
            = new UiBindingList<IResource>();

        public UserRelationsViewModel(CsObjectDataSet dataSet)
        {
            _dataSet = dataSet;

            AddCommand = new HardCommand(ExecuteAddCommand, CanExecuteAddCommand);
            RemoveCommand = new HardCommand(ExecuteRemoveCommand, CanExecuteRemoveCommand);

            _resourcePredicate = ServerModelHelpers.GetMembershipFunction(CSObjectTypes.Project);

            _relationIdDelegate = r => r.ChildId;
            _relationDelegate = r => r.ParentId;
            _newRelationDelegate = (relation, current, resource) =>
                                   {
                                       relation.ParentId = resource;
                                       relation.ChildId = current;
                                   };

            // Resetting the bindings makes bound controls read the list again after a data update,
            // without rebuilding it.
            Updating += UserRelationsViewModelUpdating;
        }

        private void UserRelationsViewModelUpdating(object sender, EventArgs e)
        {
            _resources.ResetBindings();
        }

        [UsedImplicitly]
        public IResource Current
        {
            get { return _current; }
            set
            {
                _current = value;

                // Clear and AddRange run with list change events suspended, so bound views are not
                // notified one item at a time.
                using (_resources.SuspendListChangedEvents(true))
                {
                    _resources.Clear();

                    // With no current user, or no membership the server allows, the list stays empty.
                    if (_current != null && _resourcePredicate != null)
                    {
                        var collection = _dataSet.Resources.Select(x => x.CsObject).Where(_resourcePredicate);

                        _resources.AddRange(collection);
                    }
                }
            }
        }

        public BindingList<IResource> Resources
        {
            get { return _resources; }
        }

        public ICommand AddCommand { get; private set; }

        public ICommand RemoveCommand { get; private set; }

        /// <summary>
        /// For example, with current user id 7 and the resource at this index having id 40, this is
        /// true when any relation has ChildId 7 and ParentId 40. With no current user it is false.
        /// </summary>
        public bool GetIsSelected(int index)
        {
            return (_current != null) &&

                   _dataSet.Relations.Any(
                       x =>
                       _relationIdDelegate.Invoke(x.CsObject) == _current.Id
                       && _relationDelegate.Invoke(x.CsObject) == _resources[index].Id);
        }

        /// <summary>
        /// Every index counts as available.
        /// </summary>
        public bool GetIsAvailable(int index)
        {
            return true;
        }

        /// <summary>
        /// Stores the indexes and then calls NotifyCommands, so the command states follow the new
        /// selection.
        /// </summary>
        public void SelectLeft(IList<int> indexes)
        {
            _left = indexes;
            NotifyCommands();
        }

        public void SelectRight(IList<int> indexes)
        {
            _right = indexes;
            NotifyCommands();
        }

        private void ExecuteAddCommand()
        {
            foreach (var index in _right)
            {
                // Each new relation takes a fresh id from the session's id generator.
                var relation = new Relation { Id = Globals.CurrentSession.IdGenerator.GetNextId() };
                _newRelationDelegate.Invoke(relation, _current.Id, _resources[index].Id);
                _dataSet.Relations.Add(new CsObjectRow<Relation>(relation));
            }

            UpdateState();
        }

        /// <summary>
        /// Adding needs a current user and at least one right-side index.
        /// </summary>
        private bool CanExecuteAddCommand()
        {
            return _current != null && _right != null && _right.Any();
        }

        private void ExecuteRemoveCommand()
        {
            foreach (var index in _left)
            {
                // The index is copied into a local variable that the lambda below captures.
                var i = index;
                var relation = _dataSet.Relations.FirstOrDefault(x =>
                    _relationIdDelegate.Invoke(x.CsObject) == _current.Id && _relationDelegate.Invoke(x.CsObject) == _resources[i].Id);

                _dataSet.Relations.Remove(relation);
            }

            UpdateState();
        }

        private bool CanExecuteRemoveCommand()
        {
            return _current != null && _left != null && _left.Any();
        }
    }
}
