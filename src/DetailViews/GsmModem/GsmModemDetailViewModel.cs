/*
 * Holds one GSM modem's editable state. Load copies fields from a CentralServer.GsmModem, and Save
 * writes them back to the same type. Validation requires a non-blank Title and a non-zero
 * ServerId. Each set of ServerId is mirrored into the nested ComPortConfigViewModel. The custom
 * command list is edited through a dialog on cloned items, and the result is compared with the
 * list as loaded to set IsCustomCommandListChanged.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Serialization;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using CentralServer;
using static CentralServer.GsmModem;
using Garvanex.Shell.Views.DetailViews.GsmModem.CustomCommands;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews.DataSource;

#endregion

namespace Garvanex.Shell.Views.DetailViews.GsmModem
{
	/// <summary>
	///     Модель представления для детальной информации о GSM-модеме
	/// </summary>
	public class GsmModemDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
	{
		#region Fields

		private int _serverId;

		private bool _isEnabled;

		private SmsModes _smsMode;

		private SmsEncodings _smsEncoding;

		private string _title;

		/// <summary>
		/// Working list replaced by the command dialog; _originalCustomCommands keeps the list
		/// exactly as Load received it, for comparison.
		/// </summary>
		private List<CustomCommand> _customCommands;
		private List<CustomCommand> _originalCustomCommands;
		private ICSObject _resource;

		#endregion

		#region Constructors

		public GsmModemDetailViewModel()
		{
			ComPortConfigViewModel = new ComPortConfigViewModel();

			RegisterSubModel( () => ComPortConfigViewModel );

			AddValidationRule<GsmModemDetailViewModel, string>( () => Title, () => this,
				x => !string.IsNullOrWhiteSpace( x.Title ),
				x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat );

			// A ServerId of 0 fails this rule, so a server must be picked before the page
			// validates.
			AddValidationRule<GsmModemDetailViewModel, int>( () => ServerId, () => this, x => x.ServerId != 0,
				x => Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat );

			SelectServerCommand = new HardCommand( ExecuteSelectServerCommand, CanExecuteSelectServerCommand );

			EditCommandsCommand = new HardCommand( ExecuteEditCommandsCommand, CanExecuteEditCommandsCommand );
		}

		#endregion

		#region Properties

		[NotifyPropertyChanged( false )] [TrackChanges( DefaultValue = false )]
		public bool IsCustomCommandListChanged { get; private set; }

		public ICommand EditCommandsCommand { get; }

		[TrackChanges( TrackChangesDetectionOptions.SubModel )]
		public ComPortConfigViewModel ComPortConfigViewModel { get; }

		public ICommand SelectServerCommand { get; }

		[NotifyPropertyChanged( false )]
		public bool IsNew { get; private set; }

		[NotifyPropertyChanged( false )] [TrackChanges]
		public int ServerId
		{
			get => _serverId;
			// Assigns directly and then pushes the same id into the COM port sub-model, so the two
			// ids stay equal.
			private set
			{
				_serverId = value;

				ComPortConfigViewModel.ServerId = ServerId;
			}
		}

		[NotifyPropertyChanged( false )] [TrackChanges]
		public bool IsEnabled
		{
			get => _isEnabled;
			set => SetField2( ref _isEnabled, value );
		}

		[NotifyPropertyChanged( false )] [TrackChanges]
		public SmsModes SmsMode
		{
			get => _smsMode;
			set => SetField2( ref _smsMode, value );
		}

		[NotifyPropertyChanged( false )] [TrackChanges]
		public SmsEncodings SmsEncoding
		{
			get => _smsEncoding;
			set => SetField2( ref _smsEncoding, value );
		}

		#endregion

		#region Public methods

		public void Load( ICSObject resource, ObjectResult response )
		{
			_resource = resource;
			var obj = (CentralServer.GsmModem)_resource;

			ServerId = obj.
                ServerId;
			
			SmsMode = obj.SmsMode;
			SmsEncoding = obj.SmsEncoding;
			IsEnabled = obj.IsEnabled;

			// The loaded list becomes the original and a ToList copy becomes the working list, so
			// adding or removing entries in the working list leaves the original list unchanged.
			_customCommands = obj.GetCustomCommands();
			_originalCustomCommands = _customCommands;
			_customCommands = _customCommands.ToList();
			IsCustomCommandListChanged = false;

			// A modem with no stored port config gets a fresh DataSourceComPortConfig instead of
			// null.
			ComPortConfigViewModel.SetConfig( obj.GetComPortConfig() ?? new DataSourceComPortConfig() );

			Title = obj.Title;

			// A negative Id, for example -1, sets IsNew; an Id of 0 or above leaves it false.
			IsNew = obj.Id < 0;

			// Called only after every field, including Title and the sub-model config, has been
			// assigned.
			ResetChanges();
			UpdateState();
		}

		public void Save( ICSObject resource, UpdateRequest request )
		{
			var obj = (CentralServer.GsmModem)resource;

			obj.Title = Title;
			obj.ServerId = ServerId;
			obj.SmsMode = SmsMode;
			obj.SmsEncoding = SmsEncoding;
			obj.IsEnabled = IsEnabled;
			obj.SetComPortConfig( ComPortConfigViewModel.GetConfig() );
			// The working command list is written whether or not the dialog changed it.
			obj.SetCustomCommands( _customCommands );
		}

		[TrackChanges]
		[NotifyPropertyChanged( false )]
		public string Title
		{
			get => _title;
			set
			{
				// Update runs only when SetField reports that the value actually changed.
				if( SetField( ref _title, value ) )
				{
					Update();
				}
			}
		}

		#endregion

		private bool CanExecuteEditCommandsCommand()
		{
			return true;
		}

		private bool CanExecuteSelectServerCommand()
		{
			return true;
		}

		private void ExecuteEditCommandsCommand()
		{
			var dialogViewModel = new CustomCommandListDialogViewModel();
			// The dialog gets serialized clones, so editing and then cancelling leaves
			// _customCommands and its items untouched.
			dialogViewModel.ViewModel.Load( _customCommands.Select( x => x.CloneBySerialization() ).ToList() );

			if( !DialogUtils.ShowDialogView( new CustomCommandListDialogView { ViewModel = dialogViewModel } ) )
			{
				return;
			}

			_customCommands = dialogViewModel.ViewModel.Save();
			// Compared with the list captured in Load, not with the previous dialog result, so
			// reverting edits can clear the flag.
			IsCustomCommandListChanged = !EqualityComparer.Default.Equals( _originalCustomCommands, _customCommands );
			Update();
		}

		private void ExecuteSelectServerCommand()
		{
			// The current ServerId seeds the picker. When SelectServerForDevice returns false,
			// ServerId keeps its value, but Update still runs.
			IResource resource = new CentralServer.Server() { Id = ServerId };

			if( Utils.SelectServerForDevice( ref resource, false ) )
			{
				ServerId = ( (ICSObject)resource ).Id;
			}

			Update();
		}
	}
}
