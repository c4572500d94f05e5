/*
 * Manages an editable grid of login connection entries. The two create actions, direct and cloud,
 * each open a dialog; when the user accepts, a new item is built from the dialog's ConnectionData,
 * appended and selected. Edit reopens the dialog that matches the selected item's ConnectionType,
 * and delete removes the selected item. Edit and delete are enabled only while an item is
 * selected.
 */
using System;
using System.ComponentModel;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;

namespace Garvanex.Shell.Views.Common.Login
{
	public class ConnectionsViewModel : GridSelectorViewModelBase<ConnectionGridItem>
	{
		public ConnectionsViewModel(BindingList<ConnectionGridItem> connections) : base(connections)
		{
			// Each action carries its ConnectionType in Tag and routes to its own create method;
			// the direct action is registered before the cloud one.
			this.Actions.Add(
				new Shell.Views.TableViews.UserAction(this.ExecuteCreateDirectConnectionCommand)
				{
					ActionType = Shell.Views.TableViews.UserActionType.Create,
					Tag = ConnectionType.Default,
					Text = Resources.ConnectionsViewModel_Connection
				}
			);
			this.Actions.Add(
				new Shell.Views.TableViews.UserAction(this.ExecuteCreateCloudConnectionCommand)
				{
					ActionType = Shell.Views.TableViews.UserActionType.Create,
					Tag = ConnectionType.Cloud,
					Text = Resources.ConnectionsViewModel_Cloud_connection
				}
			);
			// Both can-execute checks apply the same rule, that Current is non-null, which the
			// delete and edit methods depend on when they read Current.
			this.DeleteCommand = new HardCommand(this.ExecuteDeleteCommand, this.CanExecuteDeleteCommand);
			this.EditCommand = new HardCommand(this.ExecuteEditCommand, this.CanExecuteEditCommand);
		}

		private bool _keepCurrentUser;
		[NotifyPropertyChanged(false)]
		public bool KeepCurrentUser
		{
			get => this._keepCurrentUser;
			set => this.SetField2(ref this._keepCurrentUser, value);
		}

		private bool CanExecuteDeleteCommand()
		{
			return this.Current != null;
		}
		
		private bool CanExecuteEditCommand()
		{
			return this.Current != null;
		}

		/// <summary>
		/// Unlike the direct path, the user must first pick a cloud server; if
		/// SelectCloudServerAsync returns false, the dialog is never shown and nothing is added.
		/// </summary>
		private async void ExecuteCreateCloudConnectionCommand()
		{
			var viewModel = new CloudConnectionViewModel();
			var view = new ViewWrapper
			{
				View = new CloudConnectionView { ViewModel = viewModel },
				ViewHeaderControlMode = CscViewHeaderControl.ViewHeaderControlMode.PlainBackgroundControl,
				Caption = Resources.Utils_GetLoginData_Caption
			};

			var selected = await viewModel.SelectCloudServerAsync();
			if (!selected)
				return;

			// Only a true dialog result adds the entry, and the new item becomes Current, so edit
			// and delete are usable on it right away.
			var result = (bool)DialogUtils.ShowDialogView(view);
			if (result)
			{
				var connectionGridItem = new ConnectionGridItem(viewModel.ConnectionData);
				this.Items.Add(connectionGridItem);
				this.Current = connectionGridItem;
			}
		}

		private void ExecuteCreateDirectConnectionCommand()
		{
			var viewModel = new DirectConnectionViewModel();
			var view = new ViewWrapper
			{
				View = new DirectConnectionView { ViewModel = viewModel },
				ViewHeaderControlMode = CscViewHeaderControl.ViewHeaderControlMode.PlainBackgroundControl,
				Caption = Resources.Utils_GetLoginData_Caption
			};

			var result = (bool)DialogUtils.ShowDialogView(view);
			if (result)
			{
				var connectionGridItem = new ConnectionGridItem(viewModel.ConnectionData);
				this.Items.Add(connectionGridItem);
				this.Current = connectionGridItem;
			}
		}
		
		private void ExecuteDeleteCommand()
		{
			this.Items.Remove(this.Current);
		}

		private void ExecuteEditCommand()
		{
			// The stored ConnectionType decides which dialog edits the entry; any value other than
			// Default or Cloud throws ArgumentOutOfRangeException.
			var connectionType = this.Current.ConnectionData.ConnectionType;
			switch (connectionType)
			{
				case ConnectionType.Default:
					
					// The dialog view model is handed the selected item's own ConnectionData
					// object rather than a new one.
					var viewModelDirect = new DirectConnectionViewModel { ConnectionData = this.Current.ConnectionData };
					
					var viewDirect = new ViewWrapper
					{
						View = new DirectConnectionView { ViewModel = viewModelDirect },
						ViewHeaderControlMode = CscViewHeaderControl.ViewHeaderControlMode.PlainBackgroundControl,
						Caption = Resources.Utils_GetLoginData_Caption
					};
					
					// The dialog result is ignored, and RaisePropertyChanged runs whether the user
					// accepted or cancelled, so the row is refreshed either way.
					DialogUtils.ShowDialogView(viewDirect);
					
					this.Current.RaisePropertyChanged();
					break;
				
				case ConnectionType.Cloud:
					
					var viewModelCloud = new CloudConnectionViewModel { ConnectionData = this.Current.ConnectionData };
					
					var viewCloud = new ViewWrapper
					{
						View = new CloudConnectionView { ViewModel = viewModelCloud },
						ViewHeaderControlMode = CscViewHeaderControl.ViewHeaderControlMode.PlainBackgroundControl,
						Caption = Resources.Utils_GetLoginData_Caption
					};
					
					DialogUtils.ShowDialogView(viewCloud);
					
					this.Current.RaisePropertyChanged();
					break;
				
				default:
					throw new ArgumentOutOfRangeException();
			}
		}
	}
}
