/*
 * Turns a message handler's notification XML into a flat list of grid rows, each carrying XPaths
 * that point back into the message, and keeps a second list of the handler's conditions,
 * attributes and values. Load fills both tables from a MessageHandler, and Save copies the list's
 * element items back into a handler's collections. Picking a grid row and running the add command
 * opens an editor for a new condition or attribute built from that row. Picking a list item swaps
 * the editor and moves the grid selection to the row whose ValueXPath matches. Editor Saved and
 * Cancelled events flow back here, and IsListChanged records list edits until ChangesReset clears
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Xml;
using System.Xml.Linq;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Bindings.Commands.Generic;
using Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlerElements;
using Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlerElements.Editors;
using Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers;
using Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.XmlGrid;
using VMSManagedDevices.Serialization;
using VMSManagedDevices.Serialization.Data;
using Attribute = VMSManagedDevices.Serialization.Data.Attribute;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages
{
    public class MappingViewModel : ChangeableViewModel
    {
        /// <summary>
        /// Owning page; supplies the handler Item and, through its Parent, the messages context
        /// used to choose a notification message.
        /// </summary>
        private readonly MappingPageViewModel _parent;
        /// <summary>
        /// Backing field for EditorViewModel; only assign through the property so the editor's
        /// Saved/Cancelled subscriptions stay balanced.
        /// </summary>
        private ValidatableViewModel _editorViewModel;

        public XmlTable XmlTable { get; } = new XmlTable(null);

        /// <summary>
        /// Holds two header rows followed by condition, attribute and value rows; selection changes
        /// here drive the editor.
        /// </summary>
        public MessageHandlerElementListItemTable MessageHandlerElementListItemTable { get; } =
            new MessageHandlerElementListItemTable();

        public MappingViewModel(MappingPageViewModel parent)
        {
            _parent = parent;

            AddMessageHandlerElementCommand =
                new HardCommand<MessageHandlerElementType?>(ExecuteAddMessageHandlerElementCommand,
                    CanExecuteAddMessageHandlerElementCommand);

            SelectMessageCommand = new HardCommand(ExecuteSelectMessageCommand, CanExecuteSelectMessageCommand);

            // Registers the grid as a sub-model of this view model.
            this.RegisterSubModel(() => XmlTable);

            MessageHandlerElementListItemTable.CurrentChanged += OnMessageHandlerElementListItemTableCurrentChanged;

            // The two header rows are added here, so the list has them even before the first Load.
            MessageHandlerElementListItemTable.Items.Add(new ConditionsListItem());
            MessageHandlerElementListItemTable.Items.Add(new AttributesListItem());

            ChangesReset += MappingViewModel_ChangesReset;
            // Subscribed after the header rows are added, so building the initial list does not
            // set IsListChanged.
            MessageHandlerElementListItemTable.Items.ListChanged += Items_ListChanged;
        }

        public ICommand SelectMessageCommand { get; }

        /// <summary>
        /// Set by any list change and cleared again when changes are reset.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsListChanged { get; private set; }

        [NotifyPropertyChanged(false)]
        public ValidatableViewModel EditorViewModel
        {
            get => _editorViewModel;
            private set
            {
                // Returning on the same instance avoids subscribing twice to one editor.
                if (_editorViewModel == value)
                {
                    return;
                }

                // The outgoing editor is unhooked first, so an editor that has been replaced can
                // no longer raise Saved or Cancelled into this model.
                if (_editorViewModel is IItemEditorViewModel itemEditorViewModel1)
                {
                    itemEditorViewModel1.Saved -= ItemEditorViewModel_Saved;
                    itemEditorViewModel1.Cancelled -= ItemEditorViewModel_Cancelled;
                }

                _editorViewModel = value;

                if (_editorViewModel is IItemEditorViewModel itemEditorViewModel2)
                {
                    itemEditorViewModel2.Saved += ItemEditorViewModel_Saved;
                    itemEditorViewModel2.Cancelled += ItemEditorViewModel_Cancelled;
                }
            }
        }

        public ICommand AddMessageHandlerElementCommand { get; }

        [NotifyPropertyChanged(false)]
        public MessageHandler MessageHandler { get; private set; }

        public void Load(MessageHandler messageHandler)
        {
            // Kept so the current handler is exposed to bindings and editors.
            MessageHandler = messageHandler;

            var xmlGridItems = new List<XmlGridItem>();

            // A handler with no message leaves the grid empty but still gets its list rebuilt.
            if (messageHandler.Message != null)
            {
                // XDocument.Parse throws on malformed XML, which aborts Load before either table
                // is touched.
                var notificationMessage = new XPathHelper(XDocument.Parse(messageHandler.Message.Xml));
                LoadXNode(xmlGridItems, notificationMessage.XDocument?.Root, null,
                    notificationMessage.XmlNamespaceResolver);
            }

            // The grid is replaced as a whole, before the list is rebuilt.
            XmlTable.Items.Reset(xmlGridItems);

            // The rebuild runs inside a SuspendListChangedEvents scope that ends with the using
            // block; headers are re-added first so conditions, attributes and values follow them
            // in that order.
            using (MessageHandlerElementListItemTable.Items.SuspendListChangedEvents(true))
            {
                MessageHandlerElementListItemTable.Items.Clear();
                MessageHandlerElementListItemTable.Items.Add(new ConditionsListItem());
                MessageHandlerElementListItemTable.Items.Add(new AttributesListItem());

                foreach (var condition in messageHandler.Conditions)
                {
                    var itemVM = new ConditionListItem(condition);
                    MessageHandlerElementListItemTable.Items.Add(itemVM);
                }

                foreach (var attribute in messageHandler.Attributes)
                {
                    var itemVM = new AttributeListItem(attribute);
                    MessageHandlerElementListItemTable.Items.Add(itemVM);
                }

                foreach (var value in messageHandler.Values)
                {
                    var itemVM = new ValueListItem(value);
                    MessageHandlerElementListItemTable.Items.Add(itemVM);
                }
            }
        }

        public void Save(MessageHandler messageHandler)
        {
            // The handler's three collections are emptied and refilled from the list, so list
            // order becomes the saved order and removed items disappear.
            messageHandler.Attributes.Clear();
            messageHandler.Conditions.Clear();
            messageHandler.Values.Clear();

            foreach (MessageHandlerElementListItem item in MessageHandlerElementListItemTable.Items)
            {
                // Header rows match no case and are skipped.
                switch (item)
                {
                    case ConditionListItem conditionListItem:
                        messageHandler.Conditions.Add(conditionListItem.Condition);
                        break;
                    case AttributeListItem attributeListItem:
                        messageHandler.Attributes.Add(attributeListItem.Attribute);
                        break;
                    case ValueListItem valueListItem:
                        messageHandler.Values.Add(valueListItem.Value);
                        break;
                }
            }
        }

        private bool CanExecuteAddMessageHandlerElementCommand(MessageHandlerElementType? elementType)
        {
            // The element type is ignored; the command is enabled only when a grid row is selected
            // and marked IsAllowed. The root element's row is never allowed, because its Parent is
            // null.
            return XmlTable.Current?.IsAllowed ?? false;
        }

        private bool CanExecuteSelectMessageCommand()
        {
            return true;
        }

        /// <summary>
        /// The new element is not added to the list here; it only reaches the list when its editor
        /// raises Saved.
        /// </summary>
        private void ExecuteAddMessageHandlerElementCommand(MessageHandlerElementType? elementType)
        {
            var xmlGridItem = XmlTable.Current;
            switch (elementType)
            {
                case MessageHandlerElementType.Condition:
                    {
                        // Example: a row with ShortDisplayName State and Value true gives the name
                        // State = "true", with Statement true and the row's ValueXPath as XPath.
                        var elementItem = new ConditionListItem(new Condition
                        {
                            Name = xmlGridItem.ShortDisplayName + " = \"" + xmlGridItem.Value + "\"",
                            XPath = xmlGridItem.ValueXPath,
                            Statement = xmlGridItem.Value
                        })
                        {
                            IsNew = true
                        };
                        // Any other element type, including null, opens no editor, though
                        // UpdateState still runs.
                        EditorViewModel = GetEditorModel(elementItem);
                        break;
                    }
                case MessageHandlerElementType.Attribute:
                    {
                        var elementItem = new AttributeListItem(new Attribute
                        {
                            Name = xmlGridItem.ShortDisplayName,
                            XPath = xmlGridItem.ValueXPath
                        })
                        {
                            IsNew = true
                        };
                        EditorViewModel = GetEditorModel(elementItem);
                        break;
                    }
            }

            UpdateState();
        }

        private void ExecuteSelectMessageCommand()
        {
            // Returns without change when there is no parent page, no messages context or no
            // message chosen.
            var message = _parent?.Parent.MessagesContext?.SelectNotificationMessage();
            if (message == null) return;

            _parent.Item.Message = message;
            _parent.Item.MessageSource = message.Source;
            // Load rebuilds both tables from the page Item, so list edits not yet saved into that
            // Item are replaced by its stored collections.
            Load(_parent.Item);

            Update();
        }

        private ValidatableViewModel GetEditorModel(MessageHandlerElementListItem item)
        {
            // A null item yields a null ItemType and falls through to the default editor.
            switch (item?.ItemType)
            {
                case MessageHandlerElementListItemType.Attribute:
                    return new AttributeEditorViewModel(this)
                    {
                        Item = item
                    };
                case MessageHandlerElementListItemType.Condition:
                    return new ConditionEditorViewModel(this)
                    {
                        Item = item
                    };
                case MessageHandlerElementListItemType.Value:
                    return new ValueEditorViewModel(this)
                    {
                        Item = item
                    };
                // Used for no selection and for any other item type.
                default:
                    return new DefaultEditorViewModel();
            }
        }

        #region Item Editor

        /// <summary>
        /// The editor is rebuilt from the current list selection, which drops unsaved edits; a new
        /// item that was never saved is simply discarded.
        /// </summary>
        private void ItemEditorViewModel_Cancelled(object sender, EventArgs e)
        {
            EditorViewModel = GetEditorModel(MessageHandlerElementListItemTable.Current);
            UpdateState();
        }

        private void ItemEditorViewModel_Saved(object sender, EventArgs e)
        {
            // The sender is the editor that raised Saved; its Item is the list item being edited,
            // whether new or existing.
            var item = (MessageHandlerElementListItem)((IItemEditorViewModel)sender).Item;

            // New items from the add command are appended only now; edited existing items are
            // already in the list.
            if (!MessageHandlerElementListItemTable.Items.Contains(item))
            {
                MessageHandlerElementListItemTable.Items.Add(item);
            }

            MessageHandlerElementListItemTable.Refresh();
            // Selecting the saved item makes it the current row, so a newly added element ends up
            // selected.
            MessageHandlerElementListItemTable.Current = item;

            // Resetting the item at its index tells the list to redisplay it after its fields were
            // edited.
            MessageHandlerElementListItemTable.Items.ResetItem(MessageHandlerElementListItemTable.Items.IndexOf(item));

            UpdateState();
        }

        #endregion

        /// <summary>
        /// Any kind of change, including add, remove or reset, marks the list as changed.
        /// </summary>
        private void Items_ListChanged(object sender, ListChangedEventArgs e)
        {
            IsListChanged = true;
        }

        /// <summary>
        /// Walks the XML tree depth-first and appends rows in document order: the element row, then
        /// an optional namespace group row with its declarations, then attribute rows, then rows
        /// for child nodes. Hierarchy is carried only by ParentItem links. Each row's FullXPath is
        /// its parent's FullXPath plus "/" plus its own step, so a root element with no parent gets
        /// a path starting with "//".
        /// </summary>
        private static void LoadXNode(IList<XmlGridItem> items, XNode xNode, XmlGridItem parentItem,
            IXmlNamespaceResolver namespaceManager)
        {
            switch (xNode)
            {
                case XElement xElement:
                    {
                        // No namespace gives no prefix; otherwise the prefix declared in scope on
                        // the element is tried first, then the resolver from XPathHelper, then
                        // none.
                        var namespacePrefix = xElement.Name.NamespaceName == ""
                            ? ""
                            : xElement.GetPrefixOfNamespace(xElement.Name.Namespace) ??
                              namespaceManager.LookupPrefix(xElement.Name.NamespaceName) ?? "";
                        // Null concatenates as empty, so unprefixed steps carry no colon.
                        var namespacePrefixValue = string.IsNullOrEmpty(namespacePrefix) ? null : namespacePrefix + ":";

                        XmlGridItem item;
                        XAttribute[] exceptAttributes;
                        // Only the local name is compared, so SimpleItem and ElementItem are
                        // recognised in any namespace.
                        switch (xElement.Name.LocalName)
                        {
                            case "SimpleItem":
                                {
                                    var (xmlGridNode, xmlGridNodeAttributes) =
                                        XmlGridNodeSimpleItem.AddXmlGridNodeSimpleItem(xElement, namespaceManager);
                                    // The attributes returned by the helper are excluded below, so
                                    // they do not also appear as attribute rows.
                                    exceptAttributes = xmlGridNodeAttributes;
                                    xmlGridNode.ParentItem = parentItem;
                                    // Example: prefix tt, parent FullXPath /tt:Data, Name State
                                    // gives ValueXPath
                                    // /tt:Data/tt:SimpleItem[@Name='State']/@Value, while
                                    // FullXPath stops before /@Value.
                                    var directXPath = namespacePrefixValue + "SimpleItem[@Name='" +
                                                      xmlGridNode.NameAttribute.Value + "']";
                                    item = xmlGridNode;
                                    item.LocalXPath = directXPath + "/@Value";
                                    item.FullXPath = (parentItem?.FullXPath ?? "/") + "/" + directXPath;
                                    item.ValueXPath = (parentItem?.FullXPath ?? "/") + "/" + directXPath + "/@Value";
                                    item.ShortDisplayName = xmlGridNode.NameAttribute.Value ?? "";
                                    item.Value = xmlGridNode.ValueAttribute?.Value;
                                    item.IsAllowed = true;
                                    items.Add(item);
                                    break;
                                }
                            // Unlike SimpleItem, the value here is the element's text content, so
                            // ValueXPath equals FullXPath.
                            case "ElementItem":
                                {
                                    var (xmlGridNode, xmlGridNodeAttributes) =
                                        XmlGridNodeElementItem.AddXmlGridNodeSimpleItem(xElement, namespaceManager);
                                    exceptAttributes = xmlGridNodeAttributes;
                                    xmlGridNode.ParentItem = parentItem;
                                    var directXPath = namespacePrefixValue + "ElementItem[@Name='" +
                                                      xmlGridNode.NameAttribute.Value + "']";
                                    item = xmlGridNode;
                                    item.LocalXPath = directXPath;
                                    item.FullXPath = (parentItem?.FullXPath ?? "/") + "/" + directXPath;
                                    item.ValueXPath = (parentItem?.FullXPath ?? "/") + "/" + directXPath;
                                    item.ShortDisplayName = xmlGridNode.NameAttribute.Value ?? "";
                                    item.Value = xElement.Value;
                                    item.IsAllowed = true;
                                    items.Add(item);
                                    break;
                                }
                            default:
                                {
                                    // The second count holds all same-named siblings except this
                                    // one, not just those after it.
                                    var elementsBeforeSelf = xElement.ElementsBeforeSelf(xElement.Name).Count();
                                    var elementsAfterSelf = xElement.ElementsAfterSelf(xElement.Name).Count() +
                                                            elementsBeforeSelf;
                                    var elementPosition = elementsBeforeSelf + 1;
                                    // Example: the second of three Data siblings has 1 before and
                                    // 2 others, so its position is 2 and the step is Data[2]; an
                                    // element with no same-named siblings gets no index.
                                    var elementPostfix = elementsAfterSelf > 0 ? $"[{elementPosition}]" : "";
                                    var directXPath = namespacePrefixValue + xElement.Name.LocalName + elementPostfix;
                                    item = new XmlGridNode(xElement)
                                    {
                                        ParentItem = parentItem
                                    };
                                    item.LocalXPath = directXPath;
                                    item.FullXPath = (parentItem?.FullXPath ?? "/") + "/" + directXPath;
                                    item.ValueXPath = (parentItem?.FullXPath ?? "/") + "/" + directXPath;
                                    item.ShortDisplayName = xElement.Name.LocalName + elementPostfix;
                                    item.Value = xElement.Value;
                                    // The root element's row is listed but cannot be used to add
                                    // elements.
                                    item.IsAllowed = xElement.Parent != null;
                                    items.Add(item);
                                    exceptAttributes = Array.Empty<XAttribute>();
                                    break;
                                }
                        }

                        // Namespace declarations are grouped under one namespaces row, created
                        // only when at least one exists; these rows get no XPaths here.
                        var namespaceDeclarationAttributes = xElement.Attributes()
                            .Except(exceptAttributes)
                            .Where(x => x.IsNamespaceDeclaration)
                            .ToArray();
                        if (namespaceDeclarationAttributes.Length > 0)
                        {
                            var namespaceItem = new XmlGridNamespacesNode
                            {
                                ParentItem = item
                            };
                            items.Add(namespaceItem);

                            foreach (var attribute in namespaceDeclarationAttributes)
                            {
                                var attributeItem = new XmlGridNodeAttribute(attribute, namespaceManager)
                                {
                                    ParentItem = namespaceItem
                                };
                                items.Add(attributeItem);
                            }
                        }



                        // Attribute paths are built from the local name only, for example
                        // Data/@Name.
                        foreach (var attribute in xElement.Attributes()
                                     .Except(exceptAttributes)
                                     .Where(x => !x.IsNamespaceDeclaration))
                        {
                            var attributeItem = new XmlGridNodeAttribute(attribute, namespaceManager)
                            {
                                ParentItem = item,
                                IsAllowed = true,
                                LocalXPath = item.LocalXPath + "/@" + attribute.Name.LocalName,
                                FullXPath = item.FullXPath + "/@" + attribute.Name.LocalName,
                                ValueXPath = item.ValueXPath + "/@" + attribute.Name.LocalName,
                                ShortDisplayName = attribute.Name.LocalName ?? "",
                                Value = attribute.Value
                            };
                            items.Add(attributeItem);
                        }

                        // Every child node is visited, but only elements and text produce rows;
                        // comments and other node types match no case.
                        foreach (var childNode in xElement.Nodes())
                        {
                            LoadXNode(items, childNode, item, namespaceManager);
                        }

                        break;
                    }
                // Text nodes are reached only through the recursion for an element, so parentItem
                // is that element's row here.
                case XText xText:
                    {
                        // All text siblings are counted, not just adjacent ones, so text split by
                        // a child element gets text()[1], text()[2] and so on.
                        var elementsBeforeSelf = xText.NodesBeforeSelf().OfType<XText>().Count();
                        var elementsAfterSelf = xText.NodesAfterSelf().OfType<XText>().Count() + elementsBeforeSelf;
                        var elementPosition = elementsBeforeSelf + 1;
                        var elementPostfix = elementsAfterSelf > 0 ? $"[{elementPosition}]" : "";
                        var textItem = new XmlGridNodeText(xText)
                        {
                            ParentItem = parentItem,
                            LocalXPath = parentItem.LocalXPath + "/text()" + elementPostfix,
                            FullXPath = parentItem.FullXPath + "/text()" + elementPostfix,
                            ValueXPath = parentItem.ValueXPath + "/text()" + elementPostfix,
                            Value = xText.Value,
                            ShortDisplayName = xText.Parent?.Name.LocalName + elementPostfix,
                            IsAllowed = true
                        };
                        items.Add(textItem);
                        break;
                    }
            }
        }

        private void MappingViewModel_ChangesReset(object sender, EventArgs e)
        {
            // Clearing the flag here means only list edits made after a reset count as changes.
            IsListChanged = false;
        }

        private void OnMessageHandlerElementListItemTableCurrentChanged(object sender, EventArgs e)
        {
            var current = MessageHandlerElementListItemTable.Current;
            // The editor is always replaced, even when the same item is selected again, which
            // drops any unsaved edits in the old editor.
            EditorViewModel = GetEditorModel(current);

            if (current != null && !string.IsNullOrEmpty(current.XPath))
            {
                // Matching is an exact string comparison with the grid's ValueXPath; if nothing
                // matches, the grid selection stays where it was.
                var matchingXmlGridItem = XmlTable.Items.FirstOrDefault(x =>
                    x.ValueXPath == current.XPath);

                if (matchingXmlGridItem != null)
                {
                    XmlTable.Current = matchingXmlGridItem;
                }
            }

            Update();
        }
    }
}
