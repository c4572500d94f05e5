// Stand-in for the video management server's User object: the user's own policy overrides, kept as a parameter
// block.

namespace CentralServer
{
    public partial class User
    {
        public UserPolicies GetPolicies()
        {
            return ParameterHelper.Decode<UserPolicies>(this);
        }

        public void SetPolicies(UserPolicies policies)
        {
            policies.Encode(this);
        }
    }
}
