/*
 * Edits an action that sends an event to a client: a user or user group target, a message, a set
 * of delivery flags and an audio number. The target lives in SendToProperty, whose Updating
 * handler refreshes its text and image from the cached resource. The other values are kept in the
 * decoded SendEventToClientData. Load fills the audio choices 1 to 10, decodes the stored data,
 * resets the target to ResourceParameterId and sets audio 1 for new actions before resetting
 * change tracking. Save writes the target id back and encodes the data.
 */
using Csc.Data.Localization;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using CentralServer;
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class SendEventToClientActionDetailViewModel : ActionDetailViewModel
    {
        #region Private Members

        /// <summary>
        /// Starts non-null, so the flag and message properties can be read before Load; Load
        /// replaces it with decoded or fresh data.
        /// </summary>
        private SendEventToClientData _data = new SendEventToClientData();

        #endregion

        #region Construction

        /// <summary>
        /// Fixed choices for AudioId. Load clears and refills them on each call, so repeated loads
        /// still hold exactly ten entries.
        /// </summary>
        public BindingList<LookupEntry<int>> AudioIds { get; } = new BindingList<LookupEntry<int>>();

        public SendEventToClientActionDetailViewModel() : base(ActionTypes.SendEventToClient, UseOption.OptionallyUsed)
        {
            SelectSendToCommand = new HardCommand(ExecuteSelectSendToCommand, CanExecuteSelectSendToCommand);
            // The target starts at id 0 until Load resets it to the stored parameter id.
            SendToProperty = new ImageTextProperty(0);
            SendToProperty.Updating += SendToProperty_Updating;
            RegisterSubModel(() => SendToProperty);
        }

        #endregion

        #region Properties

        public ICommand SelectSendToCommand { get; private set; }

        private void ExecuteSelectSendToCommand()
        {
            // Value is cast to int here, in the Updating handler and in Save, so it has to hold an
            // int id.
            var selected = new Resource {Id = (int) SendToProperty.Value};
            IResource resource = selected;

            // Only a true result changes the target, and the returned resource's id becomes the
            // new value.
            if (Garvanex.Shell.Views.Common.Utils.SelectUserOrUserGroup(ref resource, true))
            {
                SendToProperty.Value = resource.Id;
            }
        }

        private bool CanExecuteSelectSendToCommand()
        {
            return true;
        }

        private void SendToProperty_Updating(object sender, EventArgs e)
        {
            // Text comes from the display-name formatter and the image from the cached resource
            // with the same id.
            SendToProperty.Text = SendToProperty.Value.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter);
            SendToProperty.Image = Globals.CurrentSession.DataReader
                .GetCachedItem<Resource>((int) SendToProperty.Value, DatabaseType.MasterDb)
                .GetImage16();
        }

        [TrackChanges(TrackChangesDetectionOptions.ResetOnChange)]
        public ImageTextProperty SendToProperty { get; private set; }

        [TrackChanges]
        private SendEventToClientFlags Flags
        {
            get => _data.Flags;
            [UsedImplicitly] set => SetProperty2(() => _data.Flags, x => _data.Flags = x, value);
        }

        public bool IsAlertPane
        {
            get => Flags.HasFlag(SendEventToClientFlags.Alert);
            set
            {
                // Example: with Alert and Message set, clearing IsMessageBox runs Flags &=
                // ~Message and leaves only Alert.
                if (value)
                    Flags |= SendEventToClientFlags.Alert;
                else Flags &= ~SendEventToClientFlags.Alert;
            }
        }

        public bool IsMessageBox
        {
            get => Flags.HasFlag(SendEventToClientFlags.Message);
            set
            {
                if (value)
                    Flags |= SendEventToClientFlags.Message;
                else Flags &= ~SendEventToClientFlags.Message;
            }
        }

        public bool IsNotificationPane
        {
            get => Flags.HasFlag(SendEventToClientFlags.Notification);
            set
            {
                if (value)
                    Flags |= SendEventToClientFlags.Notification;
                else Flags &= ~SendEventToClientFlags.Notification;
            }
        }

        public bool IsMobileApp
        {
            get => Flags.HasFlag(SendEventToClientFlags.MobileApp);
            set
            {
                if (value)
                    Flags |= SendEventToClientFlags.MobileApp;
                else Flags &= ~SendEventToClientFlags.MobileApp;
            }
        }

        public bool IsPlayAudio
        {
            get => Flags.HasFlag(SendEventToClientFlags.PlayAudio);
            set
            {
                if (value)
                    Flags |= SendEventToClientFlags.PlayAudio;
                else Flags &= ~SendEventToClientFlags.PlayAudio;
            }
        }

        [TrackChanges]
        public string Message
        {
            get => _data.Message;
            [UsedImplicitly] set => SetProperty2(() => _data.Message, x => _data.Message = x, value);
        }

        [TrackChanges]
        public int AudioId
        {
            get => _data.AudioId;
            [UsedImplicitly] set => SetProperty2(() => _data.AudioId, x => _data.AudioId = x, value);
        }

        #endregion

        #region Base Overrides
        
        public override void Load(ICSObject resource, ObjectResult response)
        {
            AudioIds.Clear();
            // Values 1 to 10, each shown as its own number. They are filled before the type check,
            // so the list exists even when Load returns early.
            for (int i = 1; i < 11; i++)
            {
                AudioIds.Add(new LookupEntry<int>(i, i.ToString()));
            }

            var action = (CentralServer.Action) resource;

            // A saved action of another type is left untouched, while a new action is loaded from
            // fresh data.
            if (!resource.IsNew() && action.ActionType != MyActionType)
                return;

            base.Load(resource, response);

            _data = action.ActionType == MyActionType
              ? ParameterHelper.DecodeAsSendEventToClientData(action)
              : new SendEventToClientData();
            SendToProperty.Reset(action.ResourceParameterId);

            // New actions default to audio 1, the first entry in AudioIds, and this is assigned
            // before ResetChanges.
            if (resource.IsNew())
            {
                AudioId = 1;
            }

            ResetChanges();
            UpdateState();
        }

        /// <summary>
        ///		<para>Saves the already validated state into the supplied ICSObject.</para>
        /// </summary>
        /// <param name="resource">		The action window is targeted to. </param>
        /// <param name="request">		The settings and request information. </param>
        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);

            var action = (CentralServer.Action) resource;
            // Only the target goes into ResourceParameterId; flags, message and audio travel in
            // the encoded data.
            action.ResourceParameterId = (int) SendToProperty.Value;
            ParameterHelper.Encode(_data, action);
        }
        
        protected override string GenerateTitle()
        {
            // GetTarget may yield null, leaving resourceTitle null, which string.Format writes as
            // an empty string.
            string resourceTitle = GetTarget()?.Title;
            string identTitle = Csc.Data.Localization.Utils.GetDisplayName(MyActionType);

            return string.Format(Resources.SendMailActionDetailViewModel_GenerateTitle_Format, resourceTitle,
                identTitle);
        }

        #endregion
    }
}
