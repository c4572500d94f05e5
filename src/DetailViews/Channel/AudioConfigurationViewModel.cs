/*
 * Edits which audio input a device channel uses: an attached input, an internal input, or another
 * channel as an external source. Load copies the channel's current input into the property for its
 * type, and Save rebuilds one ChannelAudioInput from the chosen type and writes it back to the
 * channel. The lists of attached and internal inputs to pick from arrive later: once the model is
 * parented to a ChannelViewModel, each ConfigurationReadTaskStarted event runs ReadConfiguration,
 * which awaits the definitions, refills both lists and sets IsDataReceived. Constructor validation
 * rules require a value for the active type and, once data has arrived, that the chosen input's Id
 * is in the loaded list.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using CentralServer;
using System.ComponentModel;
using Csc.Infrastructure.Utililities;
using AudioInputType = CentralServer.AudioInputType;
using Resource = CentralServer.Resource;
using Utils = Garvanex.Shell.Views.Common.Utils;


namespace Garvanex.Shell.Views.DetailViews.Channel
{


	public class AudioConfigurationViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
	{
		private ChannelAudioInput _attachedAudioInput;
		/// <summary>
		/// Holds the input read from the channel in Load; it serves only to seed the selection
		/// properties.
		/// </summary>
		private ChannelAudioInput _audioInput;
		private AudioInputType _audioInputType;
		private ChannelAudioInput _internalAudioInput;
		/// <summary>
		/// Holds the channel given to Load, which is also handed to Utils.SelectChannelAudioSource
		/// when an external source is picked.
		/// </summary>
		private DeviceChannel _resource;
		private string _title;

		public AudioConfigurationViewModel()
		{
			// Offers every value of the enum, in the order Enum.GetValues returns them.
			AudioInputTypes = new BindingList<AudioInputType>(Enum.GetValues(typeof(AudioInputType)).OfType<AudioInputType>().ToList());
			InternalAudioInputs = new BindingList<ChannelAudioInput>();
			AttachedAudioInputs = new BindingList<ChannelAudioInput>();
			// The command is always enabled, because its CanExecute method returns true.
			SelectExternalAudioSourceCommand = new HardCommand(ExecuteOpenChannelPropertiesCommand, CanExecuteOpenChannelPropertiesCommand);

			// Passes for any type other than Attached; for Attached an input must be selected.
			AddValidationRule<AudioConfigurationViewModel, ChannelAudioInput>(() => AttachedAudioInput, () => this,
			                                                                  x =>
			                                                                  AudioInputType != AudioInputType.Attached ||
			                                                                  AttachedAudioInput != null,
			                                                                  x => string.Format(Resources.GenericValidation_FieldMustContainValue_ErrorFormat),
			                                                                  ValidationSeverity.Error);

			// The membership check waits for IsDataReceived so that a loaded selection is not
			// flagged while the lists are still empty during a read, and it leaves null to the
			// rule above. It matches by Id because the input set in Load comes from the channel,
			// not from the list.
			AddValidationRule<AudioConfigurationViewModel, ChannelAudioInput>(() => AttachedAudioInput, () => this,
			                                                                  x =>
			                                                                  AudioInputType != AudioInputType.Attached ||
			                                                                  !IsDataReceived ||
			                                                                  AttachedAudioInput == null ||
			                                                                  AttachedAudioInputs.Any(i => i.Id == x.AttachedAudioInput.Id),
			                                                                  x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat),
			                                                                  ValidationSeverity.Error);

			// Same presence rule as for attached inputs, applied when the type is Internal.
			AddValidationRule<AudioConfigurationViewModel, ChannelAudioInput>(() => InternalAudioInput, () => this,
			                                                                  x =>
			                                                                  AudioInputType != AudioInputType.Internal ||
			                                                                  InternalAudioInput != null,
			                                                                  x => string.Format(Resources.GenericValidation_FieldMustContainValue_ErrorFormat),
			                                                                  ValidationSeverity.Error);

			// Same Id membership rule as for attached inputs, applied to the internal list.
			AddValidationRule<AudioConfigurationViewModel, ChannelAudioInput>(() => InternalAudioInput, () => this,
			                                                                  x =>
			                                                                  AudioInputType != AudioInputType.Internal ||
			                                                                  !IsDataReceived ||
			                                                                  InternalAudioInput == null ||
			                                                                  InternalAudioInputs.Any(i => i.Id == x.InternalAudioInput.Id),
			                                                                  x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat),
			                                                                  ValidationSeverity.Error);

			// For External, a channel id of 0 counts as no source chosen.
			AddValidationRule<AudioConfigurationViewModel, int>(() => ExteranlAudioSourceChannelId, () => this,
			                                                    x =>
			                                                    AudioInputType != AudioInputType.External ||
			                                                    x.ExteranlAudioSourceChannelId != 0,
			                                                    x => string.Format(Resources.GenericValidation_FieldMustContainValue_ErrorFormat),
			                                                    ValidationSeverity.Error);

		}

		/// <summary>
		/// Sets the <see cref="BindingList{ChannelAudioInput}"/> for the attached audio inputs
		/// </summary>
		public BindingList<ChannelAudioInput> AttachedAudioInputs { get; private set; }

        /// <summary>
		/// Sets the <see cref="ChannelAudioInput"/> for the attached audio input selection
		/// </summary>
        [NotifyPropertyChanged(false)]
        public ChannelAudioInput AttachedAudioInput
        {
            get { return _attachedAudioInput; }
            set
            {
                if (!PropertyChangedNotifier.SetField(ref _attachedAudioInput, value))
                    return;
                Update();
            }
        }

        /// <summary>
        /// Sets the <see cref="AudioInputType"/>
        /// </summary>
        [NotifyPropertyChanged(false), TrackChanges]
        public AudioInputType AudioInputType
        {
            get { return _audioInputType; }
            set
            {
                // Each of the five validation rules first tests AudioInputType, so a change of
                // type switches which rules can fail; Update runs only when SetField returns true.
                if (!PropertyChangedNotifier.SetField(ref _audioInputType, value))
                    return;
                Update();
            }
        }

        /// <summary>
        /// Sets the <see cref="BindingList{AudioInputType}"/> for the audio input types
        /// </summary>
        public BindingList<AudioInputType> AudioInputTypes { get; private set; }

        /// <summary>
        /// Sets the <see cref="int"/> for the external audio source selection
        /// </summary>
        [NotifyPropertyChanged(false)]
        public int ExteranlAudioSourceChannelId { get; private set; }

        /// <summary>
		/// Sets the <see cref="ChannelAudioInput"/> for the internal audio input selection
		/// </summary>
        [NotifyPropertyChanged(false)]
		public ChannelAudioInput InternalAudioInput
		{
			get { return _internalAudioInput; }
			set
			{
				if (!PropertyChangedNotifier.SetField(ref _internalAudioInput, value))
					return;
				Update();
			}
		}

		/// <summary>
		/// Sets the <see cref="BindingList{ChannelAudioInput}"/> for the internal audio inputs
		/// </summary>
		public BindingList<ChannelAudioInput> InternalAudioInputs { get; private set; }

        /// <summary>
	    /// Whether the internal and attached audio source data has been retrieved
	    /// </summary>
	    [NotifyPropertyChanged(false)]
        public bool IsDataReceived { get; private set; }

        /// <summary>
		/// Sets the <see cref="HardCommand"/> for the button
		/// </summary>
		public ICommand SelectExternalAudioSourceCommand { get; }

        /// <summary>
        /// Sets the <see cref="string"/> title
        /// </summary>
        [TrackChanges]
		public string Title
		{
			get { return _title; }
			set { SetProperty2(ref _title, value, nameof(Title)); }
		}

        /// <summary>
		/// Loads the configuration lists data for the internal and attached audio sources
		/// </summary>
		/// <param name="resource"></param>
		/// <param name="response"></param>
		public void Load(ICSObject resource, ObjectResult response)
		{
			// The cast throws InvalidCastException if the object is not a DeviceChannel.
			_resource = (DeviceChannel) resource;
			_audioInput = _resource.GetAudioInput();
			AudioInputType = _audioInput.Type;
			ExteranlAudioSourceChannelId = _audioInput.ChannelId;

			// Only the property that matches the loaded type receives the input. For example, when
			// the type is Internal, InternalAudioInput is set and AttachedAudioInput keeps
			// whatever value it had before.
			switch (AudioInputType)
			{
				case AudioInputType.Attached:
					AttachedAudioInput = _audioInput;
					break;
				case AudioInputType.Internal:
					InternalAudioInput = _audioInput;
					break;
				case AudioInputType.External:
					ExteranlAudioSourceChannelId = _audioInput.ChannelId;
					break;
			}

			// ResetChanges and UpdateState run only after every value has been assigned through
			// its setter.
			ResetChanges();
			UpdateState();
		}

        /// <summary>
        /// Gets the <see cref="ChannelAudioInput"/> for the selected <see cref="AudioInputType"/>
        /// </summary>
        [TrackChanges(typeof (EqualityComparer))]
		private ChannelAudioInput ChannelAudioInput
		{
			// For Attached and Internal, the getter returns the selected object itself, which may
			// be null. For any other type it returns a new object that carries only the Type. For
			// External it also sets ChannelId, so with id 42 the result is a new input with Type
			// External and ChannelId 42.
			get
			{
				ChannelAudioInput audioInput = new ChannelAudioInput() { Type = AudioInputType};
				switch (AudioInputType)
				{
					case AudioInputType.Attached:
						audioInput = AttachedAudioInput;
						break;
					case AudioInputType.Internal:
						audioInput = InternalAudioInput;
						break;
					case AudioInputType.External:
						audioInput.ChannelId = ExteranlAudioSourceChannelId;
						break;
				}

				return audioInput;
			}
		}

        /// <summary>
		/// Saves the changes made to the channel audio input config
		/// </summary>
		/// <param name="resource"></param>
		/// <param name="request"></param>
		public void Save(ICSObject resource, UpdateRequest request)
		{
			DeviceChannel deviceChannel = (DeviceChannel) resource;
			// The getter yields null when Attached or Internal is chosen with nothing selected; in
			// that case a default ChannelAudioInput is written instead.
			ChannelAudioInput phantomEmptyAudioSource = ChannelAudioInput ?? new ChannelAudioInput();

			deviceChannel.SetAudioInput(phantomEmptyAudioSource);
		}

		public bool CanExecuteOpenChannelPropertiesCommand()
		{
			return true;
		}

		public void ExecuteOpenChannelPropertiesCommand()
		{
			// The current external id is wrapped in a Resource so that the selector starts from
			// it; on success the chosen resource's Id replaces it.
			Resource resource = new Resource();
			resource.Id = ExteranlAudioSourceChannelId;
			IResource tempResource = resource;
			bool selectChannelAudioSource = Utils.SelectChannelAudioSource(ref tempResource, _resource, false);
			// When the selection returns false, the id and the validation state stay as they were.
			if (!selectChannelAudioSource)
				return;
			// The cast assumes the selector returns an object that implements ICSObject.
			ExteranlAudioSourceChannelId = ((ICSObject) tempResource).Id;
			Update();
		}

        /// <summary>
		/// Called on viewmodel parenting
		/// </summary>
		/// <param name="viewModel"></param>
		protected override void OnParent(ICscObjectViewModel viewModel)
		{
			base.OnParent(viewModel);
			// Only a ChannelViewModel parent supplies configuration reads; under any other parent
			// the lists stay empty and IsDataReceived stays false.
			ChannelViewModel parentViewModel = viewModel as ChannelViewModel;
			if (parentViewModel == null)
				return;
			// A handler is added on every such OnParent call and is not removed here, so parenting
			// twice makes every read run twice.
			parentViewModel.ConfigurationReadTaskStarted 
                += (o, e) => ReadConfiguration(e.Task, e.CancellationToken);
		}

		/// <summary>
		/// Reads the internal and attached audio inputs from the channel configuration definitions
		/// </summary>
		/// <param name="task"></param>
		/// <param name="cancellationToken"></param>
		private async void ReadConfiguration(Task<ChannelConfigurationDefinitions> task,
		                                     CancellationToken cancellationToken)
		{
			// Clearing the lists and the flag before the await suspends the Id membership rules
			// while the read is pending; Update reflects the empty state at once.
			IsDataReceived = false;
			InternalAudioInputs.Clear();
			AttachedAudioInputs.Clear();

			Update();

			try
			{
				ChannelConfigurationDefinitions configurationDefinitions = await task;
				// The cancellation check comes after the await, so a cancelled read leaves the
				// lists empty instead of filling them with stale data.
				cancellationToken.ThrowIfCancellationRequested();

				// A null result leaves IsDataReceived false and both lists empty.
				IsDataReceived = configurationDefinitions != null;

				using (InternalAudioInputs.SuspendListChangedEvents(true))
				using (AttachedAudioInputs.SuspendListChangedEvents(true))
				{
					// Because the lists are cleared again just before filling, an overlapping
					// earlier read that finishes later replaces the lists instead of appending to
					// them.
					InternalAudioInputs.Clear();
					AttachedAudioInputs.Clear();

					if (configurationDefinitions == null)
						return;
					foreach (ChannelAudioInput audioInput in configurationDefinitions.AudioInputs)
					{
						// Inputs of any type other than Attached or Internal are ignored.
						switch (audioInput.Type)
						{
							case AudioInputType.Attached:
								AttachedAudioInputs.Add(audioInput);
								break;
							case AudioInputType.Internal:
								InternalAudioInputs.Add(audioInput);
								break;
						}
					}
				}
			}
			catch (OperationCanceledException) { }
			finally
			{
				// Update runs on every path out of the try block, including the early return for
				// null definitions and a swallowed cancellation.
				Update();
			}
		}
	}
}
