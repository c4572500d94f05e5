namespace Garvanex.Shell.Views.Common.Login
{
    /// <summary>
    /// Cloud server registration token - the container for the token and token name.
    /// </summary>
    public class CloudServerToken
    {
        public string Token { get; }

        public string TokenName { get; }

        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="CloudServerToken"/>.
        /// </summary>
        /// <param name="token">Token.</param>
        public CloudServerToken(string token)
        {
            this.Token = token;
            // If anything fails while reading the name, TokenName stays null and the constructor
            // still succeeds.
            try
            {
                var cc = new CloudConnectorClient.Client();
                cc.SetClientToken(token);
                this.TokenName = cc.ClientTokenName;
            }
            catch
            {
            }
        }

        #endregion

        public override string ToString()
        {
            return GetDisplayName();
        }

        private string GetShortToken()
        {
            // Tokens shorter than 20 characters are shown whole. A null token skips this branch
            // and ends up as "...".
            if (this.Token?.Length < 20)
            {
                return this.Token;
            }

            // A 30-character token becomes its first 10 characters, "...", and its last 10
            // characters, which is 23 characters in all.
            return this.Token?.Substring(0, 10) + "..." + this.Token?.Substring(this.Token.Length - 10, 10);
        }

        public string GetDisplayName()
        {
            // A null TokenName still produces text, with an empty name in front of the
            // parentheses.
            return this.TokenName + " (" + GetShortToken() + ")";
        }
    }
}
