/*
 * Keeps a channel's digital inputs for a detail page. Load takes the stored list from the
 * DeviceChannel, each read started by a parent ChannelViewModel rebuilds the list from the
 * device's response, and Save writes the current list back. The grid shows one row per input with
 * its live state, and its current row feeds the editor. The page counts as changed while the
 * current list differs from the loaded one, and a validation error stands until a read succeeds.
 */
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Localization;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views;
using Csc.Views.Grids;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Threading.Timer;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
	public class InputsConfigurationViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
	{
		public InputsConfigurationViewModel()
		{
			_gridViewModel = new InputsGridViewModel();
			EditorViewModel = new InputEditorViewModel( this );
			RegisterGetIsChangedDelegate( () => !CompareItems() );
			_gridViewModel.CurrentChanged += _gridViewModel_CurrentChanged;
			_gridViewModel.Items.ListChanged += Items_ListChanged;
			EditorViewModel.Saved += EditorViewModel_Saved;
			EditorViewModel.Cancelled += EditorViewModel_Cancelled;
			AddValidationRule( () => this, x => x.IsDataReceived, x => Strings.CommunicationError );
		}

		public InputEditorViewModel EditorViewModel
		{
			get; private set;
		}

		public IBaseGridViewModel GridViewModel
		{
			get
			{
				return _gridViewModel;
			}
		}

		[NotifyPropertyChanged( false )]
		public bool IsDataReceived { get; private set; }

		public string Title
		{
			get { return _title; }
			set
			{
				SetProperty2( ref _title, value, nameof( Title ) );
			}
		}

		public void Load( ICSObject resource, ObjectResult response )
		{
			_resource = (DeviceChannel)resource;
			// Both fields start as the same list, so the page starts unchanged; only a later read
			// replaces _items and can make CompareItems return false.
			_originalItems = _resource.GetDigitalInputs();
			_items = _originalItems;

			ResetChanges();
			UpdateState();
		}

		public void Save( ICSObject resource, UpdateRequest request )
		{
			( (DeviceChannel)resource ).SetDigitalInputs( _items );
		}

		protected override void OnParent( ICscObjectViewModel viewModel )
		{
			base.OnParent( viewModel );

			var channelViewModel = viewModel as ChannelViewModel;
			if ( channelViewModel == null )
			{
				return;
			}

			// Only a ChannelViewModel parent starts reads, and each started task runs its own
			// ReadConfiguration.
			channelViewModel.ConfigurationReadTaskStarted += ( o, e ) => ReadConfiguration( e.Task, e.CancellationToken );
		}

		private async void ReadConfiguration( Task<ChannelConfigurationDefinitions> task, CancellationToken cancellationToken )
		{
			// Clearing the flag before awaiting disables the editor and shows the warning while
			// the read is in flight.
			IsDataReceived = false;
			Update();

			try
			{
				var response = await task;
				// A read cancelled after its task completed is still dropped through the catch
				// below, leaving the list as it was.
				cancellationToken.ThrowIfCancellationRequested();

				// A null response, or an absent or empty input list, returns early; finally still
				// runs Update, but IsDataReceived stays false.
				if ( response == null )
				{
					return;
				}

				if ( response.DigitalInputs == null )
				{
					return;
				}

				if ( response.DigitalInputs.Count == 0 )
				{
					return;
				}

				var inputs = new List<ChannelDigitalInput>();
				foreach ( var input in response.DigitalInputs )
				{
					// Each device input is copied and, if the held list has one with the same Id,
					// passed with it to ServerModelHelpers.Merge. The new list follows the
					// device's order, and held inputs missing from the response are dropped.
					var clone = ServerModelHelpers.Copy( input );
				  var item = _items?.FirstOrDefault( x => x.Id == input.Id );
				  if ( item != null )
				  {
				    ServerModelHelpers.Merge( clone, item );
				  }
					inputs.Add( clone );
				}

				_items = inputs;

				// The grid is rebuilt before the flag is set, so the editor is enabled only once
				// rows exist.
				UpdateList( response );

				IsDataReceived = true;
			}
			catch ( OperationCanceledException )
			{
				return;
			}
			catch ( Exception )
			{
				// A failed read leaves IsDataReceived false, so the warning stays up.
				return;
			}
			finally
			{
				Update();
			}
		}
		private void _gridViewModel_CurrentChanged( object sender, EventArgs e )
		{
			EditorViewModel.TableItem = _gridViewModel.Current;
		}

		private bool CompareItems()
		{
			return ServerModelHelpers.Comparer.Equals( _items, _originalItems );
		}

		private void EditorViewModel_Cancelled( object sender, InputEditorViewModel.EditItemEventArgs e )
		{
			EditorViewModel.TableItem = _gridViewModel.Current;
		}

		private void EditorViewModel_Saved( object sender, InputEditorViewModel.EditItemEventArgs e )
		{
			// ResetBindings makes the grid re-read its rows after an edit is saved.
			_gridViewModel.Items.ResetBindings();
		}

		private void Items_ListChanged( object sender, ListChangedEventArgs e )
		{
			Update();
			// The current row may be a new item after a list change, so the editor is pointed at
			// it again.
			EditorViewModel.TableItem = _gridViewModel.Current;
		}

		private void UpdateList( ChannelConfigurationDefinitions config )
		{
			// ToDictionary throws on a duplicate state Id, and the caller's catch treats that as a
			// failed read. An input with no state entry, or a response without states, gets the
			// default State.
			var states = config?.DigitalInputStates?.ToDictionary( x => x.Id, x => x.State );
			// Suspending list events stops Items_ListChanged from running on every Clear and Add.
			using ( _gridViewModel.Items.SuspendListChangedEvents() )
			{
				_gridViewModel.Items.Clear();
				foreach ( var input in _items )
				{
					var item = new InputsTableItem( input ) { State = ( states?.GetValueOrDefault( input.Id ) ).GetValueOrDefault() };
					_gridViewModel.Items.Add( item );
				}
			}
		}

		private readonly BaseGridViewModel<InputsTableItem> _gridViewModel;
		private List<ChannelDigitalInput> _items;
		private List<ChannelDigitalInput> _originalItems;
		private DeviceChannel _resource;

		#region Bindable Properties
		[TrackChanges]
		private string _title;

		#endregion Bindable Properties

		private class InputsGridViewModel : BaseGridViewModel<InputsTableItem>
		{
			public InputsGridViewModel() : base( null )
			{
			}
		}
	}
}
