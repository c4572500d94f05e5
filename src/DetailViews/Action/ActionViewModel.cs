/*
 * Runs the editor for one action resource, where the selected action type decides which page is
 * shown and loaded. The constructor builds the sorted list of types a new action may take,
 * filtered by enabled features. It also registers page infos whose delegates read ActionType each
 * time they are evaluated. ActionType is set from the context or the loaded resource, or from the
 * type picker opened when the view is shown. Each change reloads the pages, moves the active page
 * along, and hands the remembered target to the new page when that page accepts it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.UserControls;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class ActionViewModel : ResourceViewModel<CentralServer.Action>
    {
        #region Fields

        /// <summary>
        /// Backing value only; changes must go through ActionType so that the pages reload and the
        /// target carries over.
        /// </summary>
        private CentralServer.ActionTypes _actionType;

        /// <summary>
        /// Target kept across type switches. It is set from Context.ApplyTo or taken from the
        /// outgoing ActionDetailViewModel, then offered to the incoming page.
        /// </summary>
        private CentralServer.IResource _target;

        /// <summary>
        /// Maps each action type that has its own page to that page. Each page value appears once,
        /// so each mapped page belongs to exactly one type. None maps to UnknownAction. Types
        /// missing from this map fall back to DefaultAction through GetPageViewType.
        /// </summary>
        private readonly IDictionary<CentralServer.ActionTypes, PageViewType> _knownPages = new Dictionary<CentralServer.ActionTypes, PageViewType>
        {
            {CentralServer.ActionTypes.None, PageViewType.UnknownAction},

            #region Known Pages
            {CentralServer.ActionTypes.WriteToApplicationLog, PageViewType.WriteToApplicationLogAction},
            {CentralServer.ActionTypes.WriteToAuditLog, PageViewType.WriteToAuditLogAction},
            {CentralServer.ActionTypes.ActivateRecordingProfile, PageViewType.ActivateRecordingProfileAction},
            {CentralServer.ActionTypes.ActivateSubstreamRecordingProfile, PageViewType.ActivateSubstreamRecordingProfileAction},
            {CentralServer.ActionTypes.SendMail, PageViewType.SendMailAction},
            {CentralServer.ActionTypes.SendMailAndSnapshot, PageViewType.SendMailAndSnapshotAction},
            {CentralServer.ActionTypes.SendSms, PageViewType.SendSmsAction},
            {CentralServer.ActionTypes.RunProgram, PageViewType.RunProgramAction},
            {CentralServer.ActionTypes.ActivatePtzPreset, PageViewType.ActivatePtzPresetAction},
            {CentralServer.ActionTypes.ActivatePtzTour, PageViewType.ActivatePtzTourAction},
            {CentralServer.ActionTypes.ControlDigitalOutput, PageViewType.ControlDigitalOutputAction},
            {CentralServer.ActionTypes.PopupObject, PageViewType.PopupObjectAction},
            {CentralServer.ActionTypes.HighlightOnMap, PageViewType.HighlightOnMapAction},
            {CentralServer.ActionTypes.SendHttpRequest, PageViewType.SendHttpRequestAction},
            {CentralServer.ActionTypes.SnmpTrap, PageViewType.SnmpTrapAction},
            {CentralServer.ActionTypes.CreateBookmark, PageViewType.CreateBookmarkAction},
            {CentralServer.ActionTypes.SendEventToClient, PageViewType.SendEventToClientAction },
            {CentralServer.ActionTypes.ExternalService, PageViewType.ExternalServiceAction },
            {CentralServer.ActionTypes.ExportSnapshot, PageViewType.ExportSnapshotAction },
            {CentralServer.ActionTypes.StartAudioOutput,PageViewType.StartAudioOutputAction },
            {CentralServer.ActionTypes.StopAudioOutput, PageViewType.StopAudioOutputAction  },
            {CentralServer.ActionTypes.BolidOrion, PageViewType.BolidOrionAction  },
            {CentralServer.ActionTypes.ControlAccessControlDoor, PageViewType.ManageAccessControlDoorAction },
            {CentralServer.ActionTypes.OpcClient, PageViewType.OpcClientAction },
            {CentralServer.ActionTypes.Channel, PageViewType.ChannelAction },
            {CentralServer.ActionTypes.MqttClientCommand, PageViewType.MqttClientAction },
            {CentralServer.ActionTypes.ModbusClient, PageViewType.ModbusClientAction },
            {CentralServer.ActionTypes.AccessControl, PageViewType.AccessControlAction },
            {CentralServer.ActionTypes.ControlAccessControlPartition, PageViewType.ManageAccessControlPartitionAction},
            {CentralServer.ActionTypes.ControlAccessControlZone, PageViewType.ManageAccessControlZoneAction},
            {CentralServer.ActionTypes.ControlAccessControlOutput, PageViewType.ManageAccessControlOutputAction}
            #endregion
        };

        #endregion

        #region Constructors

        public ActionViewModel()
            : base(DatabaseType.MainDatabase)
        {
            // Evaluated once, so a feature enabled after construction does not change the offered
            // types. The list is ordered by the enum display name using the default string
            // comparer.
            KnownNewActionTypes = GetNewActionTypes()
                .OrderBy(x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter),
                    UiGlobals.Comparers.DefaultStringComparer)
                .ToList();

            // One page info per map entry, including None, so that UnknownAction is registered
            // like any other page.
            foreach (var kvKnownPages in _knownPages)
            {
                // The delegates capture this page value and read ActionType when they are called,
                // so visibility follows later type changes without registering again.
                var pageViewType = kvKnownPages.Value;
                PageViewModelInfos.Register(new PageViewModelInfo(pageViewType)
                {
                    IsVisibleDelegate = () => IsPageVisible(pageViewType, ActionType),
                    IsEnabledDelegate = () => IsPageVisible(pageViewType, ActionType),
                    IsLoadableDelegate = () => IsPageVisible(pageViewType, ActionType)
                });
            }

            // The fallback page is active only for types outside the map. Because None is mapped,
            // an action with type None shows UnknownAction rather than this page.
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.DefaultAction)
            {
                IsVisibleDelegate = () => !_knownPages.ContainsKey(ActionType),
                IsEnabledDelegate = () => !_knownPages.ContainsKey(ActionType),
                IsLoadableDelegate = () => !_knownPages.ContainsKey(ActionType)
            });

            // CanExecute limits the picker to new actions whose type is not fixed by the context.
            SelectActionTypeCommand = new HardCommand(ExecuteSelectActionTypeCommand, CanExecuteSelectActionTypeCommand);
            Shown += ActionViewModel_Shown;
        }

        #endregion

        #region Properties

        public ActionTypes ActionType
        {
            get { return _actionType; }
            set
            {
                // Save current target in case the next page view model is also ActionDetailViewModel
                var oldPageViewType = GetPageViewType(_actionType);
                // If the outgoing page's view model is not an ActionDetailViewModel, the
                // previously remembered _target is kept unchanged.
                var oldViewModel = PageViewModelInfos[oldPageViewType].ViewModel as ActionDetailViewModel;
                _target = oldViewModel != null ? oldViewModel.GetTarget() : _target;

                // Assigned before ReloadPages because the page delegates read ActionType while the
                // pages reload.
                _actionType = value;
                var pageViewType = GetPageViewType(_actionType);

                ReloadPages();
                // The active view follows the type only if the user was on the old type's page;
                // any other active page stays selected.
                if (ActiveViewType == oldPageViewType)
                {
                    ActiveViewType = pageViewType;
                }

                // The target is handed over only when several checks all hold. It must be non-null
                // with a nonzero Id, the type must not be None, and the session's map must list
                // the target's type for this action type. A missing session or map makes the
                // comparison false, so nothing is assigned.
                if (PageViewModelInfos[pageViewType].ViewModel is ActionDetailViewModel vm
                    && _target != null
                    && _actionType != ActionTypes.None
                    && _target.Id != 0
                    && Globals.CurrentSession?.ActionTypeMap?.GetValueOrDefault(_actionType)?.Contains(_target.Type) == true)
                {
                    vm.TargetId = _target.Id;
                }
            }
        }

        public IReadOnlyList<CentralServer.ActionTypes> KnownNewActionTypes { get; }

        #endregion

        #region ICommands

        public ICommand SelectActionTypeCommand { get; }

        #endregion

        #region Events

        /// <summary>
        /// Steps run in this order: copy source first, then ApplyTo, which overrides it, then a
        /// fallback for new actions still at None.
        /// </summary>
        protected override void LoadContext()
        {
            base.LoadContext();

            if (Context == null)
            {
                return;
            }

            // A copied type is used only if it is offered for new actions; otherwise the type
            // stays as it was.
            if (Context.CopyFrom is CentralServer.Action action
                && KnownNewActionTypes.Contains(action.ActionType))
            {
                ActionType = action.ActionType;
            }

            if (Context.ApplyTo != null)
            {
                // Stored before setting ActionType so the setter can hand it to the new page. The
                // setter replaces it if the outgoing page supplies a target of its own.
                _target = Context.ApplyTo;

                // Picks the first action type whose allowed target types include the ApplyTo type
                // and which is also offered. Intersect keeps the session map's order, not the
                // sorted order. If no type matches, the enum's default value is assigned.
                ActionType = Globals.CurrentSession.ActionTypeMap
                    .Where(x => x.Value.Contains(Context.ApplyTo.Type))
                    .Select(x => x.Key)
                    .Intersect(KnownNewActionTypes)
                    .FirstOrDefault();
            }

            // Example: a new action with no copy source or target gets the first type in the
            // name-sorted list, or the enum default if that list is empty.
            if (CsObject.IsNew() && ActionType == CentralServer.ActionTypes.None)
            {
                ActionType = KnownNewActionTypes.FirstOrDefault();
            }
        }

        protected override void OnLoaded(CentralServer.Action resource)
        {
            base.OnLoaded(resource);

            // Saved actions take their type from the resource; new ones keep whatever LoadContext
            // chose.
            if (!resource.IsNew())
            {
                ActionType = resource.ActionType;
            }
        }

        #endregion

        #region Event Handlers

        private void ActionViewModel_Shown(object sender, EventArgs e)
        {
            // Opens the type picker each time the view is shown. The command's CanExecute
            // predicate is true only for new actions whose context leaves the type open, since the
            // type of a saved action is fixed.
            SelectActionTypeCommand.Execute(null);
        }

        private bool CanExecuteSelectActionTypeCommand()
        {
            // A null Context counts as not fixed, so new actions without a context can still
            // choose a type.
            return CsObject.IsNew() && Context?.IsActionTypeFixed != true;
        }
        private void ExecuteSelectActionTypeCommand()
        {
            // Grid items are built from the offered types. The preselected item is the one whose
            // Id equals the current type, or null when the current type is not offered.
            var items = EventActionTreeUtils.GetItemDescriptionGridItems<CentralServer.ActionTypes, CentralServer.ActionCategory>(KnownNewActionTypes, default, Resources.SelectActionType_OtherActions);
            var selected = items.FirstOrDefault(x => Equals(x.Id, ActionType));

            // The selector calls this delegate to get its rows, sorted by category and then by
            // text.
            var svm = new SingleItemSelectorViewModel<CategorizedItemGridItem>(() => items.OrderBy(x => x.Category).ThenBy(x => x.Text, UiGlobals.Comparers.DefaultStringComparer))
            {
                Caption = Resources.ActionViewModel_Select_action_type,
                Current = selected,
                IconBitmap = Images.icon_16_action
            };

            var view = new ViewWrapper
            {
                View = new CategorizedItemGridView
                {
                    ViewModel = svm,
                    TableCaption = Resources.ActionViewModel_Available_action_types
                },
                ViewHeaderControlMode = CscViewHeaderControl.ViewHeaderControlMode.Simple
            };

            // The cast requires the dialog to return a bool. A cancelled dialog or an empty
            // selection leaves ActionType unchanged.
            var r = (bool)DialogUtils.ShowDialogView(view, null);
            if (r && svm.Current != null)
            {
                ActionType = (CentralServer.ActionTypes)svm.Current.Id;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// The order here does not matter because the constructor sorts the result. None is never
        /// yielded, so it is never offered, and feature-gated types appear only when their feature
        /// is enabled.
        /// </summary>
        private IEnumerable<CentralServer.ActionTypes> GetNewActionTypes()
        {
            yield return CentralServer.ActionTypes.WriteToApplicationLog;
            yield return CentralServer.ActionTypes.WriteToAuditLog;
            yield return CentralServer.ActionTypes.ActivateRecordingProfile;
            yield return CentralServer.ActionTypes.ActivateSubstreamRecordingProfile;
            yield return CentralServer.ActionTypes.SendMail;
            yield return CentralServer.ActionTypes.SendMailAndSnapshot;
            yield return CentralServer.ActionTypes.SendSms;
            yield return CentralServer.ActionTypes.RunProgram;
            yield return CentralServer.ActionTypes.ActivatePtzPreset;
            yield return CentralServer.ActionTypes.ActivatePtzTour;
            yield return CentralServer.ActionTypes.ControlDigitalOutput;
            if (Globals.Features.Contains(Feature.VideoWall))
            {
                yield return CentralServer.ActionTypes.PopupObject;
            }
            yield return CentralServer.ActionTypes.HighlightOnMap;
            yield return CentralServer.ActionTypes.SendHttpRequest;
            yield return CentralServer.ActionTypes.SnmpTrap;
            yield return CentralServer.ActionTypes.CreateBookmark;
            yield return CentralServer.ActionTypes.SendEventToClient;
            if (Globals.Features.Contains(Feature.ExternalServices))
            {
                yield return CentralServer.ActionTypes.ExternalService;
            }
            yield return CentralServer.ActionTypes.ExportSnapshot;
            yield return CentralServer.ActionTypes.StartAudioOutput;
            yield return CentralServer.ActionTypes.StopAudioOutput;
            if (Globals.Features.Contains(Feature.BolidOrion))
            {
                yield return CentralServer.ActionTypes.BolidOrion;
            }
            if (Globals.Features.Contains(Feature.AccessControl))
            {
                yield return CentralServer.ActionTypes.ControlAccessControlDoor;
            }

            if (Globals.Features.Contains(Feature.AccessControl))
            {
                yield return CentralServer.ActionTypes.AccessControl;
            }

            if (Globals.Features.Contains(Feature.AccessControl))
            {
                yield return CentralServer.ActionTypes.ControlAccessControlPartition;
            }

            if (Globals.Features.Contains(Feature.AccessControl))
            {
                yield return CentralServer.ActionTypes.ControlAccessControlZone;
            }

            if (Globals.Features.Contains(Feature.AccessControl))
            {
                yield return ActionTypes.ControlAccessControlOutput;
            }

            if (Globals.Features.Contains(Feature.OpcClient))
            {
                yield return CentralServer.ActionTypes.OpcClient;
            }
            yield return CentralServer.ActionTypes.Channel;
            yield return CentralServer.ActionTypes.MqttClientCommand;
            yield return CentralServer.ActionTypes.ModbusClient;
        }

        /// <summary>
        /// Types outside the map, for example one added later to the enum, resolve to the generic
        /// DefaultAction page.
        /// </summary>
        private PageViewType GetPageViewType(CentralServer.ActionTypes actionType)
        {
            if (!_knownPages.TryGetValue(actionType, out var r))
            {
                return PageViewType.DefaultAction;
            }

            return r;
        }

        /// <summary>
        /// A type outside the map returns false for every mapped page, including UnknownAction,
        /// which leaves only DefaultAction visible. Example: with SendSms, SendSmsAction yields
        /// true and SendMailAction yields false.
        /// </summary>
        private bool IsPageVisible(PageViewType pageViewType, CentralServer.ActionTypes type)
        {
            if (!_knownPages.ContainsKey(type))
            {
                return false;
            }

            return _knownPages
                .Where(x => x.Value == pageViewType)
                .Select(x => x.Key)
                .Contains(type);
        }

        #endregion
    }
}
