/*
 * Supplies the GSM modem table: it loads modems from the server as rows and offers create, test,
 * edit and delete actions. Server data flows from GetServerDataAsync into GetResourceData, which
 * turns each GsmModem entity into a row. The test action makes two server calls in sequence, a
 * status query and then an SMS test request built from a dialog, and both share one cancellation
 * source. The _executing flag is the state shared between the test routine and its can-execute
 * check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.TableViews.Configuration.GsmModems
{
  [Id("{43AC6CBF-DD05-457A-989A-3DE9073A03B6}")]
  public class GsmModemsTableViewModel : ConfigurationResourceTableViewModel<GsmModemsTableItem>
  {
    /// <summary>
    /// True from the start of a test until its finally block; CanExecuteTestGsmModemCommand reads
    /// it.
    /// </summary>
    private bool _executing;

    public GsmModemsTableViewModel() : base(true, true)
    {
      Actions.Add(new UserAction(ExecuteCreateGsmModemCommand) { Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.GsmModem).NewItemCommandTitle, ActionType = UserActionType.Create, IsDefault = true, Restrictions = { new ObjectTypesRestriction(CSObjectTypes.GsmModem) } });
      Actions.Add(new UserAction(ExecuteTesGsmModemCommand, CanExecuteTestGsmModemCommand) { Text = "Test", ActionType = UserActionType.Other, Restrictions = { new ObjectTypesRestriction(CSObjectTypes.GsmModem) } });
      AddDefaultEditAction();
      AddDefaultDeleteAction();
      // The whole table is enabled only when the SmsGateway feature is present.
      IsEnabled = Globals.Features.Contains(Feature.SmsGateway);
    }

    protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
    {
      var eset = await GetServerDataAsync(new List<CSObjectTypes>()
      {
        CSObjectTypes.GsmModem,
        CSObjectTypes.DataflowComponent
      }, cancellationToken);

      // Null server data gives a null response rather than an empty list.
      if (eset == null)
        return null;

      // Only GsmModem entities become rows; the DataflowComponent objects fetched alongside are
      // not turned into rows here.
      var deviceTypeSets = eset.GetReadOnlyEntityMap<GsmModem>();

      var items = new List<GsmModemsTableItem>();

      items.AddRange(
        deviceTypeSets
        .Select(x => new GsmModemsTableItem(x.Value))
        );

      return new GetDataResponse(items.OrderBy(x => x.ItemType).ThenBy(x => x.Title).ToList());
    }

    private bool CanExecuteTestGsmModemCommand()
    {
      // Test needs exactly one selected row, which ExecuteTesGsmModemCommand relies on when it
      // calls Single.
      return _executing == false && GetSelectedItems().Count() == 1;
    }
    
    private async void ExecuteCreateGsmModemCommand()
    {
      // The table refreshes only when the create result is applied; the new modem goes under the
      // current context's parent group.
      if (Common.Utils.CreateResource<GsmModem>(new ResourceContext() { ParentGroup = Context.ParentGroup }).IsApplied)
      {
        await RefreshAsync();
      }
    }

    private async void ExecuteTesGsmModemCommand()
    {
      // Set before the first await so that CanExecuteTestGsmModemCommand returns false for the
      // whole run; Update follows each change of the flag.
      _executing = true;
      Update();

      try
      {
        using (var cs = new CancellationTokenSource())
        {
          var modem = (GsmModem)GetSelectedItems().Single().CsObject;
          var ct = cs.Token;

          var task = ServerHelpers.ExecuteAsync(modem.ServerId, s => s.GetGsmModemStatus(modem.Id), ct);

          // The progress UI receives the source whose token both server calls use; an
          // OperationCanceledException from either await is swallowed below without a dialog.
          await task.DoWithUiProgressAsync("Test", "Obtaining modem status...", cs);

          var content = await task;
          var vm = new TestGsmModemViewModel();
          vm.StatusJson = content;

          var res = DialogUtils.ShowDialogView(new TestGsmModemView() { ViewModel = vm });
          // Leaving the dialog unconfirmed ends the test here; the finally block still clears
          // _executing.
          if (!res)
            return;

          var request = new TestGsmModemRequest()
          {
            GsmModemId = modem.Id,
            PhoneNumber = vm.PhoneNumber,
            SmsText = vm.SmsText
          };
          var task2 = ServerHelpers.ExecuteAsync(modem.ServerId, s => s.TestGsmModem(request), ct);

          await task2.DoWithUiProgressAsync("Test", "Test in progress", cs);

          var response = await task2;

          // Error 0 takes the success branch. The lines are joined with CRLF after blank ones are
          // dropped. With AdditionaInfo null, the message is only the success sentence. With a
          // nonzero error and info "x", it is the formatted error, then "x".
          if(response.Error == 0)
          {
            DialogUtils.ShowInformation("GSM modem test succeeded",
              string.Join("\r\n", new[]
              {
                  "GSM modem test succeeded",
                  response.AdditionaInfo
              }.Where(x => !string.IsNullOrWhiteSpace(x))), "GSM modem test");
          }
          else
          {
            DialogUtils.ShowWarning("GSM modem test failed",
              string.Join("\r\n", new[]
              {
                response.Error.FormatWith(Globals.Formatters.ResultFormatter),
                response.AdditionaInfo
              }.Where(x => !string.IsNullOrWhiteSpace(x))), "GSM modem test");
          }
        }
      }
      catch (OperationCanceledException)
      {
      }
      catch (Exception ex)
      {
        // Any other exception is shown as a warning with its message, including the
        // InvalidOperationException that Single throws when the selection is not exactly one row.
        DialogUtils.ShowWarning("GSM modem test failed", ex.Message, "GSM modem test");
      }
      finally
      {
        _executing = false;
        Update();
      }
    }
  }
}
