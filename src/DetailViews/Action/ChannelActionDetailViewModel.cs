/*
 * Edits a channel-type action: it loads the stored channel action and its parameter from an Action
 * resource, lets the user choose one of the actions the target channel's server reports, and
 * writes the choice back on save. Both Load and a change of target run the reload command. That
 * command refreshes the cached device channels and fetches the channel's action definitions from
 * its server. After a target change it also opens the selector dialog once. The shared _busy flag
 * disables both commands while a reload runs.
 */
namespace Garvanex.Shell.Views.DetailViews.Action
{
	using System;
	using System.Linq;
	using System.Threading;
	using System.Threading.Tasks;
	using System.Collections.Generic;
	using System.Windows.Forms;

	using CentralServer;

	using Garvanex.Controls.Grids.Helpers;
	using Garvanex.Controls.UserControls;
	using Csc.Data;
	using Csc.Data.Localization;
	using Csc.Infrastructure.Bindings;
	using Csc.Infrastructure.Bindings.Commands;
	using Csc.Infrastructure.Validation;
	using Garvanex.Shell.Helpers;
	using Garvanex.Shell.Properties;
	using Garvanex.Shell.Views.Common;
	using Csc.Views;

	using DevExpress.XtraGrid.Columns;

	using Action = CentralServer.Action;
	using EqualityComparer = Csc.Infrastructure.Utililities.EqualityComparer;

	public class ChannelActionDetailViewModel : ActionDetailViewModel
	{
		/// <summary>
		/// Set for the whole run of ExecuteReloadCommand; both CanExecute methods return false
		/// while it is set.
		/// </summary>
		private bool _busy;
		/// <summary>
		/// Actions reported by the channel's server, keeping only those with a non-empty Id; null
		/// until a reload fetches them and again after a target change.
		/// </summary>
		private List<ChannelAction> _channelActions;
		/// <summary>
		/// Set only by OnTargetChanged, so the next reload that gets a list opens the selector
		/// once; it is cleared in a finally block even if the dialog throws.
		/// </summary>
		private bool _select;
		private string _parameter;

		public ChannelActionDetailViewModel()
			: base(ActionTypes.Channel, UseOption.Mandatory)
		{
			Validation = ValidationType.Online;

			AddValidationRule
				(
					() => ChannelAction,
					() => this,
					x => x.ChannelAction != null,
					x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat),
					ValidationSeverity.Normal
				);

			// Passes when nothing is selected or no list is known yet, so it fails only when a
			// known list lacks the selected Id, e.g. stored Id "x" against a list holding "a" and
			// "b".
			AddValidationRule
				(
					() => ChannelAction,
					() => this,
					x => ChannelAction == null || (_channelActions?.Count ?? 0) == 0 || _channelActions?.Any(ca => ca.Id == ChannelAction.Id) == true,
					x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat),
					ValidationSeverity.Normal
				);

			SelectChannelActionCommand = new HardCommand(ExecuteSelectChannelActionCommand, CanExecuteSelectChannelActionCommand);
			ReloadCommand = new HardCommand(ExecuteReloadCommand, CanExecuteReloadCommand);
		}

		[TrackChanges(typeof(EqualityComparer))]
		[NotifyPropertyChanged(false)]
		public ChannelAction ChannelAction { get; private set; }

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public bool HasParameter => ChannelAction?.Flags.HasFlag(ChannelAction.ActionFlags.HasParameter) == true;

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public string Parameter
		{
			get { return _parameter; }
			set { SetField2(ref _parameter, value); }
		}

		[NotifyPropertyChanged(false)]
		public ICommand ReloadCommand { get; }

		[NotifyPropertyChanged(false)]
		public ICommand SelectChannelActionCommand { get; }

		public override void Load(ICSObject resource, ObjectResult response)
		{
			var action = (Action)resource;
			// An existing action of another type is ignored completely, while a new resource still
			// loads with ChannelAction set to null.
			if (!resource.IsNew() && action.ActionType != MyActionType)
				return;

			base.Load(resource, response);

			ChannelAction = action.ActionType == MyActionType ? action.DecodeAsChannelActionData() : null;
			Parameter = ChannelAction?.Parameter;

			// Resets change tracking after the loaded values are assigned, so they don't count as
			// user edits.
			ResetChanges();
			Update();

			// Load leaves _select unchanged, so this reload only refreshes the list and does not
			// open the dialog.
			ReloadCommand.Execute();
		}

		public override void Save(ICSObject resource, DetailViews.UpdateRequest request)
		{
			base.Save(resource, request);

			var action = (Action)resource;

			// Parameter is copied only when the selected action's flags include HasParameter;
			// otherwise the action keeps its own Parameter value when it is encoded.
			if (HasParameter)
				ChannelAction.Parameter = Parameter;

			ParameterHelper.Encode(ChannelAction, action);
		}

		protected override string GenerateTitle()
		{
			var itemTitle = GetTarget()?.Title;
			var wrapperTitle = MyActionType.GetDisplayName();
			var channelActionTitle = ChannelAction?.Title;
			return string.Format(Resources.ChannelActionDetailViewModel_GenerateTitle_Format, itemTitle, wrapperTitle, channelActionTitle);
		}

		protected override void OnTargetChanged()
		{
			// Drops the selection and the list before reloading, so validation and the title no
			// longer reflect the previous channel.
			ChannelAction = null;
			Update();
			_channelActions = null;
			_select = true;
			ReloadCommand.Execute();
		}

		private bool CanExecuteReloadCommand()
		{
			if (_busy) return false;
			return TargetId != 0;
		}

		private bool CanExecuteSelectChannelActionCommand()
		{
			return !_busy;
		}

		/// <summary>
		/// An async void handler must catch its own errors: cancellation is ignored, and any other
		/// exception is shown as a message.
		/// </summary>
		private async void ExecuteReloadCommand()
		{
			try
			{
				_busy = true;
				Update();
				await Globals.CurrentSession.DataReader.RefreshAsync(new[] { CSObjectTypes.DeviceChannel }, CancellationToken.None);
				var devChannel = Globals.CurrentSession.DataReader.GetCachedItem<DeviceChannel>(TargetId);
				// For a disabled channel, or one with no server, the list stays as it was and
				// _select stays true, so a later reload that succeeds still opens the dialog.
				if (devChannel?.IsEnabled == true && devChannel.ServerId != 0)
				{
					var channel = await GetChannelConfiguration(TargetId, CancellationToken.None);
					_channelActions = channel?.Actions?.Where(a => !string.IsNullOrEmpty(a.Id)).ToList();

					if (_select)
					{
						try { SelectChannelActionCommand.Execute(); }
						finally { _select = false; }
					}
				}
			}
			catch (OperationCanceledException) { }
			catch (Exception ex) { DialogUtils.ShowError(ex.Message); }
			finally
			{
				_busy = false;
				Update();
			}
		}

		private void ExecuteSelectChannelActionCommand()
		{
			// Preselects the list entry with the same Id, so the dialog holds the list's own
			// instance rather than the stored one.
			var ca = string.IsNullOrEmpty(ChannelAction?.Id) ? null : _channelActions?.FirstOrDefault(x => x.Id == ChannelAction.Id);

			var vm = new SingleItemSelectorViewModel<ChannelAction>(_channelActions?.Where(x => !string.IsNullOrEmpty(x.Id)) ?? Enumerable.Empty<ChannelAction>()) { Current = ca };

			var view = new ChannelActionGridSelectorView() { ViewModel = vm, TableCaption = Resources.ChannelActionDetailViewModel_ExecuteSelectChannelAction_TableCation };
			var wrapped = new ViewWrapper() { View = view, ViewHeaderControlMode = CscViewHeaderControl.ViewHeaderControlMode.Search };

			// Cancelling the dialog, or confirming with nothing selected, leaves ChannelAction
			// unchanged.
			if (wrapped.ShowDialogView() && vm.Current != null)
			{
				ChannelAction = vm.Current;
				Update();
			}
		}

		private async Task<ChannelConfigurationDefinitions> GetChannelConfiguration(int channelId, CancellationToken token)
		{
			var devChannel = Globals.CurrentSession.DataReader.GetCachedItem<DeviceChannel>(channelId);
			// Returns null when the channel isn't cached or has no server assigned.
			if ((devChannel?.ServerId ?? 0) == 0) return null;

			var channel = await ServerHelpers.ExecuteAsync(devChannel.ServerId, x => x.GetChannelConfigurationDefinitions(channelId, ChannelConfigurationDefinitions.DefinitionFlags.Actions), token);
			return channel;
		}

		/// <summary>
		/// Single-select grid with one Title column, 200 wide.
		/// </summary>
		private class ChannelActionGridSelectorView : GridSelectorViewBase
		{
			public ChannelActionGridSelectorView()
			{
				GridViewBinder.AddColumn(c => c
						.NewColumn<ChannelAction, string>(GridColumnType.Text, Resources.TitleColumn_Caption, 200, x => x.Title)
					);

				_gridView.SingleSelect();
			}
		}
	}
}
