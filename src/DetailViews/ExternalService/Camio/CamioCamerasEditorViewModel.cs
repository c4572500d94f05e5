/*
 * Edits one or more Camio camera table items at once. Setting Items runs Read, which loads each
 * field that all items share into the editor properties, or null where they differ, then resets
 * change tracking. The select commands open a picker (a box from Parent.CamioBoxes, or a channel
 * via Utils.SelectChannel) and store the choice. Apply validates, then copies each non-null field
 * onto every item, raises Saved and reloads. When the parent's box list changes, BoxName is
 * refreshed for the chosen box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using CentralServer;
using Garvanex.Controls.Grids;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Controls.UserControls;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.ExternalService.Camio
{
	public class CamioCamerasEditorViewModel : ChangeableViewModel
	{
		private bool _isSetPassword;
		private IList<CamioCameraTableItem> _items;
		private string _password;
		private string _password2;
		private string _username;

		public CamioCamerasEditorViewModel(
			CamioCamerasPageViewModel parent)
		{
			Validation = Validation = ValidationType.Events | ValidationType.Exceptions;

			SelectChannelCommand = new HardCommand(ExecuteSelectChannelCommand, CanExecuteSelectChannelCommand);
			SelectCamioBoxCommand = new HardCommand(ExecuteSelectCamioBoxCommand, CanExecuteSelectCamioBoxCommand);
			ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
			CancelCommand = new HardCommand(ExecuteCancelCommand);

			Parent = parent;

			// A null ChannelId (items on different channels) passes, while 0, which Read sets when
			// there are no items, fails.
			AddValidationRule(() => ChannelId, () => this, x => ChannelId == null || ChannelId != 0, x => string.Format(Resources.GenericValidation_FieldMustContainValue_ErrorFormat));
			// Only the empty string fails here; null, meaning the items are on different boxes, is
			// allowed.
			AddValidationRule(() => BoxId, () => this, x => BoxId != "", x => string.Format(Resources.GenericValidation_FieldMustContainValue_ErrorFormat));
			// A non-null BoxId must match a box in the parent's list.
			AddValidationRule(() => BoxId, () => this, x => BoxId == null || Parent.CamioBoxes.Any(b => b.Identifier == BoxId), x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat));

			Items = new List<CamioCameraTableItem>();

			// Keeps BoxName current if the selected box is renamed in the parent's list.
			Parent.CamioBoxes.ListChanged += CamioBoxes_ListChanged;
		}


		///<summary> Occurs when the command has been cancelled</summary>
		public event EventHandler<EditItemEventArgs> Cancelled;
		///<summary> Occurs when the command has been saved</summary>
		public event EventHandler<EditItemEventArgs> Saved;


		public ICommand ApplyCommand { get; }

		[NotifyPropertyChanged(false)]
		[TrackChanges]
		public string BoxId { get; set; }

		[NotifyPropertyChanged(false)]
		public string BoxName { get; private set; }

		public ICommand CancelCommand { get; }

		[NotifyPropertyChanged(false)]
		[TrackChanges]
		public int? ChannelId { get; set; }

		[NotifyPropertyChanged(false)]
		public bool HasItem => _items?.Any() == true;

		[NotifyPropertyChanged(false)]
		[TrackChanges]
		public string Username
		{
			get => _username;
			set => SetField2(ref _username, value);
		}

		[NotifyPropertyChanged(false)]
		[TrackChanges]
		public bool IsSetPassword
		{
			get => _isSetPassword;
			set => SetField2(ref _isSetPassword, value);
		}

		[NotifyPropertyChanged(false)]
		public string Password
		{
			get => _password;
			set => SetField2(ref _password, value);
		}
		[NotifyPropertyChanged(false)]
		public string Password2
		{
			get => _password2;
			set => SetField2(ref _password2, value);
		}

		[NotifyPropertyChanged(false)]
		public bool IsNew { get; private set; }



		[NotifyPropertyChanged(false)]
		public IList<CamioCameraTableItem> Items

		{
			get => _items;
			set
			{
				// Assigning a list reloads all editor fields and discards any unsaved edits.
				_items = value;
				Read();
			}
		}

		public CamioCamerasPageViewModel Parent { get; }

		public ICommand SelectCamioBoxCommand { get; }

		public ICommand SelectChannelCommand { get; }



		///<summary>Will raise the Cancelled event</summary>
		protected virtual void OnCancelled(EditItemEventArgs e) => Cancelled?.Invoke(this, e);

		///<summary>Will raise the Saved event</summary>
		protected virtual void OnSaved(EditItemEventArgs e) => Saved?.Invoke(this, e);


		private void CamioBoxes_ListChanged(object sender, ListChangedEventArgs e)
		{
			// A null BoxId means the items are on different boxes, so there is no single name to
			// refresh.
			if (BoxId == null)
			{
				return;
			}

			// If the box is gone from the list, the previous name is kept rather than cleared.
			BoxName = Parent.CamioBoxes.FirstOrDefault(x => x.Identifier == BoxId)?.Name ?? BoxName;

			Update();
		}

		private bool CanExecuteApplyCommand()
		{
			return HasItem;
		}

		private bool CanExecuteSelectCamioBoxCommand()
		{
			return HasItem;
		}

		private bool CanExecuteSelectChannelCommand()
		{
			// The channel picker stays disabled while the items are on different channels
			// (ChannelId null).
			return HasItem && ChannelId != null;
		}

		private void ExecuteApplyCommand()
		{
			if (!HasItem)
			{
				return;
			}

			// Validation runs before any item is touched, so a failed apply leaves every item
			// unchanged.
			if (!Validate())
			{
				RaiseValidationError();
				return;
			}

			// A null field means "keep each item's own value": for items on channels 3 and 5,
			// ChannelId is null and both keep their channels unless one is picked.
			foreach (var item in _items)
			{
				if (BoxId != null)
				{
					item.BoxId = BoxId;
				}
				if (ChannelId != null)
				{
					item.ChannelId = (int) ChannelId;
				}
				if (BoxName != null)
				{
					// The box is looked up by the item's BoxId as just assigned; if no box
					// matches, BoxName on the item is left as it was.
					item.CamioBox = Parent.CamioBoxes.FirstOrDefault(x => x.Identifier == item.BoxId);
					if (item.CamioBox != null)
					{
						item.BoxName = item.CamioBox.Name;
					}
				}
				if (Username != null)
				{
					item.Username = Username;
				}
				// The password is copied only when IsSetPassword is true, so it can be cleared to
				// null only through that flag.
				if (IsSetPassword)
				{
					item.Password = Password;
				}
			}
			OnSaved(new EditItemEventArgs(_items));
			// Reloading after save makes the updated items the new baseline for change tracking.
			Read();
		}
		private void ExecuteCancelCommand()
		{
			OnCancelled(new EditItemEventArgs(_items));
		}

		private void ExecuteSelectCamioBoxCommand()
		{
			List<CamioBox> boxes = Parent.CamioBoxes.ToList();

			// Preselects the current box; null when the items are on different boxes or the box is
			// not listed.
			CamioBox selectedCamio = boxes.FirstOrDefault(x => x.Identifier == BoxId);

			SingleItemSelectorViewModel<CamioBox> viewModel =
				new SingleItemSelectorViewModel<CamioBox>(boxes)
				{
					Current = selectedCamio,

					Caption = Resources.Camio_FormCaption_Select_Camio_box
				};

			IView view = new CamioBoxSelectorView
			{
				ViewModel = viewModel,

				TableCaption = Resources.Camio_TableCaption_Available_Camio_boxes
			};

			// A cancelled dialog or an empty selection leaves BoxId and BoxName unchanged.
			if (!DialogUtils.ShowDialogView(new ViewWrapper
				{
					View = (System.Windows.Forms.Control)view,
					ViewHeaderControlMode = CscViewHeaderControl.ViewHeaderControlMode.Standard
				}) ||
				viewModel.Current == null)
			{
				return;
			}

			BoxId = viewModel.Current.Identifier;
			BoxName = viewModel.Current.Name;

			Update();
		}

		private void ExecuteSelectChannelCommand()
		{
			IResource resource = new Resource
			{
				Id = ChannelId ?? 0
			};

			if (!Utils.SelectChannel(ref resource))
			{
				return;
			}

			// The picker's result is taken only when SelectChannel returns true.
			ChannelId = resource.Id;

			Update();
		}
		private void Read()
		{
			if (HasItem)
			{
				var first = _items.First();
				// Any item differing from the first gives null: channels 2, 2, 4 yield null, while
				// 2, 2, 2 yield 2.
				ChannelId = _items.Any(x => x.ChannelId != first.ChannelId)? null: first.ChannelId;
				BoxId = _items.Any(x => x.BoxId != first.BoxId) ? null : first.BoxId;
				// BoxDisplayName of the first item is used only when all items share a box.
				BoxName = BoxId != null ? first.BoxDisplayName : null;
				Username = _items.Any(x => x.Username != first.Username) ? null : first.Username;
				// True only when every item has the same non-null password.
				IsSetPassword = _items.All(x => x.Password == first.Password) && first.Password != null;
				Password = _items.All(x => x.Password == first.Password) ? first.Password : null;
			}
			else
			{
				// With no items these values fail the ChannelId and BoxId rules, and Apply is
				// disabled anyway.
				ChannelId = 0;
				BoxId = "";
				BoxName = "";
				Username = "";
				IsSetPassword = false;
				Password = null;
			}

			// Resetting after loading makes the loaded values count as unchanged.
			ResetChanges();

			Update();
			NotifyProperties(true);
		}

		private class CamioBoxSelectorView : GridSelectorViewBase
		{
			public CamioBoxSelectorView()
			{
				// The Identifier column is created but hidden, so the grid shows only Name and
				// MacAddress.
				GridViewBinder
					.AddColumn(c => c.NewTextColumn<CamioBox, string>(Resources.IdColumn_Caption,
																	  200,
																	  x => x.Identifier)
									 .FormatAsText()
									 .Do(x => x.GridColumn.Visible = false))
					.AddColumn(c => c.NewTextColumn<CamioBox, string>(Resources.TableColumn_Name,
																	  200,
																	  x => x.Name)
									 .FormatAsText())
					.AddColumn(c => c.NewTextColumn<CamioBox, string>(Resources.TableColumn_MacAddress,
																	  200,
																	  x => x.MacAddress)
									 .FormatAsText());

				_gridView.CapitalizeColumnCaptions().SingleSelect();
			}
		}

		/// <summary>
		/// Carries the list being edited, which is the same list reference held in _items.
		/// </summary>
		public class EditItemEventArgs : EventArgs
		{
			public EditItemEventArgs(IList<CamioCameraTableItem> items)
			{
				Items = items;
			}

			public IList<CamioCameraTableItem> Items { get; }
		}
	}
}
