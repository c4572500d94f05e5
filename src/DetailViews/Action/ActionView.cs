/*
 * Builds the detail view for action objects by filling a table that maps each PageViewType action
 * kind to a ViewInfo entry. Each entry holds a display text, an image, a factory that wraps a
 * detail control around a view model it is given, and a second factory that creates a fresh view
 * model for that kind. The constructor runs InitializeComponent first, then registers every entry,
 * and attaches an ActionViewModel only after the table is complete. The designer region sets up
 * layout and resources, and Dispose releases the designer component container before handing off
 * to the base class.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

using Csc.Infrastructure.Bindings;
using Csc.Views;
using CentralServer;
using Csc.Data;

#endregion

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// Adds no behaviour of its own beyond the constructor's registrations and the designer setup;
    /// the table in ViewInfos decides which detail control and view model belong to each action
    /// kind.
    /// </summary>
    public class ActionView : CsObjectView
    {
        #region Constructors

        /// <summary>
        /// Entries are registered only here. A new action kind needs its own ViewInfos.Add call
        /// with a PageViewType key that is not already used. The 33 keys below are all distinct, so
        /// adding one that repeats an existing key would mean two entries for one action kind.
        /// </summary>
        public ActionView()
        {
            // Designer setup runs before anything else, so the control's name, resources and
            // layout are in place before page entries and the view model are added.
            InitializeComponent();

            // Every entry below follows this shape. ViewGenerator gets a view model as vm, gives
            // it to a new detail control through ViewModel, sets the control's Margin to zero so
            // no spacing is added around it, and returns the control inside a ViewWrapper with a
            // caption. ViewModelGenerator is a separate factory that uses new each time it runs,
            // so two calls never return the same view-model object and pages do not share
            // view-model state through it.
            this.ViewInfos.Add(PageViewType.UnknownAction, new ViewInfo()
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    // Nothing is cached. Each call of the generator creates both a fresh detail
                    // control and a fresh wrapper, so repeated calls give separate controls, each
                    // bound to whatever view model is passed in that call.
                    var wrapper = new ViewWrapper
                    {
                        View = new UnknownActionDetailView
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.ActionView_Str_Details
                    };
                    // The generator returns the wrapper, not the bare control. For the entries
                    // that use ActionView_Str_Details, the wrapper's Caption and the entry's Text
                    // come from that same resource.
                    return wrapper;
                },
                ViewModelGenerator = () => new UnknownActionDetailViewModel()
            });

            // Same shape as the UnknownAction entry above; only the detail control type and the
            // view-model type differ.
            this.ViewInfos.Add(PageViewType.WriteToApplicationLogAction, new ViewInfo()
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    // Built exactly like the UnknownAction wrapper, with the application-log
                    // control in place of the unknown-action one.
                    var wrapper = new ViewWrapper
                    {
                        View = new WriteToApplicationLogActionDetailView
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.ActionView_Str_Details
                    };
                    return wrapper;
                },
                ViewModelGenerator = () => new WriteToApplicationLogActionDetailViewModel()
            });

            // A separate key, control and view model from the application-log entry, so the two
            // log pages can change independently even though their text and image match.
            this.ViewInfos.Add(PageViewType.WriteToAuditLogAction, new ViewInfo()
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    var wrapper = new ViewWrapper
                    {
                        View = new WriteToAuditLogActionDetailView
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.ActionView_Str_Details
                    };
                    return wrapper;
                },
                ViewModelGenerator = () => new WriteToAuditLogActionDetailViewModel()
            });

            // This entry and the substream entry below share
            // ActivateRecordingProfileActionDetailView and the same view-model class. Only the
            // ActionTypes value passed to the view-model constructor tells them apart:
            // ActivateRecordingProfile here, ActivateSubstreamRecordingProfile below. Changing that
            // argument changes which kind of profile the page edits.
            this.ViewInfos.Add(PageViewType.ActivateRecordingProfileAction, new ViewInfo()
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    // This control type is the same one the substream entry below creates, so the
                    // control alone does not decide which profile kind is edited. That comes from
                    // the view model passed in as vm.
                    var wrapper = new ViewWrapper
                    {
                        View = new ActivateRecordingProfileActionDetailView
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.ActionView_Str_Details
                    };
                    return wrapper;
                },
                ViewModelGenerator = () => new ActivateRecordingProfileActionDetailViewModel(ActionTypes.ActivateRecordingProfile)
            });

            // Same page and view-model class as the recording-profile entry above, built with
            // ActionTypes.ActivateSubstreamRecordingProfile. Both entries must stay in step if the
            // view or view model changes.
            this.ViewInfos.Add(PageViewType.ActivateSubstreamRecordingProfileAction, new ViewInfo()
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    var wrapper = new ViewWrapper
                    {
                        View = new ActivateRecordingProfileActionDetailView
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.ActionView_Str_Details
                    };
                    return wrapper;
                },
                ViewModelGenerator = () => new ActivateRecordingProfileActionDetailViewModel(ActionTypes.ActivateSubstreamRecordingProfile)
            });

            // The mail entry and the mail-with-snapshot entry below use different control and
            // view-model types, so changing one page does not change the other.
            this.ViewInfos.Add(PageViewType.SendMailAction, new ViewInfo()
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    var wrapper = new ViewWrapper
                    {
                        View = new SendMailActionDetailView
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.ActionView_Str_Details
                    };
                    return wrapper;
                },
                ViewModelGenerator = () => new SendMailActionDetailViewModel()
            });

            // The view-model class for this key is SendMailAndSnapshotDetailViewModel, without the
            // Action word that the other view-model names carry. A search for a
            // ...ActionDetailViewModel name will not find it.
            this.ViewInfos.Add(PageViewType.SendMailAndSnapshotAction, new ViewInfo()
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    var wrapper = new ViewWrapper
                    {
                        View = new SendMailAndSnapshotActionDetailView
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.ActionView_Str_Details
                    };
                    return wrapper;
                },
                ViewModelGenerator = () => new SendMailAndSnapshotDetailViewModel()
            });

            // This generator declares the wrapper with its explicit ViewWrapper type instead of
            // var. It builds the same kind of result as the other entries.
            this.ViewInfos.Add(PageViewType.SendSmsAction, new ViewInfo()
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    ViewWrapper wrapper = new ViewWrapper
                    {
                        View = new SendSmsActionDetailView
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.ActionView_Str_Details
                    };
                    return wrapper;
                },
                ViewModelGenerator = () => new SendSmsActionDetailViewModel()
            });

            // RunProgramActionDetailView is created with an empty argument list before its object
            // initializer. In C# that is the same as the initializer-only form used in the other
            // entries.
            this.ViewInfos.Add(PageViewType.RunProgramAction, new ViewInfo()
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    var wrapper = new ViewWrapper
                    {
                        View = new RunProgramActionDetailView() 
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.ActionView_Str_Details
                    };
                    return wrapper;
                },
                ViewModelGenerator = () => new RunProgramActionDetailViewModel()
            });

            // PTZ preset and PTZ tour actions are separate keys with separate controls and view
            // models, not one page with a mode setting.
            this.ViewInfos.Add(PageViewType.ActivatePtzPresetAction, new ViewInfo()
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    var wrapper = new ViewWrapper
                    {
                        View = new ActivatePtzPresetActionDetailView
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.ActionView_Str_Details
                    };
                    return wrapper;
                },
                ViewModelGenerator = () => new ActivatePtzPresetActionDetailViewModel()
            });

            // Mirrors the preset entry above, with the tour control and view model in its place.
            this.ViewInfos.Add(PageViewType.ActivatePtzTourAction, new ViewInfo()
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    var wrapper = new ViewWrapper
                    {
                        View = new ActivatePtzTourActionDetailView
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.ActionView_Str_Details
                    };
                    return wrapper;
                },
                ViewModelGenerator = () => new ActivatePtzTourActionDetailViewModel()
            });

            // Registered with the shared Details text and Events image like the other
            // device-action entries before the OPC client entry.
            this.ViewInfos.Add(PageViewType.ControlDigitalOutputAction, new ViewInfo()
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    var wrapper = new ViewWrapper
                    {
                        View = new ControlDigitalOutputActionDetailView
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.ActionView_Str_Details
                    };
                    return wrapper;
                },
                ViewModelGenerator = () => new ControlDigitalOutputActionDetailViewModel()
            });

            // Popup and map-highlight actions each have their own control and view-model pair, so
            // neither page depends on the other's types.
            this.ViewInfos.Add(PageViewType.PopupObjectAction, new ViewInfo()
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    var wrapper = new ViewWrapper
                    {
                        View = new PopupObjectActionDetailView
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.ActionView_Str_Details
                    };
                    return wrapper;
                },
                ViewModelGenerator = () => new PopupObjectActionDetailViewModel()
            });

            this.ViewInfos.Add(PageViewType.HighlightOnMapAction, new ViewInfo()
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    var wrapper = new ViewWrapper
                    {
                        View = new HighlightOnMapActionDetailView
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.ActionView_Str_Details
                    };
                    return wrapper;
                },
                ViewModelGenerator = () => new HighlightOnMapActionDetailViewModel()
            });

            // The HTTP request and SNMP trap entries below follow the same pattern. Each call of
            // the view-model factory gives its page a new view-model instance.
            this.ViewInfos.Add(PageViewType.SendHttpRequestAction, new ViewInfo()
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    var wrapper = new ViewWrapper
                    {
                        View = new SendHttpRequestActionDetailView
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.ActionView_Str_Details
                    };
                    return wrapper;
                },
                ViewModelGenerator = () => new SendHttpRequestActionDetailViewModel()
            });

            this.ViewInfos.Add(PageViewType.SnmpTrapAction, new ViewInfo()
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    var wrapper = new ViewWrapper
                    {
                        View = new SnmpTrapActionDetailView
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.ActionView_Str_Details
                    };
                    return wrapper;
                },
                ViewModelGenerator = () => new SnmpTrapActionDetailViewModel()
            });

            // The bookmark, send-event-to-client, external-service and snapshot-export entries
            // that follow are independent registrations with their own control and view-model
            // types.
            this.ViewInfos.Add(PageViewType.CreateBookmarkAction, new ViewInfo()
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    var wrapper = new ViewWrapper
                    {
                        View = new CreateBookmarkActionDetailView
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.ActionView_Str_Details
                    };
                    return wrapper;
                },
                ViewModelGenerator = () => new CreateBookmarkActionDetailViewModel()
            });

            this.ViewInfos.Add(PageViewType.SendEventToClientAction, new ViewInfo()
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    var wrapper = new ViewWrapper
                    {
                        View = new SendEventToClientActionDetailView
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.ActionView_Str_Details
                    };
                    return wrapper;
                },
                ViewModelGenerator = () => new SendEventToClientActionDetailViewModel()
            });

            this.ViewInfos.Add(PageViewType.ExternalServiceAction, new ViewInfo()
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    var wrapper = new ViewWrapper
                    {
                        View = new ExternalServiceActionDetailView
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.ActionView_Str_Details
                    };
                    return wrapper;
                },
                ViewModelGenerator = () => new ExternalServiceActionDetailViewModel()
            });

            this.ViewInfos.Add(PageViewType.ExportSnapshotAction, new ViewInfo()
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    var wrapper = new ViewWrapper
                    {
                        View = new ExportSnapshotActionDetailView
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.ActionView_Str_Details
                    };
                    return wrapper;
                },
                ViewModelGenerator = () => new ExportSnapshotActionDetailViewModel()
            });

            // Starting and stopping audio output are two separate action kinds here, each with its
            // own control and view model, rather than one page switching between them.
            this.ViewInfos.Add(PageViewType.StartAudioOutputAction, new ViewInfo()
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    var wrapper = new ViewWrapper
                    {
                        View = new StartAudioOutputActionDetailView
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.ActionView_Str_Details
                    };
                    return wrapper;
                },
                ViewModelGenerator = () => new StartAudioOutputActionDetailViewModel()
            });

            this.ViewInfos.Add(PageViewType.StopAudioOutputAction, new ViewInfo()
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    var wrapper = new ViewWrapper
                    {
                        View = new StopAudioOutputActionDetailView
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.ActionView_Str_Details
                    };
                    return wrapper;
                },
                ViewModelGenerator = () => new StopAudioOutputActionDetailViewModel()
            });

            // Registered like the other action kinds. The key, the control and the view model all
            // use the BolidOrion name as it stands.
            this.ViewInfos.Add(PageViewType.BolidOrionAction, new ViewInfo()
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    var wrapper = new ViewWrapper
                    {
                        View = new BolidOrionActionDetailView
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.ActionView_Str_Details
                    };
                    return wrapper;
                },
                ViewModelGenerator = () => new BolidOrionActionDetailViewModel()
            });

            // From here through ModbusClientAction, and again for DefaultAction, the entry Text
            // comes from EventView_Text and the wrapper Caption from EventView_Caption. The other
            // entries use ActionView_Str_Details, so these pages can show a different label. The
            // image is still the Events image.
            this.ViewInfos.Add(PageViewType.OpcClientAction, new ViewInfo()
            {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    var wrapper = new ViewWrapper
                    {
                        View = new OpcClientActionDetailView
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.EventView_Caption
                    };
                    return wrapper;
                },
                ViewModelGenerator = () => new OpcClientActionDetailViewModel()
            });

            // Uses the EventView_Text and EventView_Caption pair, like the OPC client entry above.
            this.ViewInfos.Add(PageViewType.ChannelAction, new ViewInfo()
            {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    var wrapper = new ViewWrapper
                    {
                        View = new ChannelActionDetailView
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.EventView_Caption
                    };
                    return wrapper;
                },
                ViewModelGenerator = () => new ChannelActionDetailViewModel()
            });

            // Also labelled from the EventView resources. Its own control and view-model types
            // keep it apart from the OPC and Modbus pages.
            this.ViewInfos.Add(PageViewType.MqttClientAction, new ViewInfo()
            {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    var wrapper = new ViewWrapper
                    {
                        View = new MqttClientActionDetailView
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.EventView_Caption
                    };
                    return wrapper;
                },
                ViewModelGenerator = () => new MqttClientActionDetailViewModel()
            });

            // The last of the entries labelled from EventView_Text and EventView_Caption before
            // the access-control group returns to ActionView_Str_Details.
            this.ViewInfos.Add(PageViewType.ModbusClientAction, new ViewInfo()
            {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    var wrapper = new ViewWrapper
                    {
                        View = new ModbusClientActionDetailView
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.EventView_Caption
                    };
                    return wrapper;
                },
                ViewModelGenerator = () => new ModbusClientActionDetailViewModel()
            });

            // The five access-control entries from here on all build
            // AccessControlActionDetailView. The only thing that tells them apart is the
            // view-model class nested in ManageAccessControlSecurityItemActionDetailViewModel, so
            // one control type serves the general, door, partition, zone and output actions.
            this.ViewInfos.Add(PageViewType.AccessControlAction, new ViewInfo()
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    var wrapper = new ViewWrapper
                    {
                        View = new AccessControlActionDetailView
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.ActionView_Str_Details
                    };
                    return wrapper;
                },
                ViewModelGenerator = () => new ManageAccessControlSecurityItemActionDetailViewModel.AccessControlActionDetailViewModel()
            });

            // None of the five access-control pages has its own control type. A change to
            // AccessControlActionDetailView affects all of them at once.
            this.ViewInfos.Add(PageViewType.ManageAccessControlDoorAction, new ViewInfo()
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    var wrapper = new ViewWrapper
                    {
                        View = new AccessControlActionDetailView
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.ActionView_Str_Details
                    };
                    return wrapper;
                },
                ViewModelGenerator = () => new ManageAccessControlSecurityItemActionDetailViewModel.ManageAccessControlDoorActionDetailViewModel()
            });

            // Same control as the door entry. Only the nested partition view-model class differs.
            this.ViewInfos.Add(PageViewType.ManageAccessControlPartitionAction, new ViewInfo()
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    var wrapper = new ViewWrapper
                    {
                        View = new AccessControlActionDetailView
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.ActionView_Str_Details
                    };
                    return wrapper;
                },
                ViewModelGenerator = () => new ManageAccessControlSecurityItemActionDetailViewModel.ManageAccessControlPartitionActionDetailViewModel()
            });

            // Same control again, with the nested zone view-model class.
            this.ViewInfos.Add(PageViewType.ManageAccessControlZoneAction, new ViewInfo()
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    var wrapper = new ViewWrapper
                    {
                        View = new AccessControlActionDetailView
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.ActionView_Str_Details
                    };
                    return wrapper;
                },
                ViewModelGenerator = () => new ManageAccessControlSecurityItemActionDetailViewModel.ManageAccessControlZoneActionDetailViewModel()
            });

            // The last access-control entry, with the nested output view-model class. After this
            // the access-control group ends.
            this.ViewInfos.Add(PageViewType.ManageAccessControlOutputAction, new ViewInfo()
            {
                Text = Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    var wrapper = new ViewWrapper
                    {
                        View = new AccessControlActionDetailView
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.ActionView_Str_Details
                    };
                    return wrapper;
                },
                ViewModelGenerator = () => new ManageAccessControlSecurityItemActionDetailViewModel.ManageAccessControlOutputActionDetailViewModel()
            });

            // DefaultAction is registered like any other key and uses the EventView labels.
            // Nothing in this constructor maps other action kinds onto it.
            this.ViewInfos.Add(PageViewType.DefaultAction, new ViewInfo()
            {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Events),
                ViewGenerator = vm =>
                {
                    var wrapper = new ViewWrapper
                    {
                        View = new DefaultActionDetailView
                        {
                            Margin = new Padding(0),
                            ViewModel = vm
                        },
                        Caption = Resources.EventView_Caption
                    };
                    return wrapper;
                },
                ViewModelGenerator = () => new DefaultActionDetailViewModel()
            });

            // Set last, after all 33 entries are in ViewInfos. This ActionViewModel belongs to the
            // ActionView itself and is a different type from the per-page view models that the
            // ViewModelGenerator factories create.
            this.ViewModel = new ActionViewModel();
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// The usual control disposal pattern. disposing is true for an explicit Dispose call and
        /// false when called from a finalizer, and managed components are released only in the true
        /// case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components starts as null and InitializeComponent does not assign it, so this check
            // keeps Dispose from calling a method on null.
            if (disposing && (this.components != null))
            {
                // Disposes every component the designer container holds, each in turn.
                this.components.Dispose();
            }
            // The base call runs whether or not disposing is true, so CsObjectView and the
            // underlying control can release their own resources.
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer container for components that need disposal. Dispose above releases it only
        /// when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer-maintained setup. Layout is suspended while resources are applied to the
        /// control and its Name is set, so these changes do not each trigger a layout pass.
        /// ResumeLayout(false) then resumes without an immediate layout, and PerformLayout runs a
        /// single pass afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Garvanex.Shell.Views.DetailViews.User.UserView));
            this.SuspendLayout();
            // 
            // UserView
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "UserView";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
