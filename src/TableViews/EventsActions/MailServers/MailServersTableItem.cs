/*
 * Wraps a mail server resource as a grid row; Host and Port read null when the resource is not a
 * mail server.
 */
namespace Garvanex.Shell.Views.TableViews.EventsActions.MailServers
{
    public class MailServersTableItem : ResourceTableItem
    {
        public MailServersTableItem(CentralServer.MailServer mailServer): base(mailServer)
        {
        }

        public string Host => (Resource as CentralServer.MailServer)?.Host;

        public int? Port => (Resource as CentralServer.MailServer)?.Port;
    }
}
