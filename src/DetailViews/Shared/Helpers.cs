namespace Garvanex.Shell.Views.DetailViews.Shared
{
    using System.Linq;
    using CentralServer;
    using Csc.Data;

    /// <summary>
    ///     The helpers class
    /// </summary>
    public static class Helpers
    {
        /// <summary>
        ///     Gets or creates the user profile.
        /// </summary>
        /// <param name="resource">
        ///     The resource.
        /// </param>
        /// <param name="response">
        ///     The response.
        /// </param>
        /// <param name="objectViewModel">
        ///     The object view model.
        /// </param>
        /// <returns>
        ///     The <see cref="UserProfile" />.
        /// </returns>
        public static UserProfile GetOrCreateUserProfile(ICSObject resource, ObjectResult response, ICscObjectViewModel objectViewModel)
        {
            // SingleOrDefault throws if the view model already holds more than one profile.
            var profile = objectViewModel.Objects.SingleOrDefault(x => x.ObjectType == CentralServer.CSObjectTypes.UserProfile);

            if (profile != null)
            {
                return (UserProfile)profile;
            }

            if (response != null)
            {
                profile = response.GetCsObjects<UserProfile>().SingleOrDefault();
            }

            if (profile == null)
            {
                // A fresh profile takes the next session id and is tied to the given resource.
                profile = new UserProfile { Id = Globals.CurrentSession.IdGenerator.GetNextId(), ResourceId = resource.Id };
            }
            else
            {
                // The clone is added in place of the response's own instance.
                profile = (ICSObject)profile.Clone();
            }

            // Whichever profile is added here, new or cloned, a later call returns it from the
            // first lookup.
            objectViewModel.Objects.Add(profile);

            return (UserProfile)profile;
        }
    }
}
