// Stand-in for an open session with the cloud connector service, for a signed-in account: it registers servers and
// issues client tokens in the in-process cloud service (CloudService).
using System;
using System.Threading;
using System.Threading.Tasks;

namespace CloudConnectorAdministration
{
    public class CloudSession
    {
        public CloudSession(Uri cloudUri, string account)
        {
            CloudUri = cloudUri;
            Account = account;
        }

        public Uri CloudUri { get; }

        public string Account { get; }

        /// <summary>
        /// Registers the server under its id and name for the session's account and gives its new key pair.
        /// </summary>
        public Task<ServerToken> RegisterServerAsync(ServerRegistrationArgs args, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            return Task.Run(() => CloudService.Register(Account, args), cancellationToken);
        }

        /// <summary>
        /// The account's client token of that name, with which a console lists and reaches the account's servers.
        /// </summary>
        public Task<ClientToken> GetDefaultClientTokenAsync(string name, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            return Task.Run(() => CloudService.GetClientToken(Account, name), cancellationToken);
        }
    }
}
