/*
 * Polls a device channel for notification messages and keeps them in a bounded MessagesTable. It
 * can also mark each row with the names of the message handlers whose source and conditions match
 * it. StartReceivingMessages runs one loop at a time, each pass calling ReceiveMessages. Channel
 * and the (session, index) position are shared between passes, so each request continues where the
 * last good response ended. SetTestMessageHandlers stores the handlers so new rows are tested as
 * they arrive, and it starts a background pass over the rows already present. The Message property
 * follows whichever row is current, and SelectNotificationMessage uses the same table inside a
 * modal selector dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Tools;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using VMSManagedDevices.Serialization;
using VMSManagedDevices.Serialization.Data;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.Messages
{
  public class MessagesContextViewModel : ValidatableViewModel
  {
    public MessagesTable MessagesTable { get; }

    /// <summary>
    /// Copied once when a receive loop starts, so replacing it later does not stop a loop that is
    /// already running.
    /// </summary>
    [NotifyPropertyChanged(false)]
    public CancellationToken CancellationToken
    {
      get => _cancellationToken;
      set => SetField2(ref _cancellationToken, value);
    }

    /// <summary>
    /// Read at the start of every poll, so a new channel takes effect on the next request. While it
    /// is null the loop waits one second and tries again.
    /// </summary>
    [NotifyPropertyChanged(false)]
    public CentralServer.DeviceChannel Channel
    {
      get => _channel;
      set => SetField2(ref _channel, value);
    }

    /// <summary>
    /// Kept in step with the table's current row by MessagesTable_CurrentChanged, and null when
    /// there is no current row.
    /// </summary>
    [NotifyPropertyChanged(false)]
    public Message Message
    {
      get => _message;
      set => SetField2(ref _message, value);
    }

    public MessagesContextViewModel()
    {
      MessagesTable = new MessagesTable();
      MessagesTable.CurrentChanged += MessagesTable_CurrentChanged;
    }

    private void MessagesTable_CurrentChanged(
      object sender,
      EventArgs e)
    {
      this.Message = MessagesTable.Current?.Message;
    }

    /// <summary>
    /// Starts polling (a no-op if a loop is running) and shows the table in a selector dialog. It
    /// returns null when the dialog result is false, otherwise the message of the row that is
    /// current when the dialog closes.
    /// </summary>
    public Message SelectNotificationMessage()
    {
      StartReceivingMessages();

      var viewModel = new TableSelectorDialogViewModel(MessagesTable)
      {
        Caption = "Select notification message",
        IconBitmap = (System.Drawing.Bitmap)ImageHelper.GetImage16(ImageType.Messages)
      };
      
      if (!(bool)DialogUtils.ShowDialogView(new MessageSelectorView {ViewModel = viewModel}))
        return null;
      
      return MessagesTable.Current.Message;
    }

    /// <summary>
    /// The handlers are stored before the new pass starts, so rows received from now on are tested
    /// at arrival. Any earlier pass is cancelled so its stale results are not written back.
    /// </summary>
    public void SetTestMessageHandlers(IList<MessageHandler> messageHandlers)
    {
      _messageHandlers = messageHandlers;
      _testTaskCancellationTokenSource?.Cancel();
      _testTaskCancellationTokenSource = new CancellationTokenSource();
      _testTask = TestAsync(messageHandlers, _testTaskCancellationTokenSource.Token);
    }

    private async Task TestAsync(IList<MessageHandler> messageHandlers, CancellationToken cancellationToken)
    {
      // Returns control to SetTestMessageHandlers before any work is done; the rest runs as a
      // continuation.
      await Task.Yield();

      // Takes a snapshot of the current rows, so the background loop never walks the live list
      // while polling adds or trims rows.
      var items =
        MessagesTable
          .Items
          .ToDictionary(x => x, x => (string) null);

      var results =
        await Task.Run(() =>
        {
          var testResults = new Dictionary<MessageListItem, string>();
          foreach (var pair in items)
          {
            testResults[pair.Key] = TestMessage(pair.Key, messageHandlers);
            // Checked after each message, so a superseded pass stops after at most one more test.
            // Its task ends cancelled, and nothing is written back.
            cancellationToken.ThrowIfCancellationRequested();
          }

          return testResults;

        }, cancellationToken);

      // Writes results only to rows that are still in the table and were in the snapshot. Rows
      // trimmed in the meantime are skipped, and rows added later were already tested as they
      // arrived.
      foreach (var item in MessagesTable.Items)
      {
        if (results.TryGetValue(item, out var result))
          item.HtmlTestText = result;
      }
    }

    /// <summary>
    /// Returns the matching handler names, joined by newlines and HTML-escaped. Missing or
    /// unparsable XML gives an empty string. For example, with handler A matching and handler B
    /// from another source, the result is "A". If no handler matches, the result is also empty.
    /// </summary>
    private static string TestMessage(
      MessageListItem messageListItem,
      IList<MessageHandler> messageHandlers)
    {
      System.Xml.Linq.XDocument document;
      try
      {
        document = System.Xml.Linq.XDocument.Parse(messageListItem.Message.Xml);
      }
      catch (Exception ex) when (ex is System.Xml.XmlException || ex is ArgumentNullException)
      {
        return string.Empty;
      }

      var pathHelper = new XPathHelper(document);

      var appliedMessageHandlers = new List<MessageHandler>();

      foreach (var messageHandler in messageHandlers)
      {
        if (messageHandler.MessageSource == messageListItem.Source && pathHelper.Match(messageHandler.Conditions))
          appliedMessageHandlers.Add(messageHandler);
      }

      return string.Join(Environment.NewLine, appliedMessageHandlers.Select(x => x.Name)).EscapeHtmlTags();
    }

    /// <summary>
    /// The flag keeps a second loop from starting. Cancellation ends the loop quietly, and the
    /// finally block clears the flag so a later call can start polling again.
    /// </summary>
    public async void StartReceivingMessages()
    {
      if (_isReceivingMessages)
        return;
      
      _isReceivingMessages = true;
      var cancellationToken = CancellationToken;

      try
      {
        while (!cancellationToken.IsCancellationRequested)
          await ReceiveMessages(cancellationToken);
      }
      catch (OperationCanceledException)
      {}
      finally
      {
        _isReceivingMessages = false;
      }
    }

    private async Task ReceiveMessages(CancellationToken cancellationToken)
    {
      
      // Read once, so the request and its response in this pass use the same channel even if
      // Channel changes meanwhile.
      var channel = Channel;
      if (channel == null)
      {
        await Task.Delay(1000, cancellationToken);
        return;
      }
      
      // Resumes from the stored session id and index, which start as null and 0, and asks for at
      // most 500 messages.
      var command = new DeviceCommandRequest
      {
        DeviceCommand = DeviceCommand.GetMessages,
        Request = new DeviceCommandRequest.GetMessagesRequest
        {
          Index = _messageId.Item2, SessionId = _messageId.Item1, MaxCount = 500
        }
      };

      var json = command.Serialize();

      string responseJson = null;

      await channel.ServerId.ExecuteAsync(x => x.ExecuteDeviceChannelCommand(channel.Id, json, out responseJson), cancellationToken);
      // The response arrives through the out parameter. If it is not a GetMessages reply, the pass
      // waits and retries from the same position.
      if (DeviceCommandResponse.ParseDeviceCommand(responseJson) != DeviceCommand.GetMessages)
      {
        await Task.Delay(1000, cancellationToken);
        return;
      }

      var response = DeviceCommandResponse.ParseResponse<DeviceCommandResponse.GetMessagesResponse>(responseJson);
      if (response == null)
      {
        await Task.Delay(1000, cancellationToken);
        return;
      }

      var messages = response.Messages.ToList();

      // The position advances only after a usable response, so a failed poll asks for the same
      // messages again.
      _messageId = new ValueTuple<string, long>(response.SessionId, response.Index);

      using (Csc.Infrastructure.Bindings.Helpers.SuspendListChangedEvents(MessagesTable.Items, true))
      {
        foreach (var message in messages)
        {
          var messageListItem = new MessageListItem(message);
          if (_messageHandlers != null)
            messageListItem.HtmlTestText = TestMessage(messageListItem, _messageHandlers);
          MessagesTable.Items.Add(messageListItem);
        }

        // New rows are appended, so Skip(2000) drops the oldest. For example, 12,300 rows are cut
        // to the newest 10,300.
        if (MessagesTable.Items.Count > 12000)
          Csc.Infrastructure.Bindings.Helpers.Reset(MessagesTable.Items, MessagesTable.Items.Skip(2000).ToArray());
      }

      // A full batch of 500 suggests more are waiting, so the next poll follows at once. A shorter
      // batch means the loop has caught up and waits a second.
      if (response.Messages.Length < 500)
        await Task.Delay(1000, cancellationToken);
    }

    private System.Threading.CancellationToken _cancellationToken;
    private CentralServer.DeviceChannel _channel;
    /// <summary>
    /// Guards against two polling loops sharing _messageId and the table.
    /// </summary>
    private bool _isReceivingMessages;
    private Message _message;
    private IList<MessageHandler> _messageHandlers;
    /// <summary>
    /// The session id and next message index returned by the last good response.
    /// </summary>
    private ValueTuple<string, long> _messageId;
    private Task _testTask;
    private CancellationTokenSource _testTaskCancellationTokenSource;
  }
}
