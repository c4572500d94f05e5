/*
 * Holds the editable details of one shared channel: the source channel, the stream type, the URL,
 * the audio and substream flags, and optional credentials. Load(resource, response) only stores
 * the resource. The parameterless Load then copies the resource's values into the backing fields,
 * reading the config through the getter that matches the channel type. Save writes the values back
 * by building one GenericRtmpConfig and passing it to the setter for that type. Fields marked
 * TrackChanges, together with SourceChannel.Value, decide the changed state, and validation rules
 * cover the source channel, the URL and the username.
 */
using Infrastructure = Csc.Infrastructure.Bindings;
using Views = Csc.Infrastructure.Bindings;
using ValidationModule = Csc.Infrastructure.Validation;
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Csc.Infrastructure.Utililities;
using CentralServer;
using Garvanex.Shell.Views;

namespace Garvanex.Shell.Views.DetailViews.SharedChannel {
	[Csc.Infrastructure.Bindings.View(typeof(SharedChannelDetailPageView))]
	public class SharedChannelDetailViewModel : PageViewModel, ISaveLoadUpdateRequest, ITitleProvider {
		readonly SharedChannelViewModel _parent;

		[TrackChanges]
		private string _password;

		/// <summary>
		/// This field is set by Load(resource, response) and read by the parameterless Load, so the
		/// two-argument Load must run first or _resource.Id dereferences null.
		/// </summary>
		private CentralServer.SharedChannel _resource;

		[TrackChanges]
		private CentralServer.SharedChannelTypes _sharedChannelType;

		[TrackChanges]
		private string _url;

		[TrackChanges]
		private bool _useAuthentication;

		[TrackChanges]
		private bool _useAudio;

		[TrackChanges]
		private string _username;

		[TrackChanges]
		private bool _useSubstream;

		public SharedChannelDetailViewModel(SharedChannelViewModel parent) {
			_parent = parent;
			// SourceChannel holds a channel id starting at 0, which the code treats as no channel.
			// For 0 the Updating handler clears the image, the validation rule fails and Title
			// returns empty.
			SourceChannel = new ImageTextProperty(0);
			RegisterSubModel(() => SourceChannel);
			// On each update the text is built from the id through the resource display-name
			// formatter, and the channel icon is shown only for a non-zero id.
			SourceChannel.Updating += (sender, e) => {
				SourceChannel.Text = SourceChannel.Value.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter);
				SourceChannel.Image = object.Equals(SourceChannel.Value, 0) ? null : ImageHelper.GetImage16(ImageType.Channel);
			};
			SelectChannelCommand = new HardCommand(ExecuteSelectChannelCommand, CanExecuteSelectChannelCommand);
			// This rule is attached to SourceChannel's Text and fails while Value equals 0.
			SourceChannel.AddValidationRule(x => x.Text, () => SourceChannel, x => !object.Equals(x.Value, 0),
				x => string.Format(Properties.Resources.GenericValidation_FieldMustContainValue_ErrorFormat));
			AddValidationRule(() => Url, () => this, x => !string.IsNullOrWhiteSpace(x.Url),
				x => string.Format(Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
			// A username is required only when the type allows authentication and it is switched
			// on. For example, a Youtube channel with UseAuthentication true passes with no
			// username because IsAuthenticationApplicable is false.
			AddValidationRule(() => Username, () => this, x => !IsAuthenticationApplicable || !x.UseAuthentication || !string.IsNullOrWhiteSpace(x.Username),
				x => string.Format(Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
			// SourceChannel.Value lives in a sub model rather than a marked field, so it is
			// tracked explicitly. IsNew is added as an extra is-changed check.
			TrackChanges(() => SourceChannel.Value);
			RegisterGetIsChangedDelegate(() => IsNew);
		}

		public CentralServer.SharedChannelTypes SharedChannelType {
			get {
				return _sharedChannelType;
			}
			set {
				SetProperty2(ref _sharedChannelType, value, "SharedChannelType");
			}
		}

		public ImageTextProperty SourceChannel { get; private set; }
		public ICommand SelectChannelCommand { get; private set; }

		[NotifyPropertyChanged(false)]
		public bool IsNew { get; private set; }

		[NotifyPropertyChanged(false)]
		public bool IsAuthenticationApplicable {
			get {
				// Youtube is the only type without credentials, and every other value, None
				// included, returns true.
				switch (_sharedChannelType) {
					case SharedChannelTypes.Youtube:
						return false;
					default:
						return true;
				}
			}
		}

		public bool UseSubstream {
			get {
				return _useSubstream;
			}
			set {
				SetProperty2(ref _useSubstream, value, "UseSubstream");
			}
		}

		public bool UseAudio {
			get {
				return _useAudio;
			}
			set {
				SetProperty2(ref _useAudio, value, "UseAudio");
			}
		}

		public bool UseAuthentication {
			get {
				return _useAuthentication;
			}
			set {
				SetProperty2(ref _useAuthentication, value, "UseAuthentication");
			}
		}

		public string Username {
			get {
				return _username;
			}
			set {
				SetProperty2(ref _username, value, "Username");
			}
		}

		public string Password {
			get {
				return _password;
			}
			set {
				SetProperty2(ref _password, value, "Password");
			}
		}

		public string Url {
			get {
				return _url;
			}
			set {
				SetProperty2(ref _url, value, "Url");
			}
		}

		/// <summary>
		/// This only keeps the resource; the parameterless Load copies its fields afterwards.
		/// </summary>
		public void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response) {
			_resource = (CentralServer.SharedChannel)resource;
		}

		public void Save(CentralServer.ICSObject resource, UpdateRequest request) {
			var csObject = (CentralServer.SharedChannel)resource;
			csObject.SourceId = (int)SourceChannel.Value;
			csObject.UseSubstream = _useSubstream;
			// Credentials are written only when they apply and are enabled. Otherwise UserName and
			// Password are saved as null.
			var config = new CentralServer.GenericRtmpConfig {
				EnableAudio = _useAudio,
				Url = _url,
				UserName = IsAuthenticationApplicable && UseAuthentication ? _username : null,
				Password = IsAuthenticationApplicable && UseAuthentication ? _password : null
			};
			// None has no case here and throws, but the parameterless Load turns None into Generic
			// before any edit.
			switch (_sharedChannelType) {
				case SharedChannelTypes.Youtube:
					csObject.SetYoutubeConfig(config);
					break;
				case SharedChannelTypes.Wowza:
					csObject.SetWowzaConfig(config);
					break;
				case SharedChannelTypes.Generic:
					csObject.SetGenericRtmpConfig(config);
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		public string Title {
			get {
				return !object.Equals(SourceChannel.Value, 0) ? SourceChannel.Text : string.Empty;
			}
		}

		/// <summary>
		/// The source channel can be picked only for a new shared channel, that is, one whose
		/// loaded id is below 0.
		/// </summary>
		private bool CanExecuteSelectChannelCommand() {
			return IsNew;
		}

		/// <summary>
		/// The picker starts from the current id. When SelectChannel returns true, the chosen
		/// resource's id replaces SourceChannel.Value.
		/// </summary>
		private void ExecuteSelectChannelCommand() {
			var channel = new CentralServer.Resource { Id = (int)SourceChannel.Value };
			var res = channel as CentralServer.IResource;
			if (Common.Utils.SelectChannel(ref res)) {
				SourceChannel.Value = res.Id;
			}
		}

		/// <summary>
		/// Backing fields are assigned directly, bypassing SetProperty2. ResetChanges then takes
		/// the loaded values as the unchanged baseline, and UpdateState follows.
		/// </summary>
		public override void Load() {
			// A negative id marks an object not yet stored. For example, -1 gives IsNew true,
			// which enables SelectChannelCommand.
			IsNew = _resource.Id < 0;
			_sharedChannelType = _resource.Type;
			SourceChannel.Reset(_resource.SourceId);
			_useSubstream = _resource.UseSubstream;
			CentralServer.GenericRtmpConfig genericRtmpConfig;
			switch (_sharedChannelType) {
				// A resource with no type gets an empty config and is edited as Generic.
				case SharedChannelTypes.None:
					genericRtmpConfig = new CentralServer.GenericRtmpConfig();
					_sharedChannelType = SharedChannelTypes.Generic;
					break;
				case SharedChannelTypes.Youtube:
					genericRtmpConfig = _resource.GetConfigAsYoutube();
					break;
				case SharedChannelTypes.Wowza:
					genericRtmpConfig = _resource.GetConfigAsWowza();
					break;
				case SharedChannelTypes.Generic:
					genericRtmpConfig = _resource.GetConfigAsGenericRtmp();
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
			_url = genericRtmpConfig.Url;
			_useAudio = genericRtmpConfig.EnableAudio;
			// Authentication is inferred from the stored username. For example, a null UserName
			// loads with UseAuthentication false.
			_useAuthentication = !string.IsNullOrEmpty(genericRtmpConfig.UserName);
			_username = genericRtmpConfig.UserName;
			_password = genericRtmpConfig.Password;

			ResetChanges();
			UpdateState();
		}
	}
}
