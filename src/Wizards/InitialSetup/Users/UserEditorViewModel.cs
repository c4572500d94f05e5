using System;
using System.Linq.Expressions;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users
{
	/// <summary>
	/// Represents a view model for user editor.
	/// </summary>
	public class UserEditorViewModel: ChangeableViewModel
	{
		#region Fields

		private string _email;
		private string _fullName;
		private bool _isEnabled;
		private bool _isSetPassword;
		private string _login;
		private string _password;
		private string _password2;
		private UserTableItem _tableItem;

		#endregion
		
		#region Events

		/// <summary>
		/// Cancel editing an item.
		/// </summary>
		public event EventHandler<EditItemEventArgs> Cancelled;

		/// <summary>
		/// Create new item.
		/// </summary>
		public event EventHandler<EditItemEventArgs> NewItem;

		/// <summary>
		/// Save changes to the item.
		/// </summary>
		public event EventHandler<EditItemEventArgs> Saved;

		#endregion
		
		#region Constructors

		/// <summary>
		/// Constructs instance of <see cref="UserEditorViewModel"/>.
		/// </summary>
		public UserEditorViewModel()
		{
			Validation = ValidationType.Explicit;
			AddValidationRule<UserEditorViewModel, string>(() => Login, () => this, x => !string.IsNullOrWhiteSpace(x.Login), x => Resources.UserEditorViewModel_NameField_Error);
			AddValidationRule<UserEditorViewModel, string>(() => FullName, () => this, x => !string.IsNullOrWhiteSpace(x.FullName), x => Resources.UserEditorViewModel_TitleField_Error);
			// A password is required for a new user and whenever one is being set; an existing user
			// that sets none keeps the stored one.
			AddValidationRule<UserEditorViewModel, string>(() => Password, () => this, x => (!IsNew && !IsSetPassword) || !string.IsNullOrEmpty(x.Password), x => Resources.UserEditorViewModel_PasswordField_Error);
			// Checked only while a password is being set. Null and empty count as equal, so a
			// blank confirmation matches a blank password.
			AddValidationRule<UserEditorViewModel, string>(() => Password2, () => this, x => !IsSetPassword || Equals(x.Password ?? string.Empty, x.Password2 ?? string.Empty), x => Resources.UserEditorViewModel_Password2Field_Error);
			// E-mail is optional: null or empty passes, anything else must be a valid address.
			AddValidationRule<UserEditorViewModel, string>(() => Email, () => this, x => string.IsNullOrEmpty(x.Email) || ValidationHelpers.IsValidEmail(x.Email), x => Resources.UserEditorViewModel_EMailField_Error);
			
			ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
			CancelCommand = new HardCommand(ExecuteCancelCommmand);
			RegisterProperty<UserEditorViewModel, bool>(x => x.IsNew);
		}

		#endregion

		#region ViewModel Interface

		/// <summary>
		/// Login.
		/// </summary>
		[TrackChanges, NotifyPropertyChanged(false)]
		public string Login
		{
			get { return _login; }
			
			[UsedImplicitly]
			set
			{
				if (SetField(ref _login, value))
				{
					// Login is copied into FullName only while synchronization is on, which Read
					// turns on for new items only.
					if (IsTitleSynchronizedWithName)
					{
						FullName = Login;	
					}

					Update();
				}
			}
		}

		/// <summary>
		/// Full name.
		/// </summary>
		[TrackChanges, NotifyPropertyChanged(false)]
		public string FullName
		{
			get { return _fullName; }
			
			[UsedImplicitly]
			set
			{
				if (SetField(ref _fullName, value))
				{
					Update();
				}
			}
		}

		/// <summary>
		/// Email.
		/// </summary>
		[TrackChanges, NotifyPropertyChanged(false)]
		public string Email
		{
			get { return _email; }
			
			[UsedImplicitly]
			set
			{
				if (SetField(ref _email, value))
				{
					Update();
				}
			}
		}
	
		/// <summary>
		/// Is enabled..
		/// </summary>
		[TrackChanges, NotifyPropertyChanged(false)]
		public bool IsEnabled
		{
			get { return _isEnabled; }
			
			[UsedImplicitly]
			set
			{
				if (SetField(ref _isEnabled, value))
				{
					Update();
				}
			}
		}

		/// <summary>
		/// Is set password.
		/// </summary>
		[TrackChanges, NotifyPropertyChanged(false)]
		public bool IsSetPassword
		{
			get { return _isSetPassword; }
			
			[UsedImplicitly]
			set
			{
				if (SetField(ref _isSetPassword, value))
				{
					// Turning the flag on starts with an empty password; turning it off clears it
					// to null. Save ignores Password while the flag is off.
					Password = value ? string.Empty : null;
					Update();
				}
			}
		}

		/// <summary>
		/// Password.
		/// </summary>
		[TrackChanges, NotifyPropertyChanged(false)]
		public string Password
		{
			get { return _password; }

			set
			{
				if (SetField(ref _password, value))
				{
					Update();
				}
			}
		}

		/// <summary>
		/// Password2.
		/// </summary>
		[NotifyPropertyChanged(false), TrackChanges]
		public string Password2
		{
			get { return _password2; }
			
			set
			{
				if (SetField(ref _password2, value))
				{
					Update();
				}
			}
		}

		/// <summary>
		/// Gets or sets whether is the title (<see cref="FullName"/>) synchronized with name (<see cref="Login"/>).
		/// </summary>
		public bool IsTitleSynchronizedWithName
		{
			get;
			set;
		}

		/// <summary>
		/// Table item to be edited or null for new item.
		/// </summary>
		public UserTableItem TableItem
		{
			get { return _tableItem; }
			
			set
			{
				// Null means "create": a NewItem handler must put the new item into args.Item,
				// because Read dereferences _tableItem.
				if (value == null)
				{
					EditItemEventArgs args = new EditItemEventArgs();	
					OnNewItem(args);
					value = args.Item;
				}

				_tableItem = value;
				Read();
			}
		}

		/// <summary>
		/// Gets value indicating whether this is a new item.
		/// </summary>
		[TrackChanges]
		public bool IsNew
		{
			get;
			private set;
		}

		/// <summary>
		/// Apply command.
		/// </summary>
		public ICommand ApplyCommand
		{
			get;
		}

		/// <summary>
		/// Cancel command.
		/// </summary>
		public ICommand CancelCommand
		{
			get;
		}

		#endregion

		#region Event Raisers

		/// <summary>
		/// Helper method that invokes <see cref="Cancelled"/>.
		/// </summary>
		protected virtual void OnCancelled(EditItemEventArgs e)
		{
			if (Cancelled != null)
			{
				Cancelled(this, e);
			}
		}

		/// <summary>
		/// Helper method that invokes <see cref="NewItem"/>.
		/// </summary>
		protected virtual void OnNewItem(EditItemEventArgs e)
		{
			if (NewItem != null)
			{
				NewItem(this, e);
			}
		}

		/// <summary>
		/// Helper method that invokes <see cref="Saved"/>.
		/// </summary>
		protected virtual void OnSaved(EditItemEventArgs e)
		{
			if (Saved != null)
			{
				Saved(this, e);
			}
		}

		#endregion
		
		#region ViewModel Event Handlers

		private bool CanExecuteApplyCommand()
		{
			return true;
		}

		private void ExecuteApplyCommand()
		{
			// Nothing is written to the item unless every rule passes.
			if (Validate())
			{
				Save();
			}
			else
			{
				RaiseValidationError();
			}
		}

		private void ExecuteCancelCommmand()
		{
			// The item is passed back as is; edits made in this view model are not written to it.
			OnCancelled(new EditItemEventArgs(_tableItem));
		}
		
		#endregion

		#region Private Methods
		/// <summary>
		/// Transfers data from the model to the view model.
		/// </summary>
		private void Read()
		{
			// IsNew is read first because the password rule, IsSetPassword and title
			// synchronization all depend on it.
			IsNew = _tableItem.IsNew;
			
			// Login is set before FullName so the stored full name overwrites any copy made by a
			// synchronization flag left over from the previous item.
			Login = _tableItem.Title;
			FullName = _tableItem.FullName;
			Email = _tableItem.Email;
			IsEnabled = _tableItem.IsEnabled;

			Password = null;
			// If this changes the flag, its setter resets Password again to empty (new) or null
			// (existing).
			IsSetPassword = IsNew;
			IsTitleSynchronizedWithName = IsNew;

			// Loaded values become the baseline, so a freshly read item reports no changes.
			ResetChanges();
			NotifyProperties(true);
			Update();
		}
		
		/// <summary>
		/// Transfers data from the view model to the model.
		/// </summary>
		private void Save()
		{
			_tableItem.Title = Login;
			_tableItem.FullName = FullName;
			_tableItem.Email = Email;
			_tableItem.IsEnabled = IsEnabled;

			// When no password is set, the item's existing password is left untouched.
			if (IsSetPassword)
			{
				_tableItem.Password = Password;
			}

			//
			// Raise event.
			// 
			OnSaved(new EditItemEventArgs(_tableItem));

			// Reloads from the saved item so change tracking and the password fields start over.
			Read();
		}
		#endregion

		#region Nested Types

		/// <summary>
		/// <see cref="EditItemEventArgs"/> represents event arguments with item.
		/// </summary>
		public class EditItemEventArgs: EventArgs
		{
			/// <summary>
			/// Initializes a new instance of the <see cref="EditItemEventArgs"/> class.
			/// </summary>
			/// <param name="item">Item value.</param>
			public EditItemEventArgs(UserTableItem item = null)
			{
				Item = item;
			}
			/// <summary>
			/// Gets the data item with which the event is handled.
			/// </summary>
			public UserTableItem Item
			{
				get;
				set;
			}
		}

		#endregion
	}
}
