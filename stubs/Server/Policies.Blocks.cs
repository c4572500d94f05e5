// Stand-in for the video management server's Policies object: the policy blocks of a server or user, kept as
// parameter blocks.

namespace CentralServer
{
    public partial class Policies
    {
        public UserPolicies GetUserPolicies()
        {
            return ParameterHelper.Decode<UserPolicies>(this);
        }

        public void SetUserPolicies(UserPolicies policies)
        {
            policies.Encode(this);
        }

        public SystemPolicies GetSystemPolicies()
        {
            return ParameterHelper.Decode<SystemPolicies>(this);
        }

        public void SetSystemPolicies(SystemPolicies policies)
        {
            policies.Encode(this);
        }

        public AuditPolicy GetAuditPolicy()
        {
            return ParameterHelper.Decode<AuditPolicy>(this);
        }

        public void SetAuditPolicy(AuditPolicy policy)
        {
            policy.Encode(this);
        }

        public ServerBookmarkPolicy GetBookmarkPolicy()
        {
            return ParameterHelper.Decode<ServerBookmarkPolicy>(this);
        }

        public void SetBookmarkPolicy(ServerBookmarkPolicy policy)
        {
            policy.Encode(this);
        }

        public AuthServiceConfiguration GetAuthServiceConfiguration()
        {
            return ParameterHelper.Decode<AuthServiceConfiguration>(this);
        }

        public void SetAuthServiceConfiguration(AuthServiceConfiguration configuration)
        {
            configuration.Encode(this);
        }

        public AccessControlConfiguration GetAccessControlConfiguration()
        {
            return ParameterHelper.Decode<AccessControlConfiguration>(this);
        }

        public void SetAccessControlConfiguration(AccessControlConfiguration configuration)
        {
            configuration.Encode(this);
        }

        public VideoSharingServiceConfiguration GetVideoSharingServiceConfiguration()
        {
            return ParameterHelper.Decode<VideoSharingServiceConfiguration>(this);
        }

        public void SetVideoSharingServiceConfiguration(VideoSharingServiceConfiguration configuration)
        {
            configuration.Encode(this);
        }

        public CloudServiceConfiguration GetCloudServiceConfiguration()
        {
            return ParameterHelper.Decode<CloudServiceConfiguration>(this);
        }

        public void SetCloudServiceConfiguration(CloudServiceConfiguration configuration)
        {
            configuration.Encode(this);
        }

        /// <summary>
        /// The cyber security settings as the console wrote them (JSON); null when none are stored.
        /// </summary>
        public string GetCyberSecurityConfiguration()
        {
            return EncodedParameters.TryGetValue(CyberSecurityKey, out var json) ? json : null;
        }

        public void SetCyberSecurityConfiguration(string json)
        {
            EncodedParameters[CyberSecurityKey] = json;
        }

        private const string CyberSecurityKey = "CyberSecurityConfiguration";
    }
}
