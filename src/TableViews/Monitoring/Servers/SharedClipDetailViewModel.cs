/*
 * Loads every shared clip from a server's video-sharing admin in pages and offers a delete action
 * for the selected rows. GetDataAsync pages through the clips using the last seen clip id.
 * ExecuteDeleteCommand sends the selected ids in chunks of 500 and then rebuilds the table from
 * the rows left. The _isBusy flag, checked by CanExecuteDeleteCommand, blocks a second delete
 * while one runs. Connection must be set before loading or deleting, since both call it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static Csc.Infrastructure.Extensions.ContextSwitcher;
using Garvanex.Shell.Helpers;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Extensions;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Servers
{
    public class SharedClipDetailViewModel : TableViewModel<SharedClipGridItem>
    {
        #region Fields

        private bool _isBusy;
        
        #endregion

        #region Constructors

        public SharedClipDetailViewModel()
        {
            Actions.Add(new UserAction(ExecuteDeleteCommand, CanExecuteDeleteCommand)
            {
                Text = Properties.Resources.Command_Delete,
                ActionType = UserActionType.Other
            });
         }

        #endregion

        #region Properties

        public int ServerId { get; set; }

        public CscConnection Connection { get; set; }

        #endregion

        #region Overriden Methods
        
        protected override async Task<GetDataResponse> GetDataAsync(GetDataOptions options, CancellationToken cancellationToken)
        {
            await ContextSwitcher.SwitchToThreadPool();
            var list = new List<SharedClipGridItem>();
            var lastId = 0;
            var sharedClipsAdmin = RemoteCoreTransport.GetVideoSharingAdmin(Connection.GetCurrentSession().AdminSession);
            do
            {
                List<VideoSharing.SharedClip> clips;
                // Asks for up to 100,000 clips after lastId. For 250,000 clips the calls start at
                // 0, then at the last id of each page, and the third page of 50,000 reports that
                // there are no more.
                sharedClipsAdmin.GetClips(lastId, 100 * 1000, out clips, out var hasMore);
                if (clips != null)
                {
                    foreach (var clip in clips)
                    {
                        var item = new SharedClipGridItem(ServerId, clip);
                        list.Add(item);
                        lastId = clip.Id;
                    }
                }
                // Stops when the server reports no more pages or once over 1,000,000 rows have
                // been collected. A full page is added before this check, so the list can reach
                // 1,100,000 rows.
                if (!hasMore || list.Count > 1000000)
                {
                    break;
                }
            } while (true);
            return new GetDataResponse(list)
            {
                HasChanges = true,
                IsSorted = true
            };
        }
        #endregion
        #region Commands

        private bool CanExecuteDeleteCommand()
        {
            // Enabled only when no delete is running and between 1 and 500 rows are selected.
            return !_isBusy && GetSelectedItems().Count > 0 && !(GetSelectedItems().Count > 500);
        }

        private async void ExecuteDeleteCommand()
        {
            _isBusy = true;
            Update();
            var removed = new HashSet<int>();
            try
            {
                var selected = GetSelectedItems();
                // The ids and the session are read on the calling thread before the work moves
                // into Task.Run.
                var ids = selected.Select(x => x.SharedClip.Id).ToArray();
                var session = Connection.GetCurrentSession().AdminSession;
                await Task.Run(() =>
                {
                    var sharedClipsAdmin = RemoteCoreTransport.GetVideoSharingAdmin(session);

                    for (int ixTarget = 0; ixTarget < ids.Length; ixTarget += 500)
                    {
                        // The last chunk takes whatever remains: 1,200 ids go out as 500, 500 and
                        // 200.
                        var chunkCount = System.Math.Min(500, ids.Length - ixTarget);
                        var chunk = new System.ArraySegment<int>(ids, ixTarget, chunkCount).ToList();
                        sharedClipsAdmin.RemoveClips(chunk);
                        // Ids are recorded only after their chunk's call returns, so the catch
                        // below knows which rows are already gone.
                        removed.UnionWith(chunk);
                    }
                });
                SetData(Items.Except(selected).ToList());
            }
            catch (System.Exception ex)
            {
                // The error is shown first, and the table is then rebuilt from the rows that
                // survived.
                Csc.Infrastructure.Bindings.DialogUtils.ShowError(ex.Message);
                // Keeps the rows whose chunks were not removed before the failure.
                SetData(Items.Where(x => !removed.Contains(x.SharedClip.Id)).ToList());
            }
            finally
            {
                _isBusy = false;
                Update();
            }
        }
        #endregion
    }
}
