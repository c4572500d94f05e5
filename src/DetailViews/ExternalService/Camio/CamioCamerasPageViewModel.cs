/*
 * Turns the camera list in a Camio external service's configuration into grid rows, and rebuilds
 * that list from the rows on Save. Load keeps a sorted snapshot of the decoded cameras, and
 * GetIsListChanged compares that snapshot with the list the rows would produce. The box list is
 * mirrored from the parent Camio detail page, and each change to it re-matches every row's box.
 * Table selection, editor saves and deletes run inside UpdateMonitor, whose Released handler loads
 * the current selection into the editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.ExternalService.Camio
{
   public class CamioCamerasPageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
   {
      /// <summary>
      /// Supplies the per-camera equality that GetIsListChanged uses to compare the snapshot with
      /// the rebuilt list.
      /// </summary>
      private readonly EqualityComparer _comparer;
      /// <summary>
      /// Filled by Load in ChannelId-then-BoxIdentifier order, which is the same order GetList
      /// yields, so SequenceEqual compares matching pairs.
      /// </summary>
      private readonly List<CamioCamera> _cameras = new List<CamioCamera>();
      private ICSObject _resource;
      private string _token;
      /// <summary>
      /// Work that changes the table or its selection is wrapped in Use(); the Released event then
      /// runs UpdateMonitorReleased, which puts the selected rows into the editor.
      /// </summary>
      public readonly SimpleMonitor UpdateMonitor = new SimpleMonitor();

      public CamioCamerasPageViewModel()
      {
         _comparer = new EqualityComparer();
         CamioBoxes = new BindingList<CamioBox>();
         CamioBoxes.ListChanged += CamioBoxes_ListChanged;
         EditorViewModel = new CamioCamerasEditorViewModel(this);
         TableViewModel = new CamioCamerasTableViewModel(this);
         TableViewModel.SelectedItemsChanged += DirectoriesTableViewModelCurrentChanged;
         TableViewModel.Items.ListChanged += Items_ListChanged;
         EditorViewModel.Saved += DirectoryEditorViewModel_Saved;
         EditorViewModel.Cancelled += DirectoryEditorViewModel_Cancelled;
         // The page counts as changed exactly when GetIsListChanged returns true.
         RegisterGetIsChangedDelegate(GetIsListChanged);
         UpdateMonitor.Released += UpdateMonitorReleased;
      }

      public BindingList<CamioBox> CamioBoxes { get; private set; }
      public CamioCamerasEditorViewModel EditorViewModel { get; private set; }
      public CamioCamerasTableViewModel TableViewModel { get; private set; }

      public void Load(ICSObject resource, ObjectResult response)
      {
         _resource = resource;
         var service = (CentralServer.ExternalService) _resource;
         // A service of any other type returns before anything is cleared, so the existing rows
         // and snapshot stay as they were.
         if (service.ServiceType != CentralServer.ExternalService.CamioServiceType)
         {
            return;
         }
         TableViewModel.Items.Clear();
         _cameras.Clear();
         // Example of the sort: cameras (5, "b"), (5, "a"), (2, "c") are read as (2, "c"), (5,
         // "a"), (5, "b").
         foreach (CamioCamera camera in ParameterHelper.DecodeAsCamioServiceConfiguration(service).Cameras.OrderBy(x => x.ChannelId).ThenBy(x => x.BoxIdentifier))
         {
            _cameras.Add(camera);
            // Every decoded camera goes into the snapshot, but a grid row is created only when its
            // channel id is present in the session's data cache.
            if (Globals.CurrentSession.DataReader.Cache.ContainsItem(camera.ChannelId))
            {
               // Password stays null here; the stored value goes into RawPassword together with
               // its encrypted flag, so GetList can write it back unchanged unless the user enters
               // a new password.
               var item = new CamioCameraTableItem
                  {
                     BoxId = camera.BoxIdentifier,
                     ChannelId = camera.ChannelId,
                     BoxName = camera.BoxName,
                     CamioBox = CamioBoxes.FirstOrDefault(x => x.Identifier == camera.BoxIdentifier),
                     Username = camera.UserName ?? "",
                     IsRawPasswordEncrypted = camera.IsPasswordSet && camera.IsPasswordEncrypted,
                     RawPassword = (camera.IsPasswordSet ? camera.GetRawPassword() : null)
                  };
               TableViewModel.Items.Add(item);
            }
         }
         ResetChanges();
         UpdateState();
      }

      public void Save(ICSObject resource, UpdateRequest request)
      {
         var service = (CentralServer.ExternalService) resource;
         if (service.ServiceType != CentralServer.ExternalService.CamioServiceType)
         {
            return;
         }
         // Only the Cameras collection of the freshly decoded configuration is replaced; this code
         // changes none of its other settings before encoding it back into the service.
         CamioServiceConfiguration config = ParameterHelper.DecodeAsCamioServiceConfiguration(service);
         config.Cameras.Clear();
         foreach (CamioCamera camera in GetList())
         {
            config.Cameras.Add(camera);
         }
         ParameterHelper.Encode(config, service);
      }

      protected override void OnParent(ICscObjectViewModel viewModel)
      {
         // If the CamioDetails page does not hold a CamioExternalServiceDetailViewModel, the box
         // list is never filled, so every row stays without a box.
         var parent = viewModel.PageViewModelInfos[PageViewType.CamioDetails].ViewModel as CamioExternalServiceDetailViewModel;
         if (parent == null)
         {
            return;
         }
         // Mirrors the parent's CamioBoxes into this page's list with an identity mapping; each
         // change raises CamioBoxes_ListChanged.
         Csc.Infrastructure.Bindings.Helpers.CreateSynchronizationManager(parent.CamioBoxes, CamioBoxes, x => x).Start();
      }

      private void CamioBoxes_ListChanged(object sender, ListChangedEventArgs e)
      {
         // Rows are matched to boxes by identifier; a row whose BoxId matches no box gets null,
         // shows the unknown-box text and fails validation.
         foreach (CamioCameraTableItem item in TableViewModel.Items)
         {
            item.CamioBox = CamioBoxes.FirstOrDefault(x => x.Identifier == item.BoxId);
         }
         TableViewModel.Items.ResetBindings();
      }

      private void DirectoriesTableViewModelCurrentChanged(object sender, EventArgs e)
      {
         // The scope is empty on purpose: leaving it raises Released, which loads the new
         // selection into the editor.
         using (UpdateMonitor.Use())
         {
         }
      }

      private void DirectoryEditorViewModel_Cancelled(object sender, CamioCamerasEditorViewModel.EditItemEventArgs e)
      {
         // Cancelling reloads the editor from the table selection, so edits to an unsaved new item
         // are discarded with it.
         EditorViewModel.Items = TableViewModel.GetSelectedItems().ToList();
      }

      private void DirectoryEditorViewModel_Saved(object sender, CamioCamerasEditorViewModel.EditItemEventArgs e)
      {
         using (UpdateMonitor.Use())
         {
            // A new item enters the table only when the editor saves it; IsNew is cleared so a
            // later save of the same item does not add it a second time.
            foreach (CamioCameraTableItem item in e.Items)
            {
               if (item.IsNew)
               {
                  TableViewModel.Items.Add(item);
                  item.IsNew = false;
               }
            }
            TableViewModel.Items.ResetBindings();
            // The saved items are selected while the monitor is still held, so the editor is
            // refreshed with them when the scope ends.
            TableViewModel.SetSelectedItems(e.Items);
         }
      }

      private bool GetIsListChanged()
      {
         // Because GetList builds new CamioCamera objects on each call, this comparison relies on
         // the comparer rather than on object identity.
         return !_cameras.SequenceEqual(GetList(), _comparer.GetComparer<CamioCamera>());
      }

      private IEnumerable<CamioCamera> GetList()
      {
         // Rows are sorted like the snapshot in Load; every row must have a ChannelId, because
         // .Value on a null int? throws InvalidOperationException.
         foreach (CamioCameraTableItem item in TableViewModel.Items.OrderBy(x => x.ChannelId).ThenBy(x => x.BoxId))
         {
            var camera = new CamioCamera
               {
                  BoxIdentifier = item.BoxId,
                  BoxName = item.BoxName,
                  ChannelId = item.ChannelId.Value,
                  Name = item.ChannelId.Value.FormatWith(Globals.Formatters.ResourceTitleFormatter),
                  UserName = item.Username
               };
            // A newly entered Password takes precedence and is stored as plain text; otherwise the
            // loaded RawPassword is stored again in its original form; with neither, the camera
            // gets no password.
            if (item.Password != null)
            {
               camera.SetPlainTextPassword(item.Password);
            }
            else if (item.RawPassword != null)
            {
               if (item.IsRawPasswordEncrypted)
               {
                  camera.SetEncryptedPassword(item.RawPassword);
               }
               else
               {
                  camera.SetPlainTextPassword(item.RawPassword);
               }
            }
            yield return camera;
         }
      }

      private void Items_ListChanged(object sender, ListChangedEventArgs e)
      {
         // Any change to the row list, including each single add or remove, calls Update.
         Update();
      }

      private void UpdateMonitorReleased(object sender, EventArgs e)
      {
         EditorViewModel.Items = TableViewModel.GetSelectedItems().ToList();
      }
   }
}
