/*
 * Keeps the editable list of message handlers for a channel and provides commands to create, edit,
 * delete, import and export them through modal dialogs. A handler is created either blank or from
 * a received notification message. When created from a message, the message XML is parsed, its
 * local namespace declarations are copied onto the handler, and a condition matching the message's
 * Topic text is added. Every change to the item list re-serializes all handlers into a snapshot. A
 * ChangesReset stores that snapshot as the baseline, so IsListChanged reports whether the list
 * differs from the last reset.
 */
namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.XPath;
    using Csc.Infrastructure.Bindings;
    using Csc.Infrastructure.Bindings.Commands;
    using Csc.Infrastructure.Serialization;
    using Csc.Infrastructure.Utililities;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using VMSManagedDevices.Serialization;
    using VMSManagedDevices.Serialization.Data;
    /// <summary>
    /// Change tracking is done by comparing two serialized snapshots rather than by flagging
    /// individual edits, so an edit that restores the earlier content counts as unchanged.
    /// </summary>
    public class MessageHandlersViewModel : ChangeableViewModel
    {
        /// <summary>
        /// Built once in the constructor and passed this instance;
        /// ExecuteShowNotificationMessagesCommand reuses the same object every time it opens the
        /// messages dialog.
        /// </summary>
        private readonly Messages.MessagesDialogViewModel _messagesDialogViewModel;

        /// <summary>
        /// Serialized form of all handlers in list order, refreshed by Items_ListChanged; stays
        /// null until the list first changes.
        /// </summary>
        private string _current;
        /// <summary>
        /// Baseline snapshot taken from _current whenever ChangesReset fires; null until the first
        /// reset.
        /// </summary>
        private string _original;

        public MessageHandlersViewModel(Messages.MessagesContextViewModel messagesContext)
        {
            this.MessagesContext = messagesContext;
            this.MessageHandlerListItemsTable = new MessageHandlerListItemsTable();
            // Created after the table because it receives this view model.
            this._messagesDialogViewModel = new Messages.MessagesDialogViewModel(this);

            this.CreateNewMessageHandlerCommand = new Csc.Infrastructure.Bindings.Commands.Generic.HardCommand<MessageHandlerType>(this.ExecuteCreateMessageHandlerCommand, this.CanExecuteCreateMessageHandlerCommand);
            this.CreateNewMessageHandlerFromCurrentCommand = new Csc.Infrastructure.Bindings.Commands.Generic.HardCommand<MessageHandlerType>(this.ExecuteCreateConfigurationItemFromCurrentCommand, this.CanExecuteCreateConfigurationItemFromCurrentCommand);
            this.EditMessageHandlerCommand = new HardCommand(this.ExecuteEditMessageHandlerCommand, this.CanExecuteEditMessageHandlerCommand);
            this.DeleteMessageHandlerCommand = new HardCommand(this.ExecuteDeleteMessageHandlerCommand, this.CanExecuteDeleteMessageHandlerCommand);
            this.ShowNotificationMessagesCommand = new HardCommand(this.ExecuteShowNotificationMessagesCommand, this.CanExecuteShowNotificationMessagesCommand);
            this.ImportConfigurationCommand = new HardCommand(this.ExecuteImportConfigurationCommand, this.CanExecuteImportConfigurationCommand);
            this.ExportConfigurationCommand = new HardCommand(this.ExecuteExportConfigurationCommand, this.CanExecuteExportConfigurationCommand);

            // The CanExecute predicates read Current, Items and MessagesContext.Message, so these
            // handlers call Update whenever the selection, the list or the message context state
            // changes.
            this.MessageHandlerListItemsTable.CurrentChanged += this.ConfigurationItemsTable_CurrentChanged;
            this.MessagesContext.StateChanged += (sender, e) =>
            {
                this.Update();
            };
            this.MessageHandlerListItemsTable.Items.ListChanged += this.Items_ListChanged;
            this.ChangesReset += this.MessageHandlersViewModel_ChangesReset;
        }

        public ICommand ExportConfigurationCommand { get; }

        public ICommand ImportConfigurationCommand { get; }

        /// <summary>
        /// string.Equals is ordinal here and treats two nulls as equal, so a fresh instance with no
        /// list change and no reset reports false.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsListChanged => !string.Equals(_original, _current);

        public Messages.MessagesContextViewModel MessagesContext { get; }

        public ICommand CreateNewMessageHandlerCommand { get; }

        public ICommand EditMessageHandlerCommand { get; }

        public ICommand DeleteMessageHandlerCommand { get; }

        public ICommand ShowNotificationMessagesCommand { get; }

        public ICommand CreateNewMessageHandlerFromCurrentCommand { get; }

        public MessageHandlerListItemsTable MessageHandlerListItemsTable { get; }

        /// <summary>
        /// Bound to the from-current command, so this action stays disabled until
        /// MessagesContext.Message is set; only the generic handler type is offered.
        /// </summary>
        public List<Views.TableViews.UserAction> GetMessageUserActions()
        {
            return new List<Views.TableViews.UserAction>
                   {
                       new Views.TableViews.UserAction(this.CreateNewMessageHandlerFromCurrentCommand)
                       {
                           Text = "New generic event",
                           Parameter = MessageHandlerType.GenericMessageHandler,
                           BindingOption = BindingOptions.EnabledFromExpression
                       },
                   };
        }
        /// <summary>
        /// Same single generic-handler action as GetMessageUserActions, but bound to the command
        /// that creates a handler without a preselected message.
        /// </summary>
        public List<Views.TableViews.UserAction> GetUserActions()
        {
            return new List<Views.TableViews.UserAction>
                   {
                       new Views.TableViews.UserAction(this.CreateNewMessageHandlerCommand)
                       {
                           Text = "New generic event",
                           Parameter = MessageHandlerType.GenericMessageHandler,
                           BindingOption = BindingOptions.EnabledFromExpression
                       },
                   };
        }

        /// <summary>
        /// Adds at most one condition; if the message has no NotificationMessage/Topic element, the
        /// handler is left without a topic condition.
        /// </summary>
        private void AddTopicCondition(MessageHandler messageHandler, XPathHelper messageHelper)
        {
            // The prefix comes from the message's own namespace declarations, so the XPath uses
            // whatever prefix the camera chose for this namespace. A default namespace uses "wsnt".
            var prefix = messageHelper.XmlNamespaceResolver?.LookupPrefix("http://docs.oasis-open.org/wsn/b-2");
            if (string.IsNullOrEmpty(prefix))
                prefix = "wsnt";
            // This resolver holds only the one prefix and is used just to locate the Topic
            // element, not stored on the handler.
            var topicResolver = new XmlNamespaceManager(new NameTable());
            topicResolver.AddNamespace(prefix, "http://docs.oasis-open.org/wsn/b-2");
            // Example: if the message declares the namespace as "n", the XPath becomes
            // //n:NotificationMessage/n:Topic/text(); the callers have already copied the "n"
            // declaration into the handler's Namespaces.
            prefix += ":";
            var topicElement = messageHelper.XDocument.XPathSelectElement($"//{prefix}NotificationMessage/{prefix}Topic", topicResolver);
            if (topicElement == null)
                return;

            // Registered under "wsnt" as well, so the namespace is also known to the handler under
            // the fallback prefix used when the message has no prefix of its own.
            messageHandler.Namespaces.TryAdd("wsnt", "http://docs.oasis-open.org/wsn/b-2");
            var xPath = $"//{prefix}NotificationMessage/{prefix}Topic/text()";
            // The condition's Statement is the Topic text, and its Name reads like Topic =
            // "<text>", using the element's local name.
            var statement = topicElement.Value;
            var condition = new Condition
                            {
                                XPath = xPath,
                                Statement = statement,
                                Name = $"{topicElement.Name.LocalName} = \"{statement}\""
                            };
            messageHandler.Conditions.Add(condition);

        }

        /// <summary>
        /// Requires a currently selected message in addition to the per-type check, because
        /// execution copies that message into the new handler.
        /// </summary>
        private bool CanExecuteCreateConfigurationItemFromCurrentCommand(MessageHandlerType parameter)
        {
            if (this.MessagesContext.Message == null)
                return false;

            return this.CanExecuteCreateMessageHandlerCommand(parameter);
        }

        /// <summary>
        /// Only GenericMessageHandler returns true, so both create commands are disabled for every
        /// other type, even though the execute methods can build them.
        /// </summary>
        private bool CanExecuteCreateMessageHandlerCommand(MessageHandlerType parameter)
        {
            switch (parameter)
            {
                case MessageHandlerType.GenericMessageHandler:
                    return true;
                case MessageHandlerType.TamperingMessageHandler:
                    return false;
                case MessageHandlerType.MotionDetectionMessageHandler:
                    return false;
                case MessageHandlerType.DataLossMessageHandler:
                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Delete and edit both operate on Current, so both require a selection.
        /// </summary>
        private bool CanExecuteDeleteMessageHandlerCommand()
        {
            return this.MessageHandlerListItemsTable.Current != null;
        }
        private bool CanExecuteEditMessageHandlerCommand()
        {
            return this.MessageHandlerListItemsTable.Current != null;
        }
        /// <summary>
        /// Export is pointless with an empty list, so it is disabled until at least one item
        /// exists.
        /// </summary>
        private bool CanExecuteExportConfigurationCommand()
        {
            return this.MessageHandlerListItemsTable.Items.Any();
        }
        private bool CanExecuteImportConfigurationCommand()
        {
            return true;
        }
        private bool CanExecuteShowNotificationMessagesCommand()
        {
            return true;
        }

        private void ConfigurationItemsTable_CurrentChanged(object sender, EventArgs e)
        {
            this.Update();
        }

        /// <summary>
        /// Builds a handler prefilled from the currently selected message, opens the editor dialog
        /// and adds the handler only if the dialog is confirmed; on cancel the item is discarded.
        /// </summary>
        private void ExecuteCreateConfigurationItemFromCurrentCommand(MessageHandlerType parameter)
        {
            MessageHandler item;
            switch (parameter)
            {
                case MessageHandlerType.GenericMessageHandler:
                    item = new MessageHandler {Type = MessageHandlerType.GenericMessageHandler};
                    break;
                case MessageHandlerType.TamperingMessageHandler:
                    item = new MessageHandler {Type = MessageHandlerType.TamperingMessageHandler};
                    break;
                case MessageHandlerType.MotionDetectionMessageHandler:
                    item = new MessageHandler {Type = MessageHandlerType.MotionDetectionMessageHandler};
                    break;
                case MessageHandlerType.DataLossMessageHandler:
                    item = new MessageHandler {Type = MessageHandlerType.DataLossMessageHandler};
                    break;
                default:
                    // Unreachable through the command while CanExecute allows only the generic
                    // type, but guards direct calls with unknown enum values.
                    throw new ArgumentOutOfRangeException(nameof(parameter), parameter, null);
            }

            // The message comes from MessagesContext.Message, while its source is read from the
            // messages table's current row.
            item.Message = this.MessagesContext.Message;
            item.MessageSource = this.MessagesContext.MessagesTable.Current.Message.Source;
            // GenerateName turns the type's display name into a unique name such as "<display
            // name> 1".
            item.Name = this.GenerateName(item.Type.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            item.IsEnabled = true;

            // Only namespaces declared locally in the resolver scope are copied, and TryAdd keeps
            // an entry that is already present.
            var helper = new XPathHelper(XDocument.Parse(item.Message.Xml));
            foreach (var nsPair in helper.XmlNamespaceResolver.GetNamespacesInScope(XmlNamespaceScope.Local))
            {
                item.Namespaces.TryAdd(nsPair.Key, nsPair.Value);
            }

            // Runs after the namespace copy so the prefix used in the topic XPath is already
            // declared on the handler.
            this.AddTopicCondition(item, helper);

            var vm = new MessageHandlerViewModel(item, this.MessagesContext);
            vm.Load();
            var dvm = new MessageHandlerDialogViewModel
                      {
                          MultiPageViewModel = vm
                      };

            if (!DialogUtils.ShowDialogView(new MessageHandlerDialogView{ViewModel = dvm}))
                return;

            // The Uid is assigned only after confirmation, so a cancelled dialog never consumes an
            // identifier.
            item.Uid = Guid.NewGuid().ToString("D");

            var itemToAdd = new MessageHandlerListItem
                            {
                                MessageHandler = item
                            };

            // Adding raises ListChanged, which refreshes _current; selecting the new item then
            // triggers Update through CurrentChanged.
            this.MessageHandlerListItemsTable.Items.Add(itemToAdd);
            this.MessageHandlerListItemsTable.Current = itemToAdd;
        }

        /// <summary>
        /// Unlike the from-current variant, the message is picked after the editor dialog appears,
        /// so message reception is started first to give the picker something to show.
        /// </summary>
        private void ExecuteCreateMessageHandlerCommand(MessageHandlerType parameter)
        {
            this.MessagesContext.StartReceivingMessages();

            MessageHandler item;
            switch (parameter)
            {
                case MessageHandlerType.GenericMessageHandler:
                    item = new MessageHandler
                           {
                               Type = MessageHandlerType.GenericMessageHandler
                           };
                    break;
                case MessageHandlerType.TamperingMessageHandler:
                    item = new MessageHandler
                           {
                               Type = MessageHandlerType.TamperingMessageHandler
                           };
                    break;
                case MessageHandlerType.MotionDetectionMessageHandler:
                    item = new MessageHandler
                           {
                               Type = MessageHandlerType.MotionDetectionMessageHandler
                           };
                    break;
                case MessageHandlerType.DataLossMessageHandler:
                    item = new MessageHandler
                           {
                               Type = MessageHandlerType.DataLossMessageHandler
                           };
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(parameter), parameter, null);
            }

            item.Name = this.GenerateName(item.Type.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            item.IsEnabled = true;

            // Loaded once here with a message-less handler, and loaded again inside the Shown
            // handler after a message is attached.
            var vm = new MessageHandlerViewModel(item, this.MessagesContext);
            vm.Load();

            var dvm = new MessageHandlerDialogViewModel
                      {
                          MultiPageViewModel = vm
                      };
            var r = new MessageHandlerDialogView
                    {
                        ViewModel = dvm
                    };
            // Cloned so that setting OnDialogShowing does not alter the shared default options.
            var dialogOptions = DialogOptions.Default.Clone();
            dialogOptions.OnDialogShowing = args =>
                                            {
                                                // Hooking Shown makes the message picker open on top
                                                // of the editor once it is visible rather than
                                                // before it exists.
                                                args.Form.Shown += (sender,e) =>
                                                                   {
                                                                       var notificationMessage = this.MessagesContext.SelectNotificationMessage();
                                                                       if (notificationMessage == null)
                                                                       {
                                                                           // If no message is chosen, the editor is closed with
                                                                           // a false result.
                                                                           dvm.Close(false);
                                                                           return;
                                                                       }

                                                                       vm.Item.Message = notificationMessage;
                                                                       vm.Item.MessageSource = notificationMessage.Source;

                                                                       // Same namespace copy and topic condition as the
                                                                       // from-current path, applied to the message just
                                                                       // chosen.
                                                                       var helper = new XPathHelper(XDocument.Parse(item.Message.Xml));
                                                                       foreach (var nsPair in helper.XmlNamespaceResolver.GetNamespacesInScope(XmlNamespaceScope.Local))
                                                                       {
                                                                           item.Namespaces.TryAdd(nsPair.Key, nsPair.Value);
                                                                       }

                                                                       this.AddTopicCondition(item, helper);

                                                                       // Reloads the view model so its pages reflect the
                                                                       // attached message and the new conditions.
                                                                       vm.Load();
                                                                   };
                                            };
            if (!DialogUtils.ShowDialogView(r, dialogOptions))
                return;

            var itemToAdd = new MessageHandlerListItem
                            {
                                MessageHandler = item
                            };
            
            // As in the from-current path, the Uid is set only after confirmation, right before
            // the item enters the list.
            item.Uid = Guid.NewGuid().ToString("D");
            this.MessageHandlerListItemsTable.Items.Add(itemToAdd);
            this.MessageHandlerListItemsTable.Current = itemToAdd;
        }

        private void ExecuteDeleteMessageHandlerCommand()
        {
            // Removal raises ListChanged and so refreshes the change snapshot.
            this.MessageHandlerListItemsTable.Items.Remove(this.MessageHandlerListItemsTable.Current);
        }
        /// <summary>
        /// Edits a serialized clone so that cancelling the dialog leaves the stored handler
        /// untouched; on confirmation the clone replaces it on the same list item.
        /// </summary>
        private void ExecuteEditMessageHandlerCommand()
        {
            var listItem = this.MessageHandlerListItemsTable.Current;
            var item = listItem.MessageHandler.CloneBySerialization();
            var vm = new MessageHandlerViewModel(item, this.MessagesContext);
            vm.Load();
            var dvm = new MessageHandlerDialogViewModel
                      {
                          MultiPageViewModel = vm
                      };

            if (!DialogUtils.ShowDialogView(new MessageHandlerDialogView {ViewModel = dvm}))
                return;

            listItem.MessageHandler = item;
            // The list item itself is not replaced, so a property change is raised to refresh
            // bindings that show the handler.
            listItem.RaisePropertyChanged();
        }
        /// <summary>
        /// Shows every handler pre-checked in a selection dialog, then writes only the
        /// still-checked ones as JSON to a user-chosen file.
        /// </summary>
        private void ExecuteExportConfigurationCommand()
        {
            var vm = new ImportExport.UserEventsDialogViewModel();
            foreach (MessageHandlerListItem item in this.MessageHandlerListItemsTable.Items)
            {
                // The export rows hold the same MessageHandler objects as the list, not copies.
                vm.ItemsTable.Items.Add(new ImportExport.MessageHandlerListItem
                                        {
                                            MessageHandler = item.MessageHandler,
                                            CheckState = CheckState.Checked
                                        });
            }
            if (!DialogUtils.ShowDialogView(new ImportExport.UserEventsDialogView { ViewModel = vm }))
                return;

            var dialog = new SaveFileDialog
                         {
                             InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                             Filter = Properties.Resources.FileOpen_Filter_JSON,
                             FilterIndex = 1,
                             FileName = $"{this.MessagesContext.Channel.Title}.json",
                             OverwritePrompt = true
                         };
            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            var fileName = dialog.FileName;

            var settingsText = ImportExport.Helpers.SerializeConfigurationExport(
                new ImportExport.UserDefinedEventsConfigurationExport
                {
                    MessageHandlers = vm.ItemsTable.Items.Where(x => x.CheckState == CheckState.Checked).Select(x => x.MessageHandler).ToList()
                });

            // WriteAllText replaces any existing content of the chosen file.
            System.IO.File.WriteAllText(fileName, settingsText);
        }

        /// <summary>
        /// Reads a JSON export, lets the user choose which handlers to take, and appends the chosen
        /// ones to the list.
        /// </summary>
        private void ExecuteImportConfigurationCommand()
        {
            var dialog = new OpenFileDialog
                         {
                             Title = Properties.Resources.FileOpen_JSON_file,
                             InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                             Filter = Properties.Resources.FileOpen_Filter_JSON,
                             FilterIndex = 1,
                             CheckFileExists = true
                         };
            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            var text = dialog.FileName;
            // CheckFileExists already applies in the dialog; this check covers the file
            // disappearing before it is read.
            if (!System.IO.File.Exists(text))
                return;

            if (!ImportExport.Helpers.TryDeserializeConfigurationExport(System.IO.File.ReadAllText(text), out var configurationExport))
            {
                DialogUtils.ShowWarning("Failed to parse configuration.");
                return;
            }

            // A file that parses but holds no handlers gets the same warning as one that fails to
            // parse.
            if (configurationExport.MessageHandlers == null || configurationExport.MessageHandlers.Count == 0)
            {
                DialogUtils.ShowWarning("Failed to parse configuration.");
                return;
            }

            // Every imported handler starts checked, so confirming without changes imports all of
            // them.
            var vm = new ImportExport.UserEventsDialogViewModel();
            foreach (var item in configurationExport.MessageHandlers)
            {
                vm.ItemsTable.Items.Add(new ImportExport.MessageHandlerListItem
                                        {
                                            MessageHandler = item,
                                            CheckState = CheckState.Checked
                                        });
            }

            if (!DialogUtils.ShowDialogView(new ImportExport.UserEventsDialogView {ViewModel = vm}))
                return;

            foreach (var item in vm.ItemsTable.Items.Where(x => x.CheckState == CheckState.Checked))
            {
                // Each imported handler gets a new Uid, so importing the same file twice or
                // importing handlers that already exist yields distinct identifiers.
                item.MessageHandler.Uid = Guid.NewGuid().ToString("D");
                // Names are kept as they are in the file, and the selection is not moved to the
                // imported items.
                this.MessageHandlerListItemsTable.Items.Add(new MessageHandlerListItem
                                                            {
                                                                MessageHandler = item.MessageHandler,
                                                            });
            }
        }

        /// <summary>
        /// Starts message reception before opening the dialog so that incoming notifications can
        /// appear in it.
        /// </summary>
        private void ExecuteShowNotificationMessagesCommand()
        {
            this.MessagesContext.StartReceivingMessages();

            DialogUtils.ShowDialogView(new Messages.MessagesDialogView { ViewModel = this._messagesDialogViewModel});
        }

        /// <summary>
        /// Appends an increasing counter until the name is unused; for example, if "Base 1" and
        /// "Base 2" exist, the result is "Base 3". The loop always ends because the list is finite.
        /// </summary>
        private string GenerateName(string baseName)
        {
            string name;
            var i = 0;
            do
            {
                i++;
                name = $"{baseName} {i}";
            } while (this.MessageHandlerListItemsTable.Items.Any(x => string.Equals(x.MessageHandler.Name, name)));

            return name;
        }

        /// <summary>
        /// Re-serializes all handlers on every list change; because the snapshot follows list
        /// order, reordering alone can also make IsListChanged true.
        /// </summary>
        private void Items_ListChanged(object sender, ListChangedEventArgs e)
        {
            var trigger = this.MessageHandlerListItemsTable.Items.Select(x => x.MessageHandler).ToList();
            this._current = trigger.Serialize();
            // Update runs after the snapshot is stored so that anything reading IsListChanged sees
            // the new value.
            this.Update();
        }

        /// <summary>
        /// Adopting the current snapshot as the baseline makes IsListChanged false until the next
        /// list change.
        /// </summary>
        private void MessageHandlersViewModel_ChangesReset(object sender, EventArgs e)
        {
            this._original = this._current;
        }
    }
}
