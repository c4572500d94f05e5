/*
 * Registers a single Details page for RecordingConfig resources, the key under which
 * RecordingConfigView supplies its detail view.
 */
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.RecordingConfig
{
    public class RecordingConfigViewModel : ResourceViewModel<CentralServer.RecordingConfig>
    {
        public RecordingConfigViewModel()
            : base()
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }
    }
}
