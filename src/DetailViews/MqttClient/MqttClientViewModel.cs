
/*
 * Declares the resource view model for MqttClient records and registers its single Details page.
 */
namespace Garvanex.Shell.Views.DetailViews.MqttClient
{
    public class MqttClientViewModel : ResourceViewModel<CentralServer.MqttClient>
    {
        public MqttClientViewModel() : base()
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }
    }
}
