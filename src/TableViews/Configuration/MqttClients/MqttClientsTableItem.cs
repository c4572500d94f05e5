/*
 * Shows an MQTT client's ServerId and IsEnabled as columns, read from the wrapped Resource on
 * every access.
 */
using CentralServer;

namespace Garvanex.Shell.Views.TableViews.Configuration.MqttClients
{
  public class MqttClientsTableItem : ResourceTableItem
  {
    public MqttClientsTableItem(MqttClient mqttClient) : base(mqttClient)
    {
    }

    public int ServerId => ((MqttClient)Resource).ServerId;

    public bool IsEnabled => ((MqttClient)Resource).IsEnabled;
  }
}
