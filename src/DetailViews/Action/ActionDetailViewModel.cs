/*
 * Base view model for an action's detail page. Load takes an action object and fills the model
 * from it: a negative id marks the action as new, and the target id and title are copied in. Save
 * writes the action type, target id and title back, unless the object is a system object. The
 * action type itself is read from the parent view model, which must be an ActionViewModel and, for
 * Load and the target command, also an IResourceContextProvider. The target use option given by a
 * subclass decides whether a target can be set at all and whether validation demands one.
 */
using System;
using System.Linq.Expressions;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Action
{
	public abstract class ActionDetailViewModel : TitleProviderResourcePageViewModel, ICSObjectPageViewModel
	{
		private readonly UseOption _targetUse;

		protected readonly ActionTypes MyActionType;
		private int _targetId;

		protected ICSObject Resource;

		protected ActionDetailViewModel(ActionTypes actionType, UseOption targetUse)
		{
			MyActionType = actionType;

			_targetUse = targetUse;

			ChangeTargetCommand = new HardCommand(ExecuteChangeTargetCommand, CanExecuteChangeTargetCommand);

			AddValidationRule(() => ActionType, () => this, x => x.ActionType != ActionTypes.Invalid,
			                  x => Properties.Resources.ActionDetailViewModel_ActionTypeField_Error);

			AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
			                  x => Properties.Resources.ActionDetailViewModel_TitleField_Error);

			// The rule fails only when a target is required and none is chosen; with Optional, a
			// TargetId of 0 passes.
			AddValidationRule(() => TargetId, () => this, x => _targetUse != UseOption.Required || x.TargetId != 0,
			                  x => string.Format(Properties.Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
		}

		public bool IsNew { get; protected set; }

		[NotifyPropertyChanged(false)]
		public bool IsActionTypeChangeAllowed { get; protected set; }

		[NotifyPropertyChanged(false)]
		public bool IsTargetAssignable => _targetUse != UseOption.Invalid;
		
		[NotifyPropertyChanged(false)]
		public bool IsSystem => Resource?.IsSystemObject ?? false;
		
		[NotifyPropertyChanged(false)]
		public ActionTypes ActionType => ((ActionViewModel) ParentViewModel).ActionType;

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public int TargetId
		{
			get { return _targetId; }
			set
			{
				// When the action takes no target, every assignment is ignored, so TargetId stays
				// 0 even if Load passes a non-zero value.
				if (_targetUse == UseOption.Invalid)
					return;

				// OnTargetChanged runs only when SetField reports a changed value, so setting the
				// same id again does not call it.
				if (SetField(ref _targetId, value))
					OnTargetChanged();
			}
		}

		public ICommand ChangeTargetCommand { get; private set; }

		public virtual void Load(ICSObject resource, ObjectResult response)
		{
			Resource = resource;

			CentralServer.Action actionResource = (CentralServer.Action) Resource;
			// Negative ids mark actions not yet stored; for example, id -1 makes the page new,
			// turns on the automatic title and lets the target command run.
			IsNew = actionResource.Id < 0;
			IsAutoTitle = IsNew;

			TargetId = actionResource.TargetId;

			ViewTitle = actionResource.Title;

			IsActionTypeChangeAllowed = IsNew && !((IResourceContextProvider) ParentViewModel).Context.IsActionTypeFixed;

			// Change tracking is reset only after the fields are set, so the values copied in by
			// Load do not count as edits.
			ResetChanges();

			Update();
		}

		public virtual void Save(ICSObject resource, UpdateRequest request)
		{
			CentralServer.Action actionResource = (CentralServer.Action) resource;
			// For system objects nothing is written, so no edits from the page reach them.
			if (IsSystem)
				return;

			actionResource.ActionType = ((ActionViewModel) ParentViewModel).ActionType;
			actionResource.TargetId = TargetId;

			actionResource.Title = Title;
		}

		public IResource GetTarget()
		{
			// Zero means no target, so no cache lookup is made and null is returned.
			return TargetId != 0 ? Globals.CurrentSession.DataReader.GetCachedItem<Resource>(TargetId) : null;
		}

		protected virtual bool CanExecuteChangeTargetCommand()
		{
			return IsNew;
		}

		protected virtual void OnTargetChanged()
		{
		}

		private void ExecuteChangeTargetCommand()
		{
			IResource target = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(TargetId);

			// With a data set in the parent context, that data set is passed to
			// SelectActionTarget2 in a new ResourceContext; otherwise the plain selector is used.
			// In both cases TargetId changes only when the selector returns true.
			if (((IResourceContextProvider) ParentViewModel).Context?.DataSet != null)
			{
				if (Utils.SelectActionTarget2(ref target, MyActionType, _targetUse, new ResourceContext {DataSet = ((IResourceContextProvider) ParentViewModel).Context.DataSet}))
				{
					TargetId = target.Id;
				}
			}
			else
			{
				if (Utils.SelectActionTarget(ref target, MyActionType, _targetUse))
				{
					TargetId = target.Id;
				}
			}
		}
	}
}
