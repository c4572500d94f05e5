using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Data;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Exceptions;
using Csc.Infrastructure.Utililities;
using Csc.Views;
using Csc.Data.Local;
using Csc.Infrastructure;
using Csc.Infrastructure.Utililities.Controls;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Helpers.Rendering;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Server;
using Garvanex.Shell.Views.DetailViews.Storage;
using Garvanex.Shell.Views.MainView.About;
using Garvanex.Shell.Views.TableViews.Audit;
using Garvanex.Shell.Views.TableViews.Audit.Filter;
using Garvanex.Shell.Views.TableViews.Temp;
using Garvanex.Shell.Views.Wizards.CopyDevices;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids;
using Garvanex.Shell.Views.Wizards.EventActionRules;
using Garvanex.Shell.Views.Wizards.MultipleDevices;
using Garvanex.Shell.Views.Wizards.ServerAutoDiscovery;
using VMSManagedDevices.Serialization;
using Action = CentralServer.Action;
using Trace = Ralsavel.Diagnostics.Trace;
using UpdateRequest = CentralServer.UpdateRequest;

namespace Garvanex.Shell.Views.Common
{
	using Resources = Garvanex.Shell.Properties.Resources;

	/// <summary>
	/// All members are static, and several are extension methods on request and channel types, so
	/// callers may use either Utils.X(...) or instance-style calls.
	/// </summary>
	public static class Utils
	{
		/// <summary>
		/// Queues a copy with a temporary title for each updated resource whose new title is
		/// already held by another cached resource of the same type. Example: resource 4 is renamed
		/// to "Cam2" while cached resource 9 is titled "Cam2"; the lookup for "Cam2" gives [9],
		/// which does not contain 4, so a clone of 4 titled with a fresh GUID is added to
		/// TempUpdateRequestObjects. Only Update operations are examined.
		/// </summary>
		public static void AddTempTitles(this Garvanex.Shell.Views.DetailViews.UpdateRequest request, IReadOnlyEntitySet entitySet)
		{
			List<UpdateRequestObject> objects = request.UpdateRequestObjects;
			// One title-to-id lookup is kept per entity map, so each map is scanned at most once
			// per call, however many of its objects change.
			Dictionary<object, ILookup<string, int>> titleLookups = new Dictionary<object, ILookup<string, int>>();
			foreach (UpdateRequestObject ro in objects)
			{
				if (ro.OperationType == RequestOperationType.Update)
				{
					// A resource already present in TempUpdateRequestObjects, matched by
					// CSObjectComparer, is not queued a second time.
					if (ro.CSObject is IResource resource
					    && !request.TempUpdateRequestObjects.Any(x => CSObjectComparer.Default.Equals(x.CSObject, resource)))
					{
						// Resource types that have no entity map in the set are skipped.
						IReadOnlyEntityMap entityMap = entitySet.GetValueOrDefault(resource.GetType());
						if (entityMap != null)
						{
							if (!entitySet.TryGetItem(resource.GetType(), resource.Id, out var current))
							{
								return;
							}
							// The comparison is ordinal, so a change only in letter case counts as
							// a rename.
							if (!string.Equals(((IResource) current).Title, resource.Title, StringComparison.Ordinal))
							{
								// The lookup holds cached titles, that is, titles from before this
								// request. Its indexer yields an empty sequence for a title nobody
								// holds, so ids is empty in that case and nothing is queued.
								int[] ids = titleLookups.GetOrCreate(entityMap, ()
												=> entityMap.Values.OfType<IResource>().ToLookup(x => x.Title, x => x.Id))[resource.Title]
									.ToArray();
								// A temp copy is needed only when some other id holds the new
								// title. If the resource's own id is among the holders, it is
								// skipped.
								if (ids.Length > 0 && !ids.Contains(resource.Id))
								{
									// The clone gets the temporary title and the request's own
									// object keeps the user's title. "D" formats the GUID as 32
									// hex digits grouped with hyphens.
									IResource clone = (IResource) ((ICloneable) resource).Clone();
									clone.Title = Guid.NewGuid().ToString("D");
									request.TempUpdateRequestObjects.Add(clone.ToUpdateRequestObject());
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Sets FailoverClusterId on every server in place before sending, so the callers' objects
		/// keep the new value even when the update fails. All servers go in one request. An empty
		/// list sends an empty request.
		/// </summary>
		public static bool AssignFailoverClusterId(IList<Server> servers, int failoverClusterId)
		{
			UpdateRequest updateRequest = new UpdateRequest();
			foreach (Server server in servers)
			{
				server.FailoverClusterId = failoverClusterId;
				updateRequest.UpdateRequestObjects.Add(server.ToUpdateRequestObject());
			}
			// UpdateObjects yields null when the data manager threw, and it has already shown an
			// error by then, so here only success is tested.
			UpdateResult result = UpdateObjects(updateRequest);
			return result != null && result.ErrorCode == (int)ServerError.OK;
		}

		/// <summary>
		/// Shows the add-to-group selector for the given resources. The view model's Result,
		/// converted to bool, reports whether the user confirmed.
		/// </summary>
		public static bool AssignGroup(CSObjectTypes resourceType, IList<IResource> resources)
		{
			AddToGroupSelectorViewModel viewModel = new AddToGroupSelectorViewModel(resourceType, resources);
			ResourceView view = new ResourceView
			{
				ViewModel = viewModel, TableCaption = Resources.Utils_AssignGroup_TableCaption
			};
			DialogUtils.ShowDialogView(new ViewWrapper {View = view, ViewHeaderControlMode = Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.ButtonClose});
			return (bool) viewModel.Result;
		}

		/// <summary>
		/// The ids are assigned before the motion check because CheckMotionDetection reads
		/// RecordingGroupId from these same channels. If the user declines the prompt, false is
		/// returned but the channels keep the new id in memory.
		/// </summary>
		public static bool AssignRecordingConfigId(IList<DeviceChannel> channels, int recordingConfigId)
		{
			foreach (DeviceChannel channel in channels)
			{
				channel.RecordingGroupId = recordingConfigId;
			}
			// isMain:true checks only the main-stream recording configuration, against the cached
			// devices.
			if (!CheckMotionDetection(channels, Globals.CurrentSession.DataReader.GetCache<Device>(), isMain:true))
			{
				return false;
			}
			UpdateRequest updateRequest = new UpdateRequest();
			foreach (DeviceChannel channel in channels)
			{
				updateRequest.UpdateRequestObjects.Add(channel.ToUpdateRequestObject());
			}
			UpdateResult result = UpdateObjects(updateRequest);
			return result != null && result.ErrorCode == (int)ServerError.OK;
		}

		/// <summary>
		/// Picks a server with the "None" row allowed and the server list refreshed, then points
		/// every device's ParentId at the chosen id and sends one batched update. Cancelling the
		/// picker returns false and changes no device.
		/// </summary>
		public static bool AssignServer(IEnumerable<Device> devices)
		{
		    IResource resource = null;
			if (!SelectServerForDevice(ref resource, true, true))
			{
				return false;
			}
			UpdateRequest updateRequest = new UpdateRequest();
			foreach (Device device in devices)
			{
				device.ParentId = resource.Id;
				updateRequest.UpdateRequestObjects.Add(device.ToUpdateRequestObject());				
			}
			UpdateResult result = UpdateObjects(updateRequest);
			return result != null && result.ErrorCode == (int)ServerError.OK;			
		}

		/// <summary>
		/// Works like AssignRecordingConfigId but writes SubstreamRecordingGroupId. The check uses
		/// isMain:false and isSubStream:true, so only the substream configuration is examined.
		/// </summary>
		public static bool AssignSubstreamRecordingConfigId(IList<DeviceChannel> channels, int recordingConfigId)
		{
			foreach (DeviceChannel channel in channels)
			{
				channel.SubstreamRecordingGroupId = recordingConfigId;
			}
			if (!CheckMotionDetection(channels, Globals.CurrentSession.DataReader.GetCache<Device>(), isMain: false, isSubStream:true))
			{
				return false;
			}
			UpdateRequest updateRequest = new UpdateRequest();
			foreach (DeviceChannel channel in channels)
			{
				updateRequest.UpdateRequestObjects.Add(channel.ToUpdateRequestObject());
			}
			UpdateResult result = UpdateObjects(updateRequest);
			return result != null && result.ErrorCode == (int)ServerError.OK;
		}

		/// <summary>
		/// Only channels whose device model id is the built-in file-based replication model get
		/// false. Every other channel gets true.
		/// </summary>
		public static bool CheckIfRecordingConfigIsApplicable(this DeviceChannel channel, StreamType streamType)
		{
			if (channel.DeviceModelId == BuiltInDeviceModels.FileBasedReplication)
			{
				return false;
			}
			return true;		
		}

		/// <summary>
		/// Channels whose recording configuration (of the main stream, or of the substream) records on motion need
		/// their motion detector: when one of them, on a device of the map, has it disabled, the user is asked whether
		/// to go on. False when the user declines.
		/// </summary>
		public static bool CheckMotionDetection(IList<DeviceChannel> channels, IReadOnlyDictionary<int, Device> devices, bool isMain = true, bool isSubStream = false)
		{
			// The cache is read once, outside the per-channel lambda, and then used both to
			// resolve configs and to pass to the per-config overload.
			IReadOnlyEntitySet cache = Globals.CurrentSession.DataReader.Cache;
			// A channel counts only when its parent is in the device map and its detector is
			// Disabled or None. The stream that is not being checked contributes id 0. Example:
			// isMain true and isSubStream false with RecordingGroupId 12 gives ids {12, 0}, and
			// only config 12 is resolved and tested.
			bool withoutDetector = channels.Any(channel => devices.ContainsKey(channel.ParentId)
				&& (channel.MDMode == MotionDetectorModes.Disabled || channel.MDMode == MotionDetectorModes.None)
				&& new[] { isMain ? channel.RecordingGroupId : 0, isSubStream ? channel.SubstreamRecordingGroupId : 0 }
					.Select(id => cache.GetItemOrDefault<RecordingConfig>(id))
					.Any(config => config != null && CheckMotionDetection(config, cache)));
			// The confirmation dialog appears only when some channel qualifies. Otherwise true is
			// returned with no prompt.
			return !withoutDetector
				|| DialogUtils.ShowConfirmation(Resources.MotionDetectorDetailViewModel_RecordingConfigurationChanging_Question_Header,
					Resources.MotionDetectorDetailViewModel_RecordingConfigurationChanging_Question_Text,
					Resources.MotionDetectorDetailViewModel_RecordingConfigurationChanging_Question_Caption) == DialogResult.Yes;
		}

		/// <summary>
		/// Tells whether a recording configuration records on motion. A non-zero RecordingProfileId
		/// decides alone and the schedule is then not consulted. With no profile, a non-zero
		/// ScheduleId is resolved through its schedule items. With both ids zero the result is
		/// false.
		/// </summary>
		public static bool CheckMotionDetection(RecordingConfig recordingConfig, IReadOnlyEntitySet cache)
		{
			// The schedule items are grouped by ResourceId, which is matched against the config's
			// ScheduleId. The lookup is built on every call, even when only the profile branch
			// runs.
			ILookup<int, RecordingScheduleItem> scheduleItems = cache.GetReadOnlyEntityMap<RecordingScheduleItem>().Values.ToLookup(x => x.ResourceId);
			if (recordingConfig.RecordingProfileId != 0)
			{
				RecordingProfile recordingProfile = cache.GetItemOrDefault<RecordingProfile>(recordingConfig.RecordingProfileId);
				if (recordingProfile != null && recordingProfile.AlertOnMotion)
				{
					return true;
				}
			}
			else if (recordingConfig.ScheduleId != 0)
			{
				// Schedule items with profile id 0, or whose profile is missing from the cache,
				// are skipped. One profile with AlertOnMotion is enough.
				if (scheduleItems[recordingConfig.ScheduleId].Where(x => x.RecordingProfileResourceId != 0)
													   .Select(x => cache.GetItemOrDefault<RecordingProfile>(x.RecordingProfileResourceId))
													   .Where(x => x != null)
													   .Any(profile => profile.AlertOnMotion))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Runs on every request before UpdateObjects sends it. New and Update resources whose
		/// FolderId is 0 are moved in place into the session's default folder, and a trace line is
		/// written for each. Delete operations and non-resource objects are left as they are.
		/// </summary>
		public static void CheckRequest(this UpdateRequest request)
		{
			foreach (UpdateRequestObject ro in request.UpdateRequestObjects)
			{
				if (ro.OperationType == RequestOperationType.New || ro.OperationType == RequestOperationType.Update)
				{
					IResource resource = ro.CSObject as IResource;
					if (resource != null && resource.FolderId == 0)
					{
						Trace.Write($"Unassigned FolderId for {resource.Type} {resource.Title}#{resource.Id}");
						resource.FolderId = Globals.CurrentSession.DefaultFolderId;
					}
				}
			}			
		}

		/// <summary>
		/// ShowDialogView may return null, and that is turned into a non-successful
		/// ViewDialogResult so callers need no null check.
		/// </summary>
		public static ViewDialogResult CreateCopyDevices(ResourceContext context)
		{
			CopyMultipleDeviceView view = new CopyMultipleDeviceView();
			CopyMultipleDeviceViewModel viewModel = new CopyMultipleDeviceViewModel {Context = context};
			view.ViewModel = viewModel;
			return DialogUtils.ShowDialogView(view) ?? new ViewDialogResult(false);
		}

		/// <summary>
		/// Builds the editor view by reflection from ViewType. Its view model must implement
		/// ICsObjectEditorProvider, or the cast throws. A null context is replaced by a new one.
		/// AfterCreate is subscribed on that context and stays attached after the dialog closes.
		/// ContextAction runs before the context reaches the editor, so what it sets is visible
		/// when CreateObject runs.
		/// </summary>
		public static CsObjectViewDialogResult CreateCSObject(CsObjectCreationParameters csObjectCreationParameters, ResourceContext context)
		{
			if (csObjectCreationParameters == null)
			{
				throw new ArgumentNullException(nameof(csObjectCreationParameters));
			}
			IView view = (IView) Activator.CreateInstance(csObjectCreationParameters.ViewType);
			ICsObjectEditor editor = ((ICsObjectEditorProvider) view.ViewModel).CsObjectEditor;
			if (context == null)
			{
				context = new ResourceContext();
			}
			context.AfterCreate += csObjectCreationParameters.AfterCreate;
			csObjectCreationParameters.ContextAction?.Invoke(context);
			editor.Context = context;
			editor.CreateObject();
			return (CsObjectViewDialogResult) DialogUtils.ShowDialogView((Control) view);
		}

		/// <summary>
		/// Returns a delete request ready to send, or null when FillDeleteRequest stops or the user
		/// does not answer Yes. The delegate receives dependenciesExist so the caller can choose a
		/// different dialog id for each case.
		/// </summary>
		public static async Task<UpdateRequest> CreateDeleteRequestWithDependenciesAsync(IList<ICSObject> objects, DatabaseType databaseType, bool checkDependencies, Func<bool, string> getDialogIdDelegate, CancellationToken cancellationToken = default)
		{		  
			UpdateRequest request = new UpdateRequest();		   
			// Resources are loaded on a pool thread first, so the cache that FillDeleteRequest
			// reads for the dependency grid is current. The token cancels both the scheduling and
			// the load.
			await Task.Run(() => Globals.CurrentSession.DataReader.LoadResourcesAsync(cancellationToken), cancellationToken);
			if (!FillDeleteRequest(objects, request, databaseType, checkDependencies, out bool dependenciesExist))
			{
				return null;
			}
			if (ShowDeletionConfirmation(request, dependenciesExist, getDialogIdDelegate(dependenciesExist)) != DialogResult.Yes)
			{
				return null;
			}
			// Detach updates are appended only after confirmation, and the confirmation counts
			// Delete operations only.
			FixUpdateRequest(request);
			return request;
		}

		/// <summary>
		/// A null dialog result becomes a non-successful ViewDialogResult.
		/// </summary>
		public static ViewDialogResult CreateMultipleIpDevices()
		{
			MultipleDeviceView view = new MultipleDeviceView();
			return DialogUtils.ShowDialogView(view) ?? new ViewDialogResult(false);
		}

		/// <summary>
		/// For each source channel, creates one new device of the given model and one new channel
		/// under it that refers back through ReplicationChannelId, and sends all of them in one
		/// request. Ids come from the session's IdGenerator. Titles are made unique against the
		/// existing devices and channels and against the objects created earlier in the same call,
		/// so two sources with the same title still get distinct names.
		/// </summary>
		public static bool CreateReplications([NotNull]DeviceModel model, [NotNull]IList<DeviceChannel> channels, int serverId, int recordingGroupId, int storageId, int folderId, Dictionary<string, object> configuration)
		{
			if (model == null)
			{
				throw new ArgumentNullException(nameof(model));
			}
			if (channels == null)
			{
				throw new ArgumentNullException(nameof(channels));
			}
			// A deep copy of the cached devices and channels stands for the existing titles. Both
			// sets get their indices built before any uniqueness query runs.
			EntitySet cache = Globals.CurrentSession.DataReader.DeepCopyCache(new[] {CSObjectTypes.Device, CSObjectTypes.DeviceChannel});			
			foreach (IEntityMap map in cache.Values)
			{
				map.CreateIndices();
			}
			// This set starts empty and collects the objects created below, so titles picked in
			// earlier iterations count as taken.
			EntitySet masterCache = ServerDataExtensions.CreateEntitySet(new[] { CSObjectTypes.Device, CSObjectTypes.DeviceChannel });
			foreach (IEntityMap map in masterCache.Values)
			{
				map.CreateIndices();
			}
			ResourceUniqueStringsManager resourceUniqueStringsManager = new ResourceUniqueStringsManager { ResourceTitleUniquenssStrategy = new ResourceNamingStrategy() };

			UpdateRequest request = new UpdateRequest();			
			foreach (DeviceChannel replicationChannel in channels)
			{
				// The device title comes from the format resource applied to the source channel's
				// title, and is then made unique across both sets.
				string deviceTitle = resourceUniqueStringsManager.GetUniqueValue<Device, string>(new[] { masterCache, cache}, nameof(Device.Title), string.Format(Resources.Utils_CreateReplications_DeviceTitle_Format, replicationChannel.Title), resourceUniqueStringsManager.ResourceTitleUniquenssStrategy);
				Device device = new Device
				                {
				                    Id = Globals.CurrentSession.IdGenerator.GetNextId(),
				                    ModelId = model.Id,
				                    ConfigFlags = model.Capabilities,
				                    Title = deviceTitle,
				                    ParentId = serverId,
				                    FolderId = folderId
				                };
				// Adding the device at once makes its title taken before the channel title is
				// chosen and before the next iteration.
				masterCache[typeof(Device)].AddObject(device.Id, device);
				request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.New, device));				
				// The channel title is seeded from the device title but is checked separately
				// among channels, so it may differ from the device title.
				string channelTitle = resourceUniqueStringsManager.GetUniqueValue<DeviceChannel, string>(new[] { masterCache, cache}, nameof(DeviceChannel.Title), deviceTitle, resourceUniqueStringsManager.ResourceTitleUniquenssStrategy);
				// A null or empty configuration leaves ConfigurationData null. Otherwise the same
				// dictionary is serialized again for each channel.
				string settings = configuration != null && configuration.Any()
				                  ? ConfigSerializer.Default.Serialize(configuration)
				                  : null;				
				DeviceChannel channel = new DeviceChannel
				                        {
				                            Id = Globals.CurrentSession.IdGenerator.GetNextId(),
											ParentId = device.Id,
				                            ReplicationChannelId = replicationChannel.Id,
				                            Title = channelTitle,
				                            FolderId = folderId,
				                            RecordingGroupId = recordingGroupId,
				                            MainStorageId = storageId,
											ConfigurationData = settings
				                        };
				masterCache[typeof(DeviceChannel)].AddObject(channel.Id, channel);
				request.UpdateRequestObjects.Add(channel.ToUpdateRequestObject());
			}			
			UpdateResult res = UpdateObjects(request);
			return res != null && res.ErrorCode == (int)ServerError.OK;
		}

		/// <summary>
		/// Goes to the private Type-based CreateCSObject, which returns null when the type has no
		/// default view.
		/// </summary>
		public static CsObjectViewDialogResult CreateResource<T>(ResourceContext context = null)
			where T : ICSObject
		{
			return CreateCSObject(typeof (T), context);
		}

		/// <summary>
		/// The query is set before Load so the filter view model loads from it.
		/// </summary>
		public static ViewDialogResult EditAuditQuery(AuditQuery query)
		{
			FilterMultiPageDialogView view = new FilterMultiPageDialogView();
			FilterViewModel viewModel = view.ViewModel.FilterViewModel;
			viewModel.AuditQuery = query;			
			viewModel.Load();
			return DialogUtils.ShowDialogView(view);
		}

		/// <summary>
		/// The edit view type is chosen per object. When none exists, an empty result is returned
		/// and no dialog appears. The view is disposed when the dialog closes. If no editor is
		/// exposed, the dialog opens without loading the object. A null dialog result becomes an
		/// empty one.
		/// </summary>
		public static CsObjectViewDialogResult EditCSObject(ICSObject csObject, ResourceContext context = null, DialogOptions dialogOptions = null)
		{
			Stopwatch sw = Stopwatch.StartNew();
			Type viewType = ServerModelHelpers.GetCsObjectInfo(csObject.GetType()).GetEditViewType(csObject);			
			if (viewType != null)
			{			    
				using (IView view = (IView)Activator.CreateInstance(viewType))
				{					
					ICsObjectEditor editor = ((ICsObjectEditorProvider)view.ViewModel)?.CsObjectEditor;
					if (editor != null)
					{
						editor.Context = context;
						editor.LoadObject(csObject);
					}
					return (CsObjectViewDialogResult) (DialogUtils.ShowDialogView((Control) view, dialogOptions) ?? new CsObjectViewDialogResult());					
				}
			}
			return new CsObjectViewDialogResult();
		}

        /// <summary>
        /// Behaves like EditCSObject except that it returns null when the object has no edit view,
        /// so callers can tell "no editor" apart from a closed dialog.
        /// </summary>
        public static CsObjectViewDialogResult EditCSObject2(ICSObject csObject, ResourceContext context = null, DialogOptions dialogOptions = null)
        {
            Stopwatch sw = Stopwatch.StartNew();
            Type viewType = ServerModelHelpers.GetCsObjectInfo(csObject.GetType()).GetEditViewType(csObject);
            if (viewType != null)
            {
                using (IView view = (IView)Activator.CreateInstance(viewType))
                {
                    ICsObjectEditor editor = ((ICsObjectEditorProvider)view.ViewModel)?.CsObjectEditor;
                    if (editor != null)
                    {
                        editor.Context = context;
                        editor.LoadObject(csObject);
                    }
                    return (CsObjectViewDialogResult)(DialogUtils.ShowDialogView((Control)view, dialogOptions) ?? new CsObjectViewDialogResult());
                }
            }
            return null;
        }

        /// <summary>
        /// The connection reference is held through the whole dialog and released when the using
        /// block ends. The connection is opened if needed, and ServerStorage is refreshed before
        /// the view model is built so it sees current storages. Load runs before the dialog is
        /// shown.
        /// </summary>
        public static bool EditStorageProperties(Server server, IList<StorageDirectoryData> dirs)
		{
			CscConnection connection = Globals.GetConnection(server.Id);
			using (connection.UseRef())
			{
				connection.EnsureConnection();
				Globals.CurrentSession.DataReader.Refresh(new[] {CSObjectTypes.ServerStorage});
				StorageDialogViewModel serverPropertiesDialogViewModel = new StorageDialogViewModel
				                                                           {
				                                                               MultiPageViewModel = new DetailViews.Storage.StorageViewModel(connection, new ResourceContext {Server = server}, server, dirs)
				                                                           };
				serverPropertiesDialogViewModel.MultiPageViewModel.Load();
				return (bool)DialogUtils.ShowDialogView(new StorageDialogView {ViewModel = serverPropertiesDialogViewModel});
			}
		}

		/// <summary>
		/// Fills the request with delete operations and returns false only when it stopped: the
		/// request failed, blockers were found, or the user declined. With checkDependencies and at
		/// least one resource in the list, only the items the server's dependency result marks
		/// Deletable are queued, children before parents. Input objects are deleted only through
		/// their entries in that result. Otherwise every input object is queued once.
		/// </summary>
		public static bool FillDeleteRequest(IList<ICSObject> list, UpdateRequest request, DatabaseType databaseType, bool checkDependencies, out bool dependenciesExist)
		{
			List<ICSObject> toDelete = new List<ICSObject>();
			HashSet<CsId> csDeleteResourceIds = new HashSet<CsId>();
			dependenciesExist = false;
			if (checkDependencies && list.OfType<IResource>().Any())
			{
				ObjectRequestEx r = new ObjectRequestEx
				                    {
				                        RequestType = ObjectRequestEx.Type.Dependencies,
				                        DatabaseType = databaseType
				                    };
				r.Resources.AddRange(list.OfType<IResource>());
				ObjectResult result;
				try
				{
                    result = Globals.CurrentSession.DataManager.GetObjects(r);					
				}
				catch (CscException ex)
				{
					// Any other HResult lets the exception propagate. This one shows a
					// request-failed error and stops.
					if (ex.HResult != -2146233088)
					{
						throw;
					}
					DialogUtils.ShowError(Resources.Resources_ResourceTableViewModel_DeleteSelected_RequestFailedHeading, Resources.Resources_ResourceTableViewModel_DeleteSelected_RequestFailed, Resources.DeleteRequest);
					return false;
				}
				// The set starts with the selected ids. HashSet.Add returns true only for an id
				// not yet present, so only a dependency outside the selection sets
				// dependenciesExist. Example: selecting {5, 7} with dependencies 5, 7, 9 sets it
				// because of 9. Only Id is compared, not object type.
				HashSet<int> requestIds = new HashSet<int>();
				foreach (ICSObject ogj in list)
				{
					requestIds.Add(ogj.Id);
				}
				IReadOnlyEntitySet cache = Globals.CurrentSession.DataReader.Cache;
				List<DependencyTreeGridItem> gridData = new List<DependencyTreeGridItem>();
                foreach (ObjectResult.Dependency d in result.Dependencies)
				{
					gridData.Add(new DependencyTreeGridItem(d, cache));
					if (requestIds.Add(d.ObjectId.Id))
					{
						dependenciesExist = true;
					}
				}                
				// Build links the flat items into a tree and UpdateStatus assigns each item's
				// status, which the grouping by status then reads.
				DependencyTreeHelper builder = new DependencyTreeHelper();
				List<DependencyTreeGridItem> tree = builder.Build(gridData);
				builder.UpdateStatus(tree);
				ILookup<DependencyItemStatus, DependencyTreeGridItem> items = gridData.ToLookup(x => x.Status);
				bool hasDeletable = items[DependencyItemStatus.Deletable].Any();
				bool hasUndeletable = items[DependencyItemStatus.Blocker].Any() || items[DependencyItemStatus.Blocked].Any();
				bool hasAffected = items[DependencyItemStatus.Affected].Any();
				// The grid is shown when extra objects are involved, when some are only affected,
				// or when anything blocks deletion. A plain deletion skips straight to queuing.
				if (dependenciesExist || hasAffected || hasUndeletable)
				{
					DependencyItemsTable viewModel = new DependencyItemsTable();
					viewModel.Items.Reset(gridData);
					// One bordered panel hosts the dependency grid and is embedded in whichever
					// message box follows.
					CscBorder bordered = new CscBorder
					                     {
					                         Margin = new Padding(0, 20, 0, 0),
					                         Borders = Borders.All,
					                         Dock = DockStyle.Fill
					                     };
					DependencyTreeListView dependencyGridView = new DependencyTreeListView
					                                            {
					                                                Dock = DockStyle.Fill,
					                                                ViewModel = viewModel,
					                                                Parent = bordered.Panel
					                                            };
					// Blockers end the operation with a warning and no choice is offered.
					if (hasUndeletable)
					{
						DialogUtils.ShowMessageBox3(
							Resources.Dialog_Caption_Warning,
							Resources.RelatedObjects_DeleteRequest_Blocked_Header, 
							Resources.RelatedObjects_DeleteRequest_Blocked_Text, 
							bordered, 
							MessageBoxButtons.OK, 
							MessageBoxIcon.Warning);
						return false;
					}
					if (DialogUtils.ShowMessageBox3(
						Resources.DeleteRequest,
						Resources.RelatedObjects_DeleteRequest_Header, 
						Resources.RelatedObjects_DeleteRequest_Text, 
						bordered, 
						MessageBoxButtons.YesNo, 
						MessageBoxIcon.Question) != DialogResult.Yes)
					{
						return false;
					}
				}
				// Only Deletable rows that carry an object are queued. They are ordered by
				// SortForDeletion so an item comes after its children. The CsId set drops objects
				// that appear more than once in the result.
				foreach (DependencyTreeGridItem item in SortForDeletion(gridData.Where(x => x.Object != null && x.Status == DependencyItemStatus.Deletable).ToList(), x => x.Id, x => x.ParentId))
				{
					if (csDeleteResourceIds.Add(item.Object.GetCsId()))
					{
						toDelete.Add(item.Object);
					}
				}
			}
			else
			{
				foreach (ICSObject csObject in list)
				{
					if (csDeleteResourceIds.Add(csObject.GetCsId()))
					{
						toDelete.Add(csObject);
					}
				}
			}
			// Delete objects are appended in queue order after any operations the request already
			// holds.
			foreach (ICSObject csObject in toDelete)
			{
				request.UpdateRequestObjects.Add(csObject.ToDeleteRequestObject());
			}
			return true;
		}

	    /// <summary>
	    /// Returns null when no main-window state was saved. Otherwise returns the screen that
	    /// holds the saved bounds.
	    /// </summary>
	    public static Screen GetMainFormScreen()
	    {
            WindowRestoreState state = Settings.Default.MainFormRestoreWindowState;
	        if (!state.IsSet)
	        {
	            return null;
	        }
	        return ViewDialog.GetScreen(state.Bounds);
	    }

		/// <summary>
		/// The view model is loaded for the server before the dialog opens. The dialog starts
		/// maximized and centred on its parent, and the wrapper is disposed afterwards.
		/// </summary>
		public static bool OpenRuleConfigurator(int serverId)
		{
			EventsActionRulesConfiguratorView view = new EventsActionRulesConfiguratorView();
			using (ViewWrapper wrapper = new ViewWrapper
				{
					View = view,
					ViewHeaderControlMode = Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.MaximizeButtonClose,
					Caption = Resources.Utils_OpenRuleConfigurator_Caption,
				})
			{
				view.ViewModel.Load(serverId);
				return (bool) DialogUtils.ShowDialogView(wrapper, 
					new DialogOptions(false, FormStartPosition.CenterParent, FormWindowState.Maximized));
			}
		}

		/// <summary>
		/// The scan starts before any dialog exists. If the view model is no longer searching right
		/// after the start command, no dialog is shown and its Result is returned as it is.
		/// Otherwise a null dialog result becomes an empty DeviceAutoDiscoveryResult.
		/// </summary>
		public static DeviceAutoDiscoveryResult PerformDeviceAutodiscovery()
		{
			DeviceAutoDiscoveryView dlg = new DeviceAutoDiscoveryView();
			DeviceAutoDiscoveryViewModel viewModel = dlg.ViewModel;
			viewModel.StartScanCommand.Execute(null);
			if (viewModel.IsSearching)
			{
				return (DeviceAutoDiscoveryResult) DialogUtils.ShowDialogView(dlg) ?? new DeviceAutoDiscoveryResult();
			}
			return (DeviceAutoDiscoveryResult) viewModel.Result;
		}

		/// <summary>
		/// Folders are refreshed before the dialog opens. A null result becomes an empty one.
		/// </summary>
		public static ServerAutoDiscoveryResult PerformServerSearch()
		{
			Globals.CurrentSession.DataReader.Refresh(new [] { CSObjectTypes.Folder });
			ServerAutoDiscoveryView dlg = new ServerAutoDiscoveryView();
			return (ServerAutoDiscoveryResult) DialogUtils.ShowDialogView(dlg) ?? new ServerAutoDiscoveryResult();
		}

		/// <summary>
		/// Asks the server for the group's Relation objects and deletes every relation whose
		/// ChildId is one of the members' ids. Success means error code 0. With no members the
		/// request is sent empty.
		/// </summary>
		public static bool RemoveFromGroup(IResource group, IList<IResource> members)
		{
			ObjectRequestEx request = new ObjectRequestEx {Resources = { group }, ObjectTypes = { CSObjectTypes.Relation } };
			ObjectResult result = Globals.CurrentSession.DataManager.GetObjects(request);
			HashSet<int> requestIds = new HashSet<int>(members.Count);
			foreach (IResource obj in members)
			{
				requestIds.Add(obj.Id);
			}
			UpdateRequest updateRequest = new UpdateRequest();
			foreach (Relation relation in result.GetCsObjects<Relation>())
			{
				if (requestIds.Contains(relation.ChildId))
				{
					UpdateRequestObject requestObject = new UpdateRequestObject(RequestOperationType.Delete, relation);
					updateRequest.UpdateRequestObjects.Add(requestObject);
				}
			}
			UpdateResult response = UpdateObjects(updateRequest);
			return response != null && response.ErrorCode == 0;
		}

		/// <summary>
		/// Lists cached AccessControl resources and allows creating one. There is no "None" row and
		/// no refresh.
		/// </summary>
		public static bool SelectAccessControlConfig(ref IResource resource)
		{
			return SelectAddableResource(ref resource, 
				Resources.Utils_SelectAccessControlConfig_Select, 
				Resources.Utils_SelectAccessControl_Available_items, x => x.Type == ResourceType.AccessControl,
				null,
				new List<ResourceType>{ResourceType.AccessControl},
				true,
				null,
				null);
		}

		/// <summary>
		/// Uses the data-set overload: rows come from dataSet.Actions of the given type, and a
		/// newly created action is looked up in the same data set. The context presets ActionType
		/// on the new object and fixes it, and the first row is a "None" action with id 0.
		/// </summary>
		public static bool SelectAction(ActionTypes actionType, CsObjectDataSet dataSet, ref IResource resource)
		{
			return SelectAddableResource(ref resource, 
				Resources.Utils_SelectAction_Caption,
				Resources.Utils_SelectAction_TableCaption,
				d => d.Actions.Where(x => x.CsObject.ActionType == actionType).Select(x => x.CsObject),
				new DefaultResource(CSObjectTypes.Action, ResourceType.Action, Resources.None, 0),
				new List<ResourceType> {ResourceType.Action},
				true,
				new ResourceContext {DataSet = dataSet, CopyFrom = new global::CentralServer.Action{ActionType = actionType}, IsActionTypeFixed = true});			
		}

		/// <summary>
		/// Returns false without a dialog when the session has no resource types for the action
		/// type. A "None" row is offered unless the target is Required.
		/// </summary>
		public static bool SelectActionTarget(ref IResource resource, ActionTypes actionType, UseOption targetUse)
		{
			if (Globals.CurrentSession.ActionTypeMap.TryGetValue(actionType, out IList<ResourceType> resourceTypes))
			{
				return SelectAddableResource(
					ref resource,
					Resources.Utils_SelectFailoverServer_Caption,
					Resources.Utils_TableCaption_AvailableResources,
					() => Globals.CurrentSession.DataReader.GetData<Resource>().Values.Where(x => resourceTypes.Contains(x.Type)),
					targetUse == UseOption.Required ? null : ServerModelHelpers.NoneResource,
					resourceTypes.ToList(),
					true,
					null);
			}
			return false;
		}

		/// <summary>
		/// Adds a guard for a missing session or map. Rows are read from context.DataSet through
		/// the private overload, so the context must carry a DataSet.
		/// </summary>
		public static bool SelectActionTarget2(ref IResource resource, ActionTypes actionType, UseOption targetUse, ResourceContext context)
		{
			if (Globals.CurrentSession == null || Globals.CurrentSession.ActionTypeMap == null)
			{
				return false;
			}
			if (!Globals.CurrentSession.ActionTypeMap.TryGetValue(actionType, out IList<ResourceType> resourceTypes))
			{
				return false;
			}
			return SelectAddableResource(
				ref resource,
				Resources.Utils_SelectFailoverServer_Caption,
				Resources.Utils_TableCaption_AvailableResources,
				d => d.Resources.Where(x => resourceTypes.Contains(x.CsObject.Type)).Select(x => x.CsObject),
				targetUse == UseOption.Required ? null : ServerModelHelpers.NoneResource,
				resourceTypes.ToList(),
				true,
				context);			
		}

		/// <summary>
		/// With no getTypes, the rows are cached resources filtered by the predicate. With
		/// getTypes, Folder and those types are refreshed inside the row delegate, so the refresh
		/// happens when the selector evaluates it, not at this call.
		/// </summary>
		public static bool SelectAddableResource(ref IResource resource, string caption, string tableCaption,
			Func<IResource, bool> resourcePredicate, IResource defaultResource = null, List<ResourceType> newResourceTypes = null, bool isNewAvailable = false, IList<CSObjectTypes> getTypes = null, ResourceContext context = null)
		{
			if (getTypes == null)
			{
				return SelectAddableResource(ref resource, caption, tableCaption,
					() => Globals.CurrentSession.DataReader.GetData<Resource>().Values.Where(resourcePredicate), defaultResource,
					newResourceTypes, isNewAvailable, context);
			}
			else
			{
				return SelectAddableResource(ref resource, caption, tableCaption,
					() =>
					{
						Globals.CurrentSession.DataReader.Refresh(new[] {CSObjectTypes.Folder}.Concat(getTypes).ToArray());
						return Globals.CurrentSession.DataReader.GetCache<Resource>().Values.Where(resourcePredicate);
					}, defaultResource,
					newResourceTypes, isNewAvailable, context);
			}
		}

		/// <summary>
		/// Same split as the IResource overload above, for callers that hold only an id.
		/// </summary>
		public static bool SelectAddableResource(ref int resourceId, string caption, string tableCaption,
			Func<IResource, bool> resourcePredicate, IResource defaultResource = null, List<ResourceType> newResourceTypes = null, bool isNewAvailable = false, IList<CSObjectTypes> getTypes = null, ResourceContext context = null)
		{
			if (getTypes == null)
			{
				return SelectAddableResource(ref resourceId, caption, tableCaption,
					() => Globals.CurrentSession.DataReader.GetData<Resource>().Values.Where(resourcePredicate), defaultResource, newResourceTypes, isNewAvailable, context);
			}
			else
			{
				return SelectAddableResource(ref resourceId, caption, tableCaption,
					() =>
					{
						Globals.CurrentSession.DataReader.Refresh(new[] {CSObjectTypes.Folder}.Concat(getTypes).ToArray());
						return Globals.CurrentSession.DataReader.GetCache<Resource>().Values.Where(resourcePredicate);
					},
					defaultResource, newResourceTypes, isNewAvailable, context);
			}
		}

		/// <summary>
		/// Core of the single-resource pickers. The optional default row is placed first. A
		/// non-null resource preselects the row with the same Id, which evaluates the row source.
		/// Create actions are added only for types whose info allows new objects. If the user asks
		/// for a new object and it is created, the type and Folder are refreshed and the new cached
		/// resource is returned. A cancelled creation returns false and leaves resource untouched.
		/// </summary>
		public static bool SelectAddableResource(ref IResource resource, string caption, string tableCaption,
			Func<IEnumerable<IResource>> getResourcesDelegate, IResource defaultResource = null, List<ResourceType> newResourceTypes = null, bool isNewAvailable = false,
			ResourceContext context = null)
		{
			SelectSingleResourceSelectorViewModel viewModel = new SelectSingleResourceSelectorViewModel(() => defaultResource != null ? defaultResource.AsEnumerable().Concat(getResourcesDelegate()) : getResourcesDelegate()) {Caption = caption};
			if (resource != null)
			{
				int oldId = resource.Id;
				viewModel.Current = viewModel.Items.FirstOrDefault(x => x.Id == oldId);
			}
			if (isNewAvailable && newResourceTypes != null)
			{
				foreach (ResourceType type in newResourceTypes.Where(x => ServerModelHelpers.GetCsObjectInfo(x).IsNewAllowed))
				{
					viewModel.AddCreateAction(type.ToCSObjectTypes());
				}
			}
			CsObjectViewDialogResult result = (CsObjectViewDialogResult) DialogUtils.ShowDialogView(new ViewWrapper {View = new ResourceView {ViewModel = viewModel, TableCaption = tableCaption}, ViewHeaderControlMode = Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.ButtonClose});
			if (result.IsNewRequested)
			{
				CsObjectCreationParameters parameters = result.CsObjectCreationParameters;
				CsObjectViewDialogResult dialogResult = CreateCSObject(parameters, context);
				if (dialogResult)
				{
					Globals.CurrentSession.DataReader.Refresh(new[] {parameters.CsObjectType, CSObjectTypes.Folder});
					resource = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(dialogResult.Id);
					return true;
				}
				return false;
			}
			// resource is overwritten with the current row whatever the outcome. Only the returned
			// Result tells confirm from cancel.
			resource = viewModel.Current;
			return (bool) viewModel.Result;
		}

		/// <summary>
		/// The id version treats 0 as no preselection. On return, a missing current row yields 0.
		/// </summary>
		public static bool SelectAddableResource(ref int resourceId, string caption, string tableCaption,
			Func<IEnumerable<IResource>> getResourcesDelegate, IResource defaultResource = null, List<ResourceType> newResourceTypes = null, bool isNewAvailable = false,
			ResourceContext context = null)
		{
			SelectSingleResourceSelectorViewModel viewModel = new SelectSingleResourceSelectorViewModel(() => defaultResource != null ? defaultResource.AsEnumerable().Concat(getResourcesDelegate()) : getResourcesDelegate()) {Caption = caption};
			if (resourceId != 0)
			{
				int oldId = resourceId;
				viewModel.Current = viewModel.Items.FirstOrDefault(x => x.Id == oldId);
			}
			if (isNewAvailable && newResourceTypes != null)
			{
				foreach (ResourceType type in newResourceTypes.Where(x => ServerModelHelpers.GetCsObjectInfo(x).IsNewAllowed))
				{
					viewModel.AddCreateAction(type.ToCSObjectTypes());
				}
			}
			CsObjectViewDialogResult result = (CsObjectViewDialogResult) DialogUtils.ShowDialogView(new ViewWrapper {View = new ResourceView {ViewModel = viewModel, TableCaption = tableCaption}, ViewHeaderControlMode = Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.ButtonClose});
			if (result.IsNewRequested)
			{
				CsObjectCreationParameters parameters = result.CsObjectCreationParameters;
				CsObjectViewDialogResult dialogResult = CreateCSObject(parameters, context);
				if (dialogResult)
				{
					Globals.CurrentSession.DataReader.Refresh(new[] {parameters.CsObjectType, CSObjectTypes.Folder});
					resourceId = dialogResult.Id;
					return true;
				}
				return false;
			}
			resourceId = viewModel.Current?.Id ?? 0;
			return (bool) viewModel.Result;
		}

		/// <summary>
		/// Rows and newly created objects come from context.DataSet, so context must be non-null
		/// and no cache refresh is needed. The created object must be present in the data set, or
		/// First throws.
		/// </summary>
		private static bool SelectAddableResource(ref IResource resource, string caption, string tableCaption,
			Func<CsObjectDataSet, IEnumerable<IResource>> getResourcesDelegate, IResource defaultResource, List<ResourceType> newResourceTypes, bool isNewAvailable,
			ResourceContext context)
		{
			SelectSingleResourceSelectorViewModel viewModel = new SelectSingleResourceSelectorViewModel(() => defaultResource != null ? defaultResource.AsEnumerable().Concat(getResourcesDelegate(context.DataSet)) : getResourcesDelegate(context.DataSet)) { Caption = caption };
			if (resource != null)
			{
				IResource current = resource;
				viewModel.Current = viewModel.Items.FirstOrDefault(x => x.Id == current.Id);
			}
			if (isNewAvailable && newResourceTypes != null)
			{
				foreach (ResourceType type in newResourceTypes.Where(x => ServerModelHelpers.GetCsObjectInfo(x).IsNewAllowed))
				{
					viewModel.AddCreateAction(type.ToCSObjectTypes());
				}
			}
			CsObjectViewDialogResult result = (CsObjectViewDialogResult)DialogUtils.ShowDialogView(new ViewWrapper { View = new ResourceView { ViewModel = viewModel, TableCaption = tableCaption }, ViewHeaderControlMode = Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.ButtonClose });
			if (result.IsNewRequested)
			{
				CsObjectCreationParameters parameters = result.CsObjectCreationParameters;
				CsObjectViewDialogResult dialogResult = CreateCSObject(parameters, context);
				if (dialogResult)
				{
					resource = context.DataSet.GetCollection<ICsObjectRow<IResource>>().First(x => x.CsObject.Id == dialogResult.Id).CsObject;
					return true;
				}
				return false;
			}
			resource = viewModel.Current;
			return (bool)viewModel.Result;
		}

		/// <summary>
		/// Picks an auth notification in an editable list. After a creation, the cache is refreshed
		/// and the id is looked up, giving 0 if it is missing. Otherwise the chosen or original id
		/// is checked against the refreshed cache and becomes 0 if the object is gone. The result
		/// is true whenever the final id differs from the starting id. Example: start at 14, delete
		/// 14 in the list and cancel; 14 is no longer cached, so the id becomes 0 and true is
		/// returned.
		/// </summary>
		public static bool SelectAuthNotification(ref int authNotificationId, ResourceContext context, bool isEditable)
		{
			EditableResourceSelectorViewModel viewModel = new EditableResourceSelectorViewModel(isEditable, GetResourcesDelegate, CSObjectTypes.AuthNotification)
			                                              {
			                                                  Caption = Csc.Data.Properties.Resources.Plurals_AuthNotifications
			                                              };
			int oldId = authNotificationId;
			viewModel.Current = viewModel.Items.FirstOrDefault(x => x.Id == oldId);
			CsObjectViewDialogResult result = (CsObjectViewDialogResult) DialogUtils.ShowDialogView(new ViewWrapper
			                                                                 {
			                                                                     View = new ResourceView
			                                                                            {
			                                                                                ViewModel = viewModel,
			                                                                                TableCaption = Resources.Utils_SelectAuthNotification_TableCaption
			                                                                            },
			                                                                     ViewHeaderControlMode = Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.ButtonClose
			                                                                 });
			if (result.IsNewRequested)
			{
				CsObjectViewDialogResult dialogResult = CreateCSObject(result.CsObjectCreationParameters, context);
				if (!dialogResult)
				{
					return false;
				}
				Globals.CurrentSession.DataReader.Refresh(new[] { CSObjectTypes.AuthNotification });
				authNotificationId = Globals.CurrentSession.DataReader.GetCachedItem<AuthNotification>(dialogResult.Id)?.Id ?? 0;
				return true;				
			}
			if (viewModel.Result.IsSuccess && viewModel.Current != null)
			{
				authNotificationId = viewModel.Current.Id;
			}
			Globals.CurrentSession.DataReader.Refresh(new[] { CSObjectTypes.AuthNotification });
			authNotificationId = Globals.CurrentSession.DataReader.GetCachedItem<AuthNotification>(authNotificationId)?.Id ?? 0;
			return oldId != authNotificationId;

			// The rows are read from the data reader each time the view model asks, so edits made
			// in the list appear after it reloads.
			IEnumerable<AuthNotification> GetResourcesDelegate()
			{
				return Globals.CurrentSession.DataReader.GetData<AuthNotification>().Select(x => x.Value);
			}
		}

		/// <summary>
		/// Same flow as SelectAuthNotification for OAuth2 providers: refresh, check the id again
		/// against the cache, and return true when it changed.
		/// </summary>
		public static bool SelectAuthProvider(ref int authProviderId, ResourceContext context, bool isEditable)
		{
			EditableResourceSelectorViewModel viewModel = new EditableResourceSelectorViewModel(isEditable, GetResourcesDelegate, CSObjectTypes.OAuth2AuthProvider)
			                                              {
			                                                  Caption = Csc.Data.Properties.Resources.Plurals_AuthProviders
			                                              };
			int oldId = authProviderId;
			viewModel.Current = viewModel.Items.FirstOrDefault(x => x.Id == oldId);
			CsObjectViewDialogResult result = (CsObjectViewDialogResult) DialogUtils.ShowDialogView(new ViewWrapper
			                                                                 {
			                                                                     View = new ResourceView
			                                                                            {
			                                                                                ViewModel = viewModel,
			                                                                                TableCaption = Csc.Data.Properties.Resources.Plurals_AuthProviders
			                                                                            },
			                                                                     ViewHeaderControlMode = Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.ButtonClose
			                                                                 });
			if (result.IsNewRequested)
			{
				CsObjectViewDialogResult dialogResult = CreateCSObject(result.CsObjectCreationParameters, context);
				if (!dialogResult)
				{
					return false;
				}
				Globals.CurrentSession.DataReader.Refresh(new[] { CSObjectTypes.OAuth2AuthProvider });
				authProviderId = Globals.CurrentSession.DataReader.GetCachedItem<OAuth2AuthProvider>(dialogResult.Id)?.Id ?? 0;
				return true;
			}
			if (viewModel.Result.IsSuccess && viewModel.Current != null)
			{
				authProviderId = viewModel.Current.Id;
			}
			Globals.CurrentSession.DataReader.Refresh(new[] { CSObjectTypes.OAuth2AuthProvider });
			authProviderId = Globals.CurrentSession.DataReader.GetCachedItem<OAuth2AuthProvider>(authProviderId)?.Id ?? 0;
			return oldId != authProviderId;

			IEnumerable<OAuth2AuthProvider> GetResourcesDelegate()
			{
				return Globals.CurrentSession.DataReader.GetData<OAuth2AuthProvider>().Select(x => x.Value);
			}
		}

		/// <summary>
		/// Lists cached BolidOrion resources and allows creating them. There is no "None" row.
		/// </summary>
		public static bool SelectBolidOrion(ref IResource resource)
		{
			return SelectAddableResource(ref resource, 
				Resources.Utils_SelectBolidOrion_Select,
				Resources.Utils_SelectBolidOrion_Available_items, x => x.Type == ResourceType.BolidOrion,
				null,
				new List<ResourceType>{ResourceType.BolidOrion},
				true,
				null,
				null);
		}

		/// <summary>
		/// iconId is overwritten with the view model's current value even when the dialog is
		/// cancelled. The dialog result converts to the returned bool.
		/// </summary>
		public static bool SelectBuiltInIcon(ref string iconId)
		{
			IconSelectorViewModel viewModel = new IconSelectorViewModel
				                                       {
					                                       Current = iconId
				                                       };
			ViewDialogResult result = DialogUtils.ShowDialogView(new IconSelectorView {ViewModel = viewModel});
			iconId = viewModel.Current;
			return result;
		}

		/// <summary>
		/// Preselects the item whose device model has the incoming model's id. On OK the current
		/// item's model is returned. The current item is read without a null check, so the view
		/// must have one on OK.
		/// </summary>
		public static bool SelectCategorizedModel(IList<CategorizedDeviceModel> items, ref DeviceModelWrapper selectedModel)
		{
			CategorizedModelSelectorViewModel viewModel = new CategorizedModelSelectorViewModel(items);
			ViewWrapper wrapper = new ViewWrapper();
			wrapper.View = new CategorizedModelSelectorView {ViewModel = viewModel, TableCaption = Resources.Utils_CategorizedModel_TableCaption};
			wrapper.ViewHeaderControlMode = Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.ButtonClose;
			if (selectedModel != null)
			{
				DeviceModelWrapper model = selectedModel;
                CategorizedDeviceModel current = items.FirstOrDefault(x => x.DeviceModel.Id == model.Id);
				if (current != null)
				{
					viewModel.Current = current;
				}
			}
			if (DialogUtils.ShowDialogView(wrapper))
			{
				selectedModel = viewModel.Current.DeviceModel;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Lists every cached channel. There is no "None" row and no create action.
		/// </summary>
		public static bool SelectChannel(ref IResource resource)
		{
			return SelectAddableResource(
				ref resource,
				Resources.Utils_SelectChannel_Caption,
				Resources.Utils_SelectChannel_TableCaption,
				() => Globals.CurrentSession.DataReader.GetCache<DeviceChannel>().Values,
				null,
				null,
				false,
				null);
		}
		/// <summary>
		/// serverId null lists channels of every server. allowNone prepends a "None" channel row.
		/// </summary>
		public static bool SelectChannel(ref IResource resource, int? serverId, bool allowNone, string caption = null)
		{
			return SelectAddableResource(
				ref resource,
				caption ?? Resources.Utils_SelectChannel_Caption,
				Resources.Utils_SelectChannel_TableCaption,
				() => Globals.CurrentSession.DataReader.GetCache<DeviceChannel>().Values.Where(x => serverId == null || x.ServerId == serverId),				
				allowNone ? new DefaultResource(CSObjectTypes.DeviceChannel, ResourceType.DeviceChannel, Resources.None, 0) : null,
				null,
				false,
				null);
		}

		/// <summary>
		/// Adds allowReplication: false drops channels that are replications. Both filters are
		/// applied each time the list is built.
		/// </summary>
		public static bool SelectChannel(ref int resourceId, int? serverId = null, bool allowNone = false, bool allowReplication = true, string caption = null)
		{
			return SelectAddableResource(
				ref resourceId,
				caption ?? Resources.Utils_SelectChannel_Caption,
				Resources.Utils_SelectChannel_TableCaption,
				() => Globals.CurrentSession.DataReader.GetCache<DeviceChannel>().Values.Where(x => (allowReplication || !x.IsReplication) && (serverId == null || x.ServerId == serverId)),
				allowNone ? new DefaultResource(CSObjectTypes.DeviceChannel, ResourceType.DeviceChannel, Resources.None, 0) : null,
				null,
				false,
				null);
		}

		/// <summary>
		/// Candidates are the channels on the target's own non-zero server, other than the target,
		/// that have no audio source of their own and whose device exists with a model lacking the
		/// file-based replication flag. The list is rebuilt each time the selector evaluates it.
		/// </summary>
		public static bool SelectChannelAudioSource(ref IResource resource, DeviceChannel targetChannel, bool allowNone, string caption = null)
		{
			return SelectAddableResource(
				ref resource,
				caption ?? Resources.Utils_SelectChannel_Caption,
				Resources.Utils_SelectChannel_TableCaption,				
				() =>
				{
					List<DeviceChannel> list = new List<DeviceChannel>();
					foreach (DeviceChannel channel in Globals.CurrentSession.DataReader.GetCache<DeviceChannel>().Values)
					{
						if (channel.Id != targetChannel.Id && channel.ServerId != 0 && channel.ServerId == targetChannel.ServerId && channel.AudioSourceId == 0)
						{
							Device device = channel.GetDevice();
							if (device != null && !device.GetDeviceModel().Capabilities.HasFlag(DeviceModelCapabilities.FileBasedReplication))
							{
								list.Add(channel);
							}
						}
					}
					return list;
				},
				allowNone ? new DefaultResource(CSObjectTypes.DeviceChannel, ResourceType.DeviceChannel, Resources.None, 0) : null,
				null,
				false,
				null);
		}

	    /// <summary>
	    /// A model that cannot be found gives false, so the result is never null.
	    /// </summary>
	    public static bool? CheckReplication(this DeviceChannel channel)
	    {
            return ServerHelpers.GetDeviceModel(channel)?.Capabilities.HasFlag(DeviceModelCapabilities.FileBasedReplication) ?? false;
	    }
		
		/// <summary>
		/// serverId null lists sources of any server. Disabled sources appear only with
		/// allowDisabled.
		/// </summary>
		public static bool SelectDataSource(ref IResource resource, bool allowNone = false, bool allowDisabled = false, int? serverId = null)
		{
			return SelectAddableResource(ref resource,
				Resources.Utils_SelectDataSource_Caption,
				Resources.Utils_SelectDataSource_TableCaption,
				() => Globals.CurrentSession.DataReader.GetCache<DataSource>().Values.Where(x => (serverId == null || serverId == x.ServerId) && (allowDisabled || x.IsEnabled)),
				allowNone ? new DefaultResource(CSObjectTypes.DataSource, ResourceType.DataSource, Resources.None, 0) : null,
				null,
				false,
				null);			
		}

		public static bool SelectDataSourceProfile(ref IResource resource, bool allowNone)
		{
			return SelectAddableResource(ref resource,
				Resources.Utils_SelectDataSourceProfile_Caption,
				Resources.Utils_SelectDataSourceProfile_TableCaption,
				() => Globals.CurrentSession.DataReader.GetCache<DataSourceProfile>().Values,
				allowNone ? new DefaultResource(CSObjectTypes.DataSourceProfile, ResourceType.DataSourceProfile, Resources.None, 0) : null,
				null,
				false,
				null);
		}

		/// <summary>
		/// Lists channels with ParentId 0 that are not in taken. ResourceEqualityComparer decides
		/// which ones count as taken.
		/// </summary>
		public static bool SelectDetachedChannel(ref IResource resource, IEnumerable<IResource> taken)
		{
			return SelectAddableResource(
				ref resource,
				Resources.Utils_SelectDetachedChannel_Caption,
				Resources.Utils_SelectDetachedChannel_TableCaption,
				() => Globals.CurrentSession.DataReader.GetCache<DeviceChannel>().Values.Where(x => x.ParentId == 0).Except(taken, new ResourceEqualityComparer()),
				null,
				null,
				false,
				null);
		}

		/// <summary>
		/// The selector function goes to the view model, and the incoming model's Id preselects a
		/// row. selectedModel changes only on OK.
		/// </summary>
		public static bool SelectDeviceModel(Func<DeviceModelWrapper, bool> modelSelector, ref DeviceModelWrapper selectedModel, bool showChannelCount = true)
		{
			ModelSelectorViewModel viewModel = new ModelSelectorViewModel(modelSelector);
			ViewWrapper wrapper = new ViewWrapper();
			wrapper.View = new ModelSelectorView {ViewModel = viewModel, TableCaption = Resources.Utils_DeviceModel_TableCaption, ShowChannelCount = showChannelCount};
			wrapper.ViewHeaderControlMode = Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.ButtonClose;
			if (selectedModel != null)
			{
				int selectedId = selectedModel.Id;
				viewModel.Current = viewModel.Items.FirstOrDefault(x => x.Id == selectedId);
			}
			if (DialogUtils.ShowDialogView(wrapper))
			{
				selectedModel = viewModel.Current;
				return true;
			}
			return false;
		}

		/// <summary>
		/// No row is preselected. After a creation, Folder and certificates are refreshed and the
		/// cached certificate is returned. On a confirmed pick the same refresh runs and the
		/// current row is cast to HttpsCertificate. certificate is left unchanged otherwise.
		/// </summary>
		public static bool SelectDigitalCertificate(ref IResource certificate, ResourceContext context, bool isEditable)
		{
			EditableResourceSelectorViewModel viewModel = new EditableResourceSelectorViewModel(isEditable, () => Globals.CurrentSession.DataReader.GetData<HttpsCertificate>().Select(x => x.Value), CSObjectTypes.HttpsCertificate)
			                                              {
			                                                  Caption = Resources.Utils_SelectDigitalSertificateId_ViewCaption
			                                              };
			CsObjectViewDialogResult result = (CsObjectViewDialogResult) DialogUtils.ShowDialogView(new ViewWrapper
			                                                                 {
			                                                                     View = new ResourceView
			                                                                            {
			                                                                                ViewModel = viewModel,
			                                                                                TableCaption = Resources.Utils_SelectDigitalCertificate_TableCaption
			                                                                            },
			                                                                     ViewHeaderControlMode = Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.ButtonClose
			                                                                 });
			if (result.IsNewRequested)
			{
				CsObjectViewDialogResult dialogResult = CreateCSObject(result.CsObjectCreationParameters, context);
				if (!dialogResult)
				{
					return false;
				}
				Globals.CurrentSession.DataReader.Refresh(new[] { CSObjectTypes.Folder, CSObjectTypes.HttpsCertificate });
				certificate = Globals.CurrentSession.DataReader.GetCachedItem<HttpsCertificate>(dialogResult.Id);
				return true;
			}
			if (viewModel.Result.IsSuccess && viewModel.Current != null)
			{
				Globals.CurrentSession.DataReader.Refresh(new[] { CSObjectTypes.Folder, CSObjectTypes.HttpsCertificate });
				certificate = (HttpsCertificate) viewModel.Current;
			}
			return viewModel.Result;
		}

		/// <summary>
		/// accessControlId null lists every door configuration. Otherwise only those of that access
		/// control are listed. Creating new ones is allowed.
		/// </summary>
		public static bool SelectDoorConfig(ref int id, int? accessControlId)
		{
			return SelectAddableResource(ref id
				, Resources.Utils_SelectDoorConfig_Select
				, Resources.Utils_SelectDoorConfig_Available_items
				, () => Globals.CurrentSession.DataReader.GetCache<DoorConfig>().Values.Where(x => accessControlId == null || x.AccessControlId == accessControlId),
				  null, new List<ResourceType>{ResourceType.DoorConfig}, true, null);
		}

		/// <summary>
		/// Same access-control filter, applied to security partitions.
		/// </summary>
		public static bool SelectSecurityPartition(ref int id, int? accessControlId)
		{
			return SelectAddableResource(ref id,
										 Resources.FilterView_FilterSelectResources_Caption,
										 Resources.Utils_TableCaption_AvailableResources,
										 () => Globals.CurrentSession.DataReader.GetCache<SecurityPartitionConfig>().Values.Where(x => accessControlId == null || x.AccessControlId == accessControlId),
										 null,
										 new List<ResourceType> {ResourceType.SecurityPartition},
										 true,
										 null);
		}

		/// <summary>
		/// Same access-control filter, applied to security zones.
		/// </summary>
		public static bool SelectSecurityZone(ref int id, int? accessControlId)
		{
			return SelectAddableResource(ref id,
										 Resources.FilterView_FilterSelectResources_Caption,
										 Resources.Utils_TableCaption_AvailableResources,
										 () => Globals.CurrentSession.DataReader.GetCache<SecurityZoneConfig>().Values.Where(x => accessControlId == null || x.AccessControlId == accessControlId),
										 null,
										 new List<ResourceType> { ResourceType.SecurityZone },
										 true,
										 null);
		}

		/// <summary>
		/// Same access-control filter, applied to security outputs.
		/// </summary>
		public static bool SelectSecurityOutput(ref int id, int? accessControlId)
		{
			return SelectAddableResource(ref id,
										 Resources.FilterView_FilterSelectResources_Caption,
										 Resources.Utils_TableCaption_AvailableResources,
										 () => Globals.CurrentSession.DataReader.GetCache<SecurityOutputConfig>().Values.Where(x => accessControlId == null || x.AccessControlId == accessControlId),
										 null,
										 new List<ResourceType> { ResourceType.SecurityOutput },
										 true,
										 null);
		}

		/// <summary>
		/// The ids of the server's conditions are gathered once, here, and the rows are the cached
		/// resources with those ids. A condition created from the dialog is returned through the
		/// refresh path. The context carries a Server with only its Id, so creation targets that
		/// server.
		/// </summary>
		public static bool SelectEventCondition(ref IResource resource, int serverId)
		{
			SortedSet<int> conditionIds = new SortedSet<int>();
			foreach (int conditionId in Globals.CurrentSession.DataReader.GetData<EventCondition>().Values.Where(x => x.ServerId == serverId).Select(x => x.Id))
			{
				conditionIds.Add(conditionId);
			}
			return SelectAddableResource(ref resource,
				Resources.Utils_SelectEventCondition_Caption,
				Resources.Utils_SelectEventCondition_TableCaption,
				() => Globals.CurrentSession.DataReader.GetData<Resource>().Values.Where(x => conditionIds.Contains(x.Id)),
				new DefaultResource(CSObjectTypes.EventCondition, ResourceType.EventCondition, Resources.None, 0),
				new List<ResourceType>{ResourceType.EventCondition},
				true,
				new ResourceContext {Server = new Server {Id = serverId}});
		}

		/// <summary>
		/// Lists EventSchedule resources after a "None" row. Creating new ones is allowed.
		/// </summary>
		public static bool SelectEventSchedule(ref int id)
		{
			return SelectAddableResource(ref id,
										 Resources.Utils_SelectEventSchedule_Caption,
										 Resources.Utils_SelectEventSchedule_TableCaption,
										 () => Globals.CurrentSession.DataReader.GetData<Resource>().Values.OfType<IResource>().Where(x => x.Type == ResourceType.EventSchedule),
										 new DefaultResource(CSObjectTypes.EventSchedule, ResourceType.EventSchedule, Resources.None),
										 new List<ResourceType> { ResourceType.EventSchedule },
										 true,
										 null);
		}

		/// <summary>
		/// Returns false without a dialog when the session, its event map or the event type is
		/// missing. Folders are refreshed before the sources are listed. "None" is offered unless a
		/// source is Required.
		/// </summary>
		public static bool SelectEventSource(ref IResource resource, EventTypes eventType, UseOption sourceUse)
		{
		    if (Globals.CurrentSession == null || Globals.CurrentSession.EventTypeMap == null)
		    {
		        return false;
		    }
			if (!Globals.CurrentSession.EventTypeMap.ContainsKey(eventType))
			{
				return false;
			}
			IList<ResourceType> resourceTypes = Globals.CurrentSession.EventTypeMap[eventType];			
			Globals.CurrentSession.DataReader.Refresh(new[] {CSObjectTypes.Folder});
			return SelectAddableResource(ref resource,
				Resources.Utils_SelectEventSource_Caption,
				Resources.Utils_TableCaption_AvailableResources,
				() => Globals.CurrentSession.DataReader.GetCache<Resource>().Values.Where(x => resourceTypes.Contains(x.Type)),
				sourceUse == UseOption.Required ? null : ServerModelHelpers.NoneResource,
				resourceTypes.ToList(),
				true,
				null);
		}

		/// <summary>
		/// Works like SelectAuthNotification with a generic editable selector: the rows are
		/// databases of the given kind, with a "None" row first when allowNone. The id is checked
		/// again after a refresh and true is returned when it changed.
		/// </summary>
		public static bool SelectExternalDatabase(ref int externalDatabaseId, ExternalDatabase.ExternalDatabaseType externalDatabaseType, bool allowNone, ResourceContext context, bool isEditable)
		{
			Func<IEnumerable<ExternalDatabase>> getResourcesDelegate = () => Globals.CurrentSession.DataReader.GetData<ExternalDatabase>().Select(x => x.Value).Where(x => x.Type == externalDatabaseType);
			DefaultExternalDatabase defaultResource = allowNone ? new DefaultExternalDatabase() : null;
			EditableCsObjectSelectorViewModel<ExternalDatabase> viewModel = new EditableCsObjectSelectorViewModel<ExternalDatabase>(isEditable, () => defaultResource != null ? defaultResource.AsEnumerable().Concat(getResourcesDelegate()) : getResourcesDelegate())
			                                              {
			                                                  Caption = Resources.Utils_SelectExternalDatabaseId_ViewCaption,
			                                                  ResourceContext = context
			                                              };
			int oldExternalDatabaseId = externalDatabaseId;
			viewModel.Current = viewModel.Items.FirstOrDefault(x => x.Id == oldExternalDatabaseId);
			CsObjectViewDialogResult result = (CsObjectViewDialogResult) DialogUtils.ShowDialogView(new ViewWrapper
			                                                                 {
			                                                                     View = new CsObjectSelectorView
			                                                                            {
			                                                                                ViewModel = viewModel,
			                                                                                TableCaption = Resources.Utils_SelectExternalDatabase_TableCaption
			                                                                            },
			                                                                     ViewHeaderControlMode = Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.ButtonClose
			                                                                 });
			if (result.IsNewRequested)
			{
				CsObjectViewDialogResult dialogResult = CreateCSObject(result.CsObjectCreationParameters, context);
				if (!dialogResult)
				{
					return false;
				}
				Globals.CurrentSession.DataReader.Refresh(new[] {CSObjectTypes.ExternalDatabase});
				externalDatabaseId = Globals.CurrentSession.DataReader.GetCachedItem<ExternalDatabase>(dialogResult.Id)?.Id ?? 0;
				return true;
			}
			if (viewModel.Result.IsSuccess && viewModel.Current != null)
			{
				externalDatabaseId = viewModel.Current.Id;
			}
			Globals.CurrentSession.DataReader.Refresh(new[] {CSObjectTypes.ExternalDatabase});
			externalDatabaseId = Globals.CurrentSession.DataReader.GetCachedItem<ExternalDatabase>(externalDatabaseId)?.Id ?? 0;
			return oldExternalDatabaseId != externalDatabaseId;
		}

		/// <summary>
		/// Passing getTypes makes the row delegate refresh Folder and ExternalService before the
		/// cache is read.
		/// </summary>
		public static bool SelectExternalService(ref IResource resource)
		{
			return SelectAddableResource(ref resource, 
				Resources.Utils_SelectExternalService_Caption,
				Resources.Utils_SelectExternalService_TableCaption, x => x.Type == ResourceType.ExternalService,
				null,
				null,
				false,
				new[] { CSObjectTypes.ExternalService },
				null);
		}

		/// <summary>
		/// Lists only the cached resources whose ids are in filter.
		/// </summary>
		public static bool SelectExternalServiceGroup(ref int resourceId, ISet<int> filter)
		{
			return SelectAddableResource(ref resourceId,
				Resources.Utils_SelectExternalServiceGroup_Caption,
				Resources.Utils_SelectExternalServiceGroup_TableCaption,
				() => Globals.CurrentSession.DataReader.GetData<Resource>().Values.Where(x => filter.Contains(x.Id)),
				null,
				null,
				false,
				null);
		}

		/// <summary>
		/// Lists external service groups after a "None" row with id 0. Creating new groups is
		/// allowed.
		/// </summary>
		public static bool SelectExternalServiceGroup(ref IResource resource)
		{
			return SelectAddableResource(ref resource,
				Resources.Utils_SelectExternalServiceGroup_Caption,
				Resources.Utils_SelectExternalServiceGroup_TableCaption,				
				x => x.Type == ResourceType.ExternalServiceGroup,
				new DefaultResource(CSObjectTypes.ExternalServiceGroup, ResourceType.ExternalServiceGroup, Resources.None, 0),
				new List<ResourceType> {ResourceType.ExternalServiceGroup},
				true,
				null,
				null);
		}

		/// <summary>
		/// Lists failover clusters after a "None" row with id 0. Creating new clusters is allowed.
		/// </summary>
		public static bool SelectFailoverCluster(ref IResource resource)
		{		
			return SelectAddableResource(ref resource,				
				Resources.Utils_SelectFailoverCluster_Caption,
				Resources.Utils_SelectFailoverCluster_TableCaption,
				x => x.Type == ResourceType.FailoverCluster,
				new DefaultResource(CSObjectTypes.FailoverCluster, ResourceType.FailoverCluster, Resources.None, 0),
				new List<ResourceType>{ResourceType.FailoverCluster},
				true,
				null,
				null);		
		}

		/// <summary>
		/// Lists non-central servers that are failover nodes of the given cluster, after a "None"
		/// row.
		/// </summary>
		public static bool SelectFailoverServer(int failoverClusterId, ref IResource resource)
		{
			return SelectAddableResource(
				ref resource,
				Resources.Utils_SelectServer_Caption, 
				Resources.Utils_TableCaption_AvailableResources,
				() => Globals.CurrentSession.DataReader.GetData<Server>().Values.Where(x => !x.IsCentral() && x.FailoverClusterId == failoverClusterId && x.IsFailoverNode()),
				new DefaultResource(CSObjectTypes.Server, ResourceType.Server, Resources.None, 0),
				null,
				false,
				null);
		}

		/// <summary>
		/// serverId 0 lists modems of every server.
		/// </summary>
		public static bool SelectGsmModem(ref IResource resource, int serverId, bool allowNone)
		{
			return SelectAddableResource(ref resource,
				Resources.Utils_SelectGsmModem_Caption,
				Resources.Utils_SelectGsmModem_TableCaption,
				() => Globals.CurrentSession.DataReader.GetCache<GsmModem>().Values.Where(x => serverId == 0 || x.ServerId == serverId),
				allowNone ? new DefaultResource(CSObjectTypes.Resource, ResourceType.Resource, Resources.None, 0) : null,
				new List<ResourceType>{ResourceType.GsmModem},
				true,
				null);
		}

		/// <summary>
		/// Bookmarks and the ids in unselectable are excluded.
		/// </summary>
		public static bool SelectLinkableResource(ref int resourceId, ISet<int> unselectable)
		{
			return SelectAddableResource(ref resourceId,
										  Resources.Utils_SelectResource_Caption,
										  Resources.Utils_TableCaption_AvailableResources,
										  () => Globals.CurrentSession.DataReader.GetData<Resource>().Values.Where(x => x.Type != ResourceType.Bookmark && !unselectable.Contains(x.Id)),
										  null,
										  null,
										  false,
										  null);
		}

		/// <summary>
		/// Lists mail servers and allows creating them. allowNone prepends a "None" row.
		/// </summary>
		public static bool SelectMailServerId(ref int mailServerId, bool allowNone)
        {            
           return SelectAddableResource(ref mailServerId,
                Resources.Utils_SelectMailServer_Caption,
                Resources.Utils_SelectMailServer_TableCaption,
                x => x.Type == ResourceType.MailServer,
                allowNone ? new DefaultResource(CSObjectTypes.Resource, ResourceType.Resource, Resources.None, 0) : null,
                new List<ResourceType> { ResourceType.MailServer }, true, null, null);
        }

		/// <summary>
		/// Takes at most two resources of the type. first is the first of them, or null, and the
		/// result is true only when exactly one exists. Example: zero gives null and false, one
		/// gives that resource and true, three give the first and false.
		/// </summary>
		public static bool SelectDefaultResource(ResourceType resourceType, out Resource first)
		{
			Resource[] suitable = Globals.CurrentSession.DataReader.GetCache<Resource>()
				.Values.ToLookup(x => x.Type)[resourceType].Take(2).ToArray();
			first = suitable.FirstOrDefault();
			return suitable.Length == 1;
		}

		/// <summary>
		/// The caller supplies the default row. Both map types are listed and both can be created.
		/// </summary>
		public static bool SelectMapForHighlighOnMapAction(ref IResource resource, IResource defaultResource)
		{
			return SelectAddableResource(ref resource,
					Resources.Utils_SelectMapForHighlighOnMapAction_Select_map,
					Resources.Utils_SelectMapForHighlighOnMapAction_Available_maps,
					x => x.Type == ResourceType.TreeMap || x.Type == ResourceType.Map,
					defaultResource,
					new List<ResourceType>{ResourceType.TreeMap, ResourceType.Map},
					true,
					null,
					null);
		}

		/// <summary>
		/// The default row is a named network entry, not "None". Passing getTypes refreshes Folder
		/// and Network before the cache is read.
		/// </summary>
		public static bool SelectNetwork(ref IResource resource)
		{
			return SelectAddableResource
				(
				ref resource,
				Resources.Utils_SelectNetwork_Caption,
				Resources.Utils_SelectNetwork_TableCaption,
				x => x.Type == ResourceType.Network,
				new DefaultResource(CSObjectTypes.Network, ResourceType.Network, Resources.Utils_SelectNetwork_ResourceType_Network_Title),
				new List<ResourceType> { ResourceType.Network },
				true,
				new List<CSObjectTypes> { CSObjectTypes.Network },
				null);
		}

		/// <summary>
		/// Lists recording configurations and allows creating them. There is no "None" row.
		/// </summary>
		public static bool SelectRecordingConfig(ref IResource resource)
		{
			return SelectAddableResource(ref resource,
				Resources.Utils_SelectRecordingConfig_Caption,
				Resources.Utils_SelectRecordingConfig_TableCaption,
				x => x.Type == ResourceType.RecordingConfig,
				null,
				new List<ResourceType> {ResourceType.RecordingConfig},
				true,
				null,
				null);
		}

		/// <summary>
		/// Recording profiles are listed by the RecordingGroup resource type.
		/// </summary>
		public static bool SelectRecordingProfile(ref IResource resource)
		{
			return SelectAddableResource(ref resource,
				Resources.Utils_SelectRecordingProfile_Caption,
				Resources.Utils_SelectRecordingProfile_TableCaption,
				x => x.Type == ResourceType.RecordingGroup,
				null,
				new List<ResourceType> { ResourceType.RecordingGroup },
				true,
				null,
				null);
		}

		/// <summary>
		/// This overload reads the RecordingProfile cache directly and can prepend its own "None"
		/// row.
		/// </summary>
		public static bool SelectRecordingProfile(ref IResource resource, bool allowNone)
		{
			return SelectAddableResource(
				ref resource,
				Resources.Utils_SelectRecordingProfile_Caption,
				Resources.Utils_SelectRecordingProfile_TableCaption,
				() => Globals.CurrentSession.DataReader.GetCache<RecordingProfile>().Values,
				allowNone ? new DefaultResource(CSObjectTypes.RecordingProfile, ResourceType.RecordingGroup, Resources.Utils_SelectRecordingProfile_Title_None) : null,
				new List<ResourceType> { ResourceType.RecordingGroup },
				true,
				null);
		}

		/// <summary>
		/// Profiles and schedules are listed together, and both types can be created.
		/// </summary>
		public static bool SelectRecordingProfileOrSchedule(ref IResource resource)
		{
			return SelectAddableResource(ref resource,
				Resources.Utils_SelectRecordingProfileOrSchedule_Caption,
				Resources.Utils_SelectRecordingProfileOrSchedule_TableCaption,
				x => x.Type == ResourceType.RecordingGroup || x.Type == ResourceType.RecordingSchedule,
				null,
				new List<ResourceType> {ResourceType.RecordingGroup, ResourceType.RecordingSchedule},
				true,
				null,
				null);
		}

		/// <summary>
		/// allowNone defaults to true. Servers cannot be created from this picker.
		/// </summary>
		public static bool SelectServer(ref IResource resource, bool allowNone = true)
		{
			return SelectAddableResource(ref resource,
										 Resources.Utils_SelectServer_Caption,
										 Resources.Utils_AssignServer_TableCaption,
										 x => x.Type == ResourceType.Server,
										 allowNone ? new DefaultResource(CSObjectTypes.Server, ResourceType.Server, Resources.None, 0) : null,
										 new List<ResourceType>{ResourceType.Server},
										 false,
										 null,
										 null);
		}

		/// <summary>
		/// The id version of SelectServer, with the same defaults.
		/// </summary>
		public static bool SelectServerId(ref int id, bool allowNone = true)
		{		
			return SelectAddableResource(
				ref id,
				Resources.Utils_SelectServer_Caption,
				Resources.Utils_AssignServer_TableCaption,
				x => x.Type == ResourceType.Server,
				allowNone ? new DefaultResource(CSObjectTypes.Server, ResourceType.Server, Resources.None, 0) : null,
				new List<ResourceType>{ResourceType.Server},
				false,
				null,
				null);			
		}

		/// <summary>
		/// The predicate filters servers from GetData&lt;Server&gt;. There is no create action.
		/// </summary>
		public static bool SelectServer(ref IResource resource, bool allowNone, Func<Server, bool> predicate)
		{
			Func<IEnumerable<IResource>> source = () => Globals.CurrentSession.DataReader.GetData<Server>().Values.Where(predicate);
			return SelectAddableResource(
				ref resource,
				Resources.Utils_SelectServer_Caption,
				Resources.Utils_AssignServer_TableCaption,
                () => source(),
				allowNone ? new DefaultResource(CSObjectTypes.Server, ResourceType.Server, Resources.None, 0) : null,
				null,
				false,
				null);
		}

		/// <summary>
		/// Failover nodes and servers with the data-source role are excluded. With refresh, the
		/// Server cache is reloaded each time the list is built.
		/// </summary>
		public static bool SelectServerForDevice(ref IResource resource, bool allowNone = false, bool refresh = false)
		{			
			Func<Server, bool> predicate = s => !s.IsFailoverNode() && !s.HasRole(ServerRoles.ServerDataSource);
			Func<IEnumerable<IResource>> source = () =>
				{
					if (refresh)
					{
						Globals.CurrentSession.DataReader.Refresh(new[] { CSObjectTypes.Server });
					}
					return Globals.CurrentSession.DataReader.GetCache<Server>().Values.Where(predicate);
				};
			return SelectAddableResource(
				ref resource,
				Resources.Utils_SelectServer_Caption,
				Resources.Utils_AssignServer_TableCaption,
				() => source(),
				allowNone ? new DefaultResource(CSObjectTypes.Server, ResourceType.Server, Resources.None, 0) : null,
				null,
				false,
				null);			
		}


		/// <summary>
		/// Lists non-central servers that have no data-source role and belong to no failover
		/// cluster. There is no "None" row.
		/// </summary>
		public static bool SelectServerNoFailoverCluster(ref IResource resource)
		{			
		  return SelectAddableResource(
				ref resource,
                Resources.Utils_SelectServer_Caption,
				Resources.Utils_AssignServer_TableCaption,
				() => Globals.CurrentSession.DataReader.GetData<Server>().Values.Where(x => !x.IsCentral() && !x.HasRole(ServerRoles.ServerDataSource) && x.FailoverClusterId == 0),
				null,
				null,
				false,
				null);
		}

		/// <summary>
		/// Lists servers with no "None" row and no create action.
		/// </summary>
		public static bool SelectServerNoNone(ref IResource resource)
		{
			return SelectAddableResource(ref resource,
				Resources.Utils_SelectServer_Caption,
				Resources.Utils_AssignServer_TableCaption,
				x => x.Type == ResourceType.Server,
				null,
				new List<ResourceType>{ResourceType.Server},
				false,
				null,
				null);
		}

		/// <summary>
		/// The row with id 0 is always listed. System storages appear only with allowDisabled, and
		/// other storages only when they belong to context.Server, so context.Server must be set. A
		/// cached storageId preselects its row. A created storage's id is taken from the dialog
		/// after a refresh. On a confirmed pick storageId gets the current id. Result is returned
		/// in every non-create case.
		/// </summary>
		public static bool SelectServerStorageId(ref int storageId, ResourceContext context, bool isEditable = false, bool allowDisabled = false)
		{			
			ServerStorageSelectorViewModel viewModel = new ServerStorageSelectorViewModel(isEditable, () => Globals.CurrentSession.DataReader.GetData<ServerStorage>().Select(x => x.Value).Where(x => x.Id == 0 || (x.IsSystemObject ? allowDisabled : x.ServerId == context.Server.Id)))
			                                           {
			                                               Caption = Resources.Utils_SelectServerStorageId_ViewCaption
			                                           };
			{
				if (Globals.CurrentSession.DataReader.GetCache<ServerStorage>().TryGetValue(storageId, out ServerStorage current))
				{
					viewModel.Current = current;
				}
			}
			CsObjectViewDialogResult result = (CsObjectViewDialogResult) DialogUtils.ShowDialogView(new ViewWrapper
			                                                                 {
			                                                                     View = new CsObjectSelectorView
			                                                                            {
			                                                                                ViewModel = viewModel,
			                                                                                TableCaption = Resources.Utils_SelectServerStorageId_TableCaption
			                                                                            },
			                                                                     ViewHeaderControlMode = Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.ButtonClose
			                                                                 });
			if (result.IsNewRequested)
			{
				CsObjectViewDialogResult dialogResult = CreateCSObject(result.CsObjectCreationParameters, context);
				if (!dialogResult)
				{
					return false;
				}
				Globals.CurrentSession.DataReader.Refresh(new[] { CSObjectTypes.ServerStorage });
				storageId = dialogResult.Id;
				return true;
			}
			if (viewModel.Result.IsSuccess && viewModel.Current != null)
			{
				storageId = viewModel.Current.Id;
			}	
			return viewModel.Result;
		}

		/// <summary>
		/// Lists cached time-series databases. allowNone prepends a "None" row with id 0.
		/// </summary>
		public static bool SelectTimeSeriesDatabase(ref IResource resource, bool allowNone)
		{
			return SelectAddableResource(ref resource,
				Resources.Utils_SelectDatabase_Caption,
				Resources.Utils_SelectDatabase_TableCaption,
				() => Globals.CurrentSession.DataReader.GetCache<TimeSeriesDatabase>().Values,
				allowNone ? new DefaultResource(CSObjectTypes.TimeSeriesDatabase, ResourceType.TimeSeriesDatabase, Resources.None, 0) : null,
				null,
				false,
				null);
		}

		/// <summary>
		/// Same flow as SelectAuthNotification for user calendars: refresh, check the id again, and
		/// return true when it changed. The optional "None" row comes from the iterator below.
		/// </summary>
		public static bool SelectUserCalendar(ref int id, ResourceContext context = null, bool isEditable = true, bool allowNone = false)
		{
			EditableResourceSelectorViewModel viewModel = new EditableResourceSelectorViewModel(
				isEditable,
				GetResourcesDelegate, CSObjectTypes.UserCalendar)
			{
				Caption = Csc.Data.Properties.Resources.Plurals_UserCalendars
			};
			int oldId = id;
			viewModel.Current = viewModel.Items.FirstOrDefault(x => x.Id == oldId);
			CsObjectViewDialogResult result = (CsObjectViewDialogResult) DialogUtils.ShowDialogView(new ViewWrapper
			                                                                 {
			                                                                     View = new ResourceView
			                                                                            {
			                                                                                ViewModel = viewModel,
			                                                                                TableCaption = Csc.Data.Properties.Resources.Plurals_UserCalendars
			                                                                            },
			                                                                     ViewHeaderControlMode = Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.ButtonClose
			                                                                 });
			if (result.IsNewRequested)
			{
				CsObjectViewDialogResult dialogResult = CreateCSObject(result.CsObjectCreationParameters, context);
				if (!dialogResult)
				{
					return false;
				}
				Globals.CurrentSession.DataReader.Refresh(new[] {CSObjectTypes.UserCalendar, CSObjectTypes.Folder});
				id = Globals.CurrentSession.DataReader.GetCachedItem<UserCalendar>(dialogResult.Id)?.Id ?? 0;
				return true;
			}
			if (viewModel.Result.IsSuccess && viewModel.Current != null)
			{
				id = viewModel.Current.Id;
			}
			Globals.CurrentSession.DataReader.Refresh(new[] {CSObjectTypes.UserCalendar, CSObjectTypes.Folder});
			id = Globals.CurrentSession.DataReader.GetCachedItem<UserCalendar>(id)?.Id ?? 0;
			return oldId != id;

			// The iterator runs again on each enumeration, so the "None" row is always first and
			// the calendars are always current.
			IEnumerable<IResource> GetResourcesDelegate()
			{
				if (allowNone)
				{
					yield return new DefaultResource(CSObjectTypes.UserCalendar, ResourceType.UserCalendar, Resources.None);
				}
				foreach (UserCalendar calendar in Globals.CurrentSession.DataReader.GetData<UserCalendar>().Select(x => x.Value))
				{
					yield return calendar;
				}
			}
		}

		/// <summary>
		/// Users and user groups are listed together, with an optional "None" row. Both types can
		/// be created.
		/// </summary>
		public static bool SelectUserOrUserGroup(ref IResource resource, bool allowNone = false)
		{
			return SelectAddableResource(
				ref resource,
				Resources.Utils_SelectUserOrUserGroup_Caption,
				Resources.Utils_SelectUserOrUserGroup_TableCaption,
				x => x.Type == ResourceType.User || x.Type == ResourceType.UserGroup,
				allowNone ? new DefaultResource(CSObjectTypes.Resource, ResourceType.Resource, Resources.None, 0) : null,
				new List<ResourceType>{ResourceType.User, ResourceType.UserGroup},
				true,
				null,
				null);
		}

		/// <summary>
		/// Lists video walls and allows creating them. There is no "None" row.
		/// </summary>
		public static bool SelectVideoWallForPopupObjectAction(ref IResource resource)
		{
			return SelectAddableResource(ref resource,
				Resources.Utils_SelectVideoWallForPopupObjectAction_Select_videowall,
				Resources.Utils_SelectVideoWallForPopupObjectAction_Available_videowalls,
				x => x.Type == ResourceType.VideoWall,
				null,
				new List<ResourceType>{ResourceType.VideoWall},
				true,
				null,
				null);
		}

		/// <summary>
		/// Folders are refreshed once, here. items is a deferred query, and ToList in the delegate
		/// evaluates it against the cache each time the selector asks.
		/// </summary>
		public static bool SelectVideoWallItem(ref IResource resource, IResource defauResource)
		{			
			Globals.CurrentSession.DataReader.Refresh(new[] { CSObjectTypes.Folder });			
			IEnumerable<Resource> items = Globals.CurrentSession.DataReader.GetCache<Resource>().Select(x => x.Value).Where(x => x.Type == ResourceType.DeviceChannel || x.Type == ResourceType.Map || x.Type == ResourceType.TreeMap);
			return SelectAddableResource(ref resource,
										 Resources.Utils_SelectResource_Caption,
										 Resources.Utils_SelectResource_TableCaption,
										 () => items.ToList(),
										 defauResource,
										 null,
										 false,
										 null);
		}

		/// <summary>
		/// The three ref values are overwritten only when the dialog closes with OK.
		/// </summary>
		public static bool SetDelayTimer(ref TimeSpan pauseTime, ref EventActionRulePauseMode pauseMode, ref TimeSpan executionInterval)
		{
			PauseTimerView view = new PauseTimerView
			                      {
			                          ViewModel =
			                          {
			                              Delay = pauseTime,
			                              PauseMode = pauseMode,
			                              ExecutionInterval = executionInterval
			                          }
			                      };
			if (DialogUtils.ShowDialogView(view))
			{
				pauseTime = view.ViewModel.Delay;
				pauseMode = view.ViewModel.PauseMode;
				executionInterval = view.ViewModel.ExecutionInterval;
				return true;
			}
			return false;
		}

		/// <summary>
		/// LoadAsync is not awaited, so the dialog opens while loading goes on.
		/// </summary>
		public static void ShowAboutDialog()
		{
			AboutViewModel viewModel = new AboutViewModel();
			viewModel.LoadAsync();
			DialogUtils.ShowDialogView(new AboutView { ViewModel = viewModel });
		}

		/// <summary>
		/// Only Delete operations are counted, so detach updates in the same request do not change
		/// the number shown. The question format depends on hasDependencies.
		/// </summary>
		public static DialogResult ShowDeletionConfirmation(UpdateRequest request, bool hasDependencies, string dialogId)
		{
			int count = request.UpdateRequestObjects.Count(x => x.OperationType == RequestOperationType.Delete);
			return (DialogResult) DialogUtils.ShowConfirmation(string.Format(hasDependencies ? Resources.ResourceTableViewModel_Delete_QuestionWithDeps_Format : Resources.ResourceTableViewModel_Delete_Question_Format, count),
			                                                   null,
			                                                   Resources.DeleteRequest,
			                                                   MessageBoxIcon.Question,
			                                                   dialogId);
		}

		/// <summary>
		/// The form is shown modally, and its DialogResult is read once it closes. id defaults to a
		/// fixed identifier string.
		/// </summary>
		public static DialogResult ShowMultipleEditConfirmationDialog(string label, IEnumerable<string> fields, string id = "{7AE98A31-E56C-42D3-9A4C-22C4C09AC862}")
		{
			Form form = MultipleEditConfirmationDialog.CreateForm(label, fields, id);
			DialogUtils.ShowDialog(form);
			return form.DialogResult;
		}

		/// <summary>
		/// On failure the user sees a renderer error and false is returned.
		/// </summary>
		public static bool ValidateVideoRenderer()
		{
			if (!VideoHostManager.CheckVideoRendererCreation())
			{
				DialogUtils.ShowError(Resources.MotionDetectorDetailViewModel_ExecuteShowMotionExclusionGridCommand_RendererFailureMessage, Resources.MotionDetectorDetailViewModel_ExecuteShowMotionExclusionGridCommand_RendererFailureHeader, Resources.MotionDetectorDetailViewModel_ExecuteShowMotionExclusionGridCommand_RendererFailureCaption);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Connects to the first stream. A non-zero code shows a warning, but the video dialog
		/// still opens. The source is disposed when the dialog closes.
		/// </summary>
		public static void ShowVideo(DeviceChannel channel)
		{
			if (!ValidateVideoRenderer())
			{
				return;
			}
			using (VideoSource source = new VideoSource())
			{
				ConnectionArgs args = Globals.CurrentSession.Connection.GetConnectionArgs();
				int code = source.Connect(channel.Id, Clt.SubstreamMode.Stream1, args);
				if (code != 0)
				{
					DialogUtils.ShowWarning(CSException.GetErrorMessage(code));
				}
				VideoViewModel viewModel = new VideoViewModel(source, channel);
				DialogUtils.ShowDialogView(new VideoDialogView { ViewModel = new VideoDialogViewModel(viewModel) });
			}
		}

		/// <summary>
		/// Orders items so that each one comes after all its descendants, using a depth-first walk
		/// from the roots that appends an item after its children. Siblings without children of
		/// their own are visited first. Example: A(1, null), B(2, 1), C(3, 2), D(4, 1) gives [D, C,
		/// B, A]. The visited set keeps each id to a single entry.
		/// </summary>
		public static List<T> SortForDeletion<T, TId>(List<T> items, Func<T, TId> getId, Func<T, TId> getParentId, EqualityComparer<TId> comparer = null)
		{
			// A null comparer means the default equality comparer for both the lookup and the
			// sets.
			ILookup<TId, T> itemsByParentLookup = items.ToLookup(getParentId, x => x, comparer);
			List<T> sortedList = new List<T>();
			HashSet<TId> visited = new HashSet<TId>(comparer);
			HashSet<TId> validParentIds = new HashSet<TId>(items.Select(getId), comparer);
			void Dfs(T item)
			{
				TId id = getId(item);
				if (!visited.Add(id))
				{
					return;
				}
				if (itemsByParentLookup.Contains(id))
				{
					// The ordering puts false before true, so leaf children come before children
					// that have children of their own. ToList fixes that order before recursion.
					foreach (T child in itemsByParentLookup[id].OrderBy(x => itemsByParentLookup.Contains(getId(x))).ToList())
					{
						Dfs(child);
					}
				}
				sortedList.Add(item);
			}
			// Roots are items whose parent id is null or is not the id of any item. For a
			// value-type id the null test never holds. Items reachable only through a cycle of
			// parent ids have no root and are left out of the result.
			foreach (T item in items.Where(x => getParentId(x) == null || !validParentIds.Contains(getParentId(x))))
			{
				Dfs(item);
			}
			return sortedList;
		}

		/// <summary>
		/// Gives a license-specific message for two server error codes and returns false for all
		/// others. Any exception thrown while building the message also gives false with a null
		/// message.
		/// </summary>
		public static bool TryProcessError(UpdateRequest request, UpdateResult response, out string message)
		{
			try
			{ 
				message = null;
				switch (response.ErrorCode)
				{
					// The current active-channel counts are fetched from the server. If any
					// license falls short, the message lists the shortfalls. Otherwise a generic
					// shortfall message for basic multichannel is returned.
					case (int)ServerError.E_EXCLICENSE:
						Dictionary<ModelLicenses, int> requiredLicenses
							= Globals.CurrentSession.DataManager.Do(x => x.GetActiveChannelCount());
						Dictionary<ModelLicenses, int> overLimit
							= CalculateExceedingLicenses(Globals.CurrentSession, requiredLicenses);				
						if (overLimit.Any())
						{
							message = GetExceedingLicensesMessage(overLimit);
							return true;
						}
						message = ServerHelpers.GetNotEnoughLicensesMessage(Globals.CurrentSession.License, ModelLicenses.BasicMultichannel);
						return true;
					case (int)ServerError.E_NOSUCHLICENCE:
						{
							// The failing object is found through the cookie that the response
							// carries.
							int cookie = response.Cookie;
							UpdateRequestObject requestObject = request.UpdateRequestObjects.FirstOrDefault(x => x.Cookie == cookie);
							if (requestObject == null)
							{
								return false;
							}
							Device device;
							switch (requestObject.CSObject)
							{
								case ClientUnit unit:
									if (unit.UnitType == ClientUnitType.VideoWall)
									{
										message = ServerHelpers.GetNotEnoughLicensesMessage(Globals.CurrentSession.License, ModelLicenses.BasicMultichannel);
										return !string.IsNullOrWhiteSpace(message);
									}
									return false;
								case DeviceChannel channel:
									// A negative ParentId is treated as a device created in the
									// same request, and the last Device in the request is taken as
									// that parent. Otherwise the parent device is read from the
									// cache.
									if (channel.ParentId < 0)
									{
										UpdateRequestObject last = request.UpdateRequestObjects.LastOrDefault(x => x.CSObject is Device);
										if (last == null)
										{
											return false;
										}
										device = last.CSObject as Device;
									}
									else
									{
										device = Globals.CurrentSession.DataReader.GetCachedItem<Device>(channel.ParentId);
									}
									break;
								case Device item:
									device = item;
									break;
								default:
									device = null;
									break;
							}
							if (device == null)
							{
								return false;
							}
							DeviceModelWrapper model = Globals.CurrentSession.DataReader.GetCachedItem<DeviceModelWrapper>(device.ModelId);
							if (model == null)
							{
								return false;
							}
							// A model that maps to no license, value 0, gives no message.
							ModelLicenses license = model.GetModelLicenses();
							if (license == 0)
							{
								return false;
							}
							message = ServerHelpers.GetNotEnoughLicensesMessage(Globals.CurrentSession.License, license);
						}
						return !string.IsNullOrWhiteSpace(message);
					default:
						return false;
				}
			}
			catch
			{
				message = null;
				return false;
			}
		}

		/// <summary>
		/// Objects that cannot be enabled are skipped without notice. The flag is set in place on
		/// the others before the batched update is sent.
		/// </summary>
		public static bool UpdateEnabled(IEnumerable<ICSObject> csObjects, bool enabled)
		{
			UpdateRequest request = new UpdateRequest();
			foreach (ICSObject csObject in csObjects)
			{
				if (csObject is IEnableable resource)
				{
					resource.IsEnabled = enabled;
					request.UpdateRequestObjects.Add(csObject.ToUpdateRequestObject());
				}
			}
			UpdateResult result = UpdateObjects(request);
			return result != null && result.ErrorCode == (int)ServerError.OK;
		}

		/// <summary>
		/// Wraps a single request and returns its result.
		/// </summary>
		public static UpdateResult UpdateObjects(UpdateRequest request, DatabaseType databaseType = DatabaseType.Main)
		{
			return UpdateObjects(new List<UpdateRequest> {request}, databaseType).FirstOrDefault();
		}

		/// <summary>
		/// Runs CheckRequest on every request first, which may move resources into the default
		/// folder. Results are matched to requests by index. Each failing result gets its own error
		/// dialog, and the whole list, failures included, is returned. A CscException from the data
		/// manager is shown as an error and null is returned.
		/// </summary>
		public static List<UpdateResult> UpdateObjects(List<UpdateRequest> requests, DatabaseType databaseType = DatabaseType.Main)
		{			
			foreach (UpdateRequest request in requests)
			{				
				CheckRequest(request);
			}

			try
			{				
				List<UpdateResult> results = Globals.CurrentSession.DataManager.UpdateObjects(databaseType, requests);	

				for (int i = 0; i < requests.Count; i++)
				{
					UpdateRequest request = requests[i];
					UpdateResult response = results[i];
					if (response.ErrorCode != 0)
					{
						// operation stays empty when no object in the request carries the
						// response's cookie.
						string operation = string.Empty;
						if (!TryProcessError(request, response, out string message))
						{
							message = CSException.GetErrorMessage(response.ErrorCode);
						}
						int cookie = response.Cookie;
						UpdateRequestObject requestObject = request.UpdateRequestObjects.FirstOrDefault(x => x.Cookie == cookie);
						if (requestObject != null)
						{
							ICSObject obj = requestObject.CSObject;
							// The description includes type and title for resources, adds the id
							// for operations other than New, and uses only the object type and id
							// for non-resources.
							string objDescription = requestObject.OperationType == RequestOperationType.New
								                          ? obj is IResource resource
									                            ? string.Format(Resources.Utils_UpdateObjects_RequestOperationType_IsNew_Resource_Format, resource.Type, resource.Title)
									                            : string.Format(Resources.Utils_UpdateObjects_RequestOperationType_IsNew_NoResource_Format, obj.ObjectType)
								                          : obj is IResource resource2
									                            ? string.Format(Resources.Utils_UpdateObjects_RequestOperationType_NotNew_Resource_Format, resource2.Type, resource2.Id, resource2.Title)
									                            : string.Format(Resources.Utils_UpdateObjects_RequestOperationType_NotNew_NoResource_Format, obj.ObjectType, obj.Id);
							switch (requestObject.OperationType)
							{
								case RequestOperationType.Update:
									operation = string.Format(Resources.Utils_UpdateObjects_OperationType_Update, objDescription);
									break;
								case RequestOperationType.Delete:
									operation = string.Format(Resources.Utils_UpdateObjects_OperationType_Delete, objDescription);
									break;
								case RequestOperationType.New:
									operation = string.Format(Resources.Utils_UpdateObjects_OperationType_New, objDescription);
									break;
								default:
									operation = string.Format(Resources.Utils_UpdateObjects_OperationType_Default, objDescription);
									break;
							}
						}
						DialogUtils.ShowError(string.Format(Resources.Utils_UpdateObjects_Error_Text, operation, response.ErrorCode, message), Resources.Utils_UpdateObjects_Server_Error, Resources.Utils_UpdateObjects_Error);
					}
				}
				return results;
			}
			catch (CscException ex)
			{
				CSException inner = ex.InnerException as CSException;
				DialogUtils.ShowError(string.Format(Resources.Utils_UpdateObjects_Error_Text, string.Empty, inner?.ErrorCode ?? 0, ex.Message), Resources.Utils_UpdateObjects_Server_Error, Resources.Utils_UpdateObjects_Error);
			}
			return null;
		}

		/// <summary>
		/// The single result is the first and only element of the list.
		/// </summary>
		public static async Task<UpdateResult> UpdateObjectsAsync(UpdateRequest request, DatabaseType databaseType, CancellationToken cancellationToken = default)
		{
			return (await UpdateObjectsAsync(new List<UpdateRequest> {request}, databaseType, cancellationToken))[0];
		}

		public static async Task<UpdateResult> UpdateObjectsAsync(UpdateRequest request, CancellationToken cancellationToken = default)
		{
			return await UpdateObjectsAsync(request, DatabaseType.Main, cancellationToken);
		}

		/// <summary>
		/// Unlike the public overload, this one attaches no AfterCreate handler and runs no context
		/// action. It returns null when the type has no default view.
		/// </summary>
		private static CsObjectViewDialogResult CreateCSObject(Type objectType, ResourceContext context)
		{
			CsObjectInfo info = ServerModelHelpers.GetCsObjectInfo(objectType);
			if (info.DefaultViewType != null)
			{
				IView view = (IView) Activator.CreateInstance(info.DefaultViewType);
				ICsObjectEditor editor = ((ICsObjectEditorProvider) view.ViewModel).CsObjectEditor;
				editor.Context = context;
				editor.CreateObject();
				return (CsObjectViewDialogResult) DialogUtils.ShowDialogView((Control) view);
			}
			return null;
		}

		/// <summary>
		/// For each deleted channel that still has a parent, a cloned update with ParentId 0 is
		/// appended after the existing operations. Example: deleting channel 30 under device 8 adds
		/// an Update of a copy of 30 with ParentId 0. A snapshot of the list is iterated because
		/// the loop appends to the same list.
		/// </summary>
		private static void FixUpdateRequest(UpdateRequest request)
		{
			foreach (UpdateRequestObject ro in request.UpdateRequestObjects.ToList())
			{
				if (ro.OperationType == RequestOperationType.Delete && ro.CSObject.ObjectType == CSObjectTypes.DeviceChannel)
				{
					if (ro.CSObject is DeviceChannel channel && channel.ParentId != 0)
					{
						DeviceChannel detached = channel.CloneEx();
						detached.ParentId = 0;
						request.UpdateRequestObjects.Add(detached.ToUpdateRequestObject());
					}
				}
			}
		}

		/// <summary>
		/// Unlike the synchronous UpdateObjects, this runs no CheckRequest and shows no dialog. The
		/// first failing result throws. A CscException raised inside the try block is caught by the
		/// same handler and wrapped once more.
		/// </summary>
		private static async Task<List<UpdateResult>> UpdateObjectsAsync(List<UpdateRequest> requests, DatabaseType databaseType = DatabaseType.Main, CancellationToken cancellationToken = default)
		{			
			try
			{

				List<UpdateResult> list = await Globals.CurrentSession.DataManager.UpdateObjectsAsync(databaseType, requests, cancellationToken);
				for (int i = 0; i < requests.Count; i++)
				{
					UpdateRequest request = requests[i];
					UpdateResult response = list[i];
					if (response.ErrorCode != 0)
					{
						string operation = string.Empty;
						if (!TryProcessError(request, response, out string message))
						{
							message = CSException.GetErrorMessage(response.ErrorCode);
						}
						int cookie = response.Cookie;
						UpdateRequestObject requestObject = request.UpdateRequestObjects.FirstOrDefault(x => x.Cookie == cookie);
						if (requestObject != null)
						{
							ICSObject obj = requestObject.CSObject;
							string objDescription = requestObject.OperationType == RequestOperationType.New
								                          ? obj is IResource iResource
									                            ? string.Format(Resources.Utils_UpdateObjects_RequestOperationType_IsNew_Resource_Format, iResource.Type, iResource.Title)
									                            : string.Format(Resources.Utils_UpdateObjects_RequestOperationType_IsNew_NoResource_Format, obj.ObjectType)
								                          : obj is IResource resource
									                            ? string.Format(Resources.Utils_UpdateObjects_RequestOperationType_NotNew_Resource_Format, resource.Type, resource.Id, resource.Title)
									                            : string.Format(Resources.Utils_UpdateObjects_RequestOperationType_NotNew_NoResource_Format, obj.ObjectType, obj.Id);
							switch (requestObject.OperationType)
							{
								case RequestOperationType.Update:
									operation = string.Format(Resources.Utils_UpdateObjects_OperationType_Update, objDescription);
									break;
								case RequestOperationType.Delete:
									operation = string.Format(Resources.Utils_UpdateObjects_OperationType_Delete, objDescription);
									break;
								case RequestOperationType.New:
									operation = string.Format(Resources.Utils_UpdateObjects_OperationType_New, objDescription);
									break;
								default:
									operation = string.Format(Resources.Utils_UpdateObjects_OperationType_Default, objDescription);
									break;
							}
						}
						throw new CscException(string.Format(Resources.Utils_UpdateObjects_Error_Text, operation, response.ErrorCode, message), response.ErrorCode);
					}
				}
				return list;
			}
			catch (CscException ex)
			{
				CSException inner = ex.InnerException as CSException;
				throw new CscException(string.Format(Resources.Utils_UpdateObjects_Error_Text, string.Empty, inner?.ErrorCode ?? 0, ex.Message), ex);
			}			
		}

		/// <summary>
		/// Shows the same text that GetExceedingLicensesMessage builds, inside an error dialog.
		/// </summary>
		public static void ShowExceedingLicensesMessage(Dictionary<ModelLicenses, int> requiredLicenses)
		{
			DialogUtils.ShowError(GetExceedingLicensesMessage(requiredLicenses), Resources.Utils_ExceedingLicensesMessage_Header, Resources.Utils_ExceedingLicensesMessage_Caption);
		}

		/// <summary>
		/// Over-usage values are stored as negatives, so they are negated for display. Example: a
		/// pair with value -3 is shown as 3 more channels required. Key 0 is labelled as regular
		/// video channels, and an unnamed license falls back to its enum text.
		/// </summary>
		public static string GetExceedingLicensesMessage(Dictionary<ModelLicenses, int> requiredLicenses)
		{
			string exceedingLicenses = string.Join(Environment.NewLine, requiredLicenses.Select(pair =>
			{
				string licenseName = pair.Key == 0
					                     ? Resources.Utils_ExceedingLicensesMessage_Regular_video_channels
					                     : License.GetModelLicenseName(pair.Key) ?? $"{pair.Key}";
				return string.Format(Resources.Utils_ExceedingLicensesMessageMoreChannelsRequiredFormat, licenseName, -pair.Value);
			}));
			return string.Format(Resources.Utils_ExceedingLicensesMessage_Message, exceedingLicenses);
		}

		/// <summary>
		/// Without a license or a verifier the result is empty. A negative value from AddLicense is
		/// a shortfall, and shortfalls are summed under the license each model license requires.
		/// Example: two model licenses that need the same license, short by 2 and by 1, give -3
		/// under it.
		/// </summary>
		public static Dictionary<ModelLicenses, int> CalculateExceedingLicenses(Session session, Dictionary<ModelLicenses, int> activeChannels)
		{
			LicenseVerifier verifier = session.License?.CreateVerifier();
			Dictionary<ModelLicenses, int> overLimit = new Dictionary<ModelLicenses, int>();
			if (verifier == null)
			{
				return overLimit;
			}
			foreach (KeyValuePair<ModelLicenses, int> pair in activeChannels)
			{
				int overUsage = verifier.AddLicense(pair.Key, pair.Value);
				if (overUsage < 0)
				{
					ModelLicenses requredLicense = License.GetRequredLicence(pair.Key);
					overUsage += overLimit.GetValueOrDefault(requredLicense);
					overLimit[requredLicense] = overUsage;
				}
			}
			return overLimit;
		}

		/// <summary>
		/// Only a central-server session is checked. Missing counts or no shortfall give true.
		/// Otherwise the shortfall message is shown and false is returned.
		/// </summary>
		public static async Task<bool> CheckExceedingLicenses(Session session)
		{
			if (!session.IsCentralServer)
			{
				return true;
			}
			Dictionary<ModelLicenses, int> activeChannels = await session.DataManager.DoAsync(x => x.GetActiveChannelCount());
			if (activeChannels == null)
			{
				return true;
			}
			Dictionary<ModelLicenses, int> overLimit = CalculateExceedingLicenses(session, activeChannels);			
			if (!overLimit.Any())
			{
				return true;
			}

			ShowExceedingLicensesMessage(overLimit);
			return false;
		}
	}
}
