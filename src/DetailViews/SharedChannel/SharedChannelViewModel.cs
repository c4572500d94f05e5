/*
 * Multi-page editor model for one shared channel, with a single Details page. LoadObject keeps the
 * given object, clones it, and hands the clone to every page before loading them. Load and Save
 * forward to every page, always passing the clone and ignoring the resource argument. Apply builds
 * an update request from the clone, sends it to the configuration database, maps the
 * server-assigned id for a new object, and records the id in Result.
 */
using System;
using Garvanex.Controls.NavBar;
using Csc.Data;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;
using Csc.Views;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.SharedChannel {
	public class SharedChannelViewModel : MultiPageViewModel, ITitleProvider, ICsObjectEditor, IResourceContextProvider, ISaveLoadUpdateRequest {
		/// <summary>
		/// All edits go into _clone; this class never writes to _object.
		/// </summary>
		CentralServer.SharedChannel _clone;
		CentralServer.SharedChannel _object;

		public SharedChannelViewModel() {
			Groups.Add(new NavBarGroupViewModel {
				Image = ImageHelper.GetImage16(ImageType.SharedChannel),
				Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.SharedChannel).Name
			});
			Items.Add(new NavBarItemViewModel {
				Image = ImageHelper.GetImage16(ImageType.Details),
				Text = Properties.Resources.SharedChannelView_Details,
				Group = Groups[0],
				Value = 0
			});

			Pages.Add(SharedChannelDetailViewModel = new SharedChannelDetailViewModel(this) {
				NavBarItem = Items[0]
			});

			RegisterSubModel(() => SharedChannelDetailViewModel);

			Result = new CsObjectViewDialogResult();
		}

		public SharedChannelDetailViewModel SharedChannelDetailViewModel { get; private set; }

		public void LoadObject(object @object) {
			_object = (CentralServer.SharedChannel)@object;
			_clone = _object.CloneEx();
			// Load(_clone, null) stores the clone in each page before the parameterless Load reads
			// it. In the reverse order the detail page would dereference null.
			Load(_clone, null);
			Load();
		}

		public void CreateObject() {
			// A new channel starts with an id from the session generator and a Generic RTMP config
			// with audio enabled.
			CentralServer.SharedChannel channel = new CentralServer.SharedChannel() {Id = Globals.CurrentSession.IdGenerator.GetNextId()};
			channel.SetGenericRtmpConfig(new GenericRtmpConfig {
				EnableAudio = true
			});
			LoadObject(channel);
		}

		public ResourceContext Context {
			get;
			set;
		}

		public CsObjectViewDialogResult Result {
			get;
			private set;
		}

		public void Load(ICSObject resource, ObjectResult response) {
			foreach (var page in Pages) {
				((ISaveLoadUpdateRequest)page).Load(_clone, response);
			}
		}

		public void Save(ICSObject resource, UpdateRequest request) {
			foreach (var page in Pages) {
				((ISaveLoadUpdateRequest)page).Save(_clone, request);
			}
		}

		public string Title {
			get {
				return SharedChannelDetailViewModel.Title;
			}
		}


		public override bool Apply() {
			try {
				var adminResponse = Common.Utils.UpdateObjects(CreateUpdateRequest().UpdateRequests[0], DatabaseType.Configuration);
				// A null response or a non-zero ErrorCode counts as failure and leaves Result
				// unchanged.
				if (adminResponse == null || adminResponse.ErrorCode != 0)
				{
					return false;
				}
				// For a new object, the response's Map translates the id sent with the request
				// into the stored id.
				if (_clone.IsNew()) {
					var newId = adminResponse.Map[_clone.Id];
					_clone.Id = newId;
				}
				Result.Id = _clone.Id;
				Result.IsApplied = true;
				return true;
			} catch (Exception e) {
				DialogUtils.ShowError(e.Message);
				return false;
			}
		}

		protected virtual UpdateRequest CreateUpdateRequest() {
			var updateRequest = new UpdateRequest();
			// The pages first write their values into the clone, and the clone is then added as
			// the request's update object.
			Save(_clone, updateRequest);
			updateRequest.UpdateRequestObjects.Add(_clone.ToUpdateRequestObject());
			return updateRequest;
		}
	}
}
