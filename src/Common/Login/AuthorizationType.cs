/*
 * Sign-in methods, server account or OAuth, each labelled through a Properties.Resources display
 * key.
 */
using System.ComponentModel.DataAnnotations;

namespace Garvanex.Shell.Views.Common.Login
{
    public enum AuthorizationType
    {
        [Display(ResourceType = typeof(Properties.Resources), Name = "AuthorizationType_Server")]
        Server,
        [Display(ResourceType = typeof(Properties.Resources), Name = "AuthorizationType_OAuth")]
        OAuth
    }
}
