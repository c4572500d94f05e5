// Stand-in for the client library's user password policy a server enforces: length and character classes.
using System.Collections.Generic;
using System.Linq;

namespace Clt
{
    public class UserPasswordPolicies
    {
        public int MinimumLength { get; set; }
        public bool RequireUpperCase { get; set; }
        public bool RequireLowerCase { get; set; }
        public bool RequireDigit { get; set; }
        public bool RequireSpecialCharacter { get; set; }

        /// <summary>
        /// The logged-in user may not change their own password.
        /// </summary>
        public bool UserCannotChangePassword { get; set; }

        /// <summary>
        /// True when password meets every rule; otherwise false with message naming the rules it breaks.
        /// </summary>
        public bool ValidatePassword(string password, out string message)
        {
            password = password ?? string.Empty;
            var broken = new List<string>();
            if (password.Length < MinimumLength)
                broken.Add($"at least {MinimumLength} characters");
            if (RequireUpperCase && !password.Any(char.IsUpper))
                broken.Add("an upper-case letter");
            if (RequireLowerCase && !password.Any(char.IsLower))
                broken.Add("a lower-case letter");
            if (RequireDigit && !password.Any(char.IsDigit))
                broken.Add("a digit");
            if (RequireSpecialCharacter && password.All(char.IsLetterOrDigit))
                broken.Add("a special character");
            message = broken.Count == 0 ? string.Empty : "The password must contain " + string.Join(", ", broken) + ".";
            return broken.Count == 0;
        }
    }
}
