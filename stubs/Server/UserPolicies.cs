// Stand-in for the video management server's user policies: password rules, login limits and account locking.

namespace CentralServer
{
    public class UserPolicies
    {
        public int MinPasswordLength { get; set; }

        /// <summary>
        /// Days until a password expires; 0 for never.
        /// </summary>
        public int PasswordExpirationPeriod { get; set; }

        public int MinSymbolsInPassword { get; set; }

        public int MinDigitsInPassword { get; set; }

        public int MinLowercaseLettersInPassword { get; set; }

        public int MinUppercaseLettersInPassword { get; set; }

        public int NumberOfMultipleLogins { get; set; }

        public int NumberPreviousPasswordsToRemember { get; set; }

        public int MaxLoginRetriesBeforeLockingOutAccount { get; set; }

        /// <summary>
        /// Minutes an account stays locked.
        /// </summary>
        public int AccountLockTime { get; set; }

        public UserManagementConfigurationFlags UserManagementConfigurationFlags { get; set; }
    }
}
