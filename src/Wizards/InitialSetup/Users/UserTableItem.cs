using Csc.Data.Local;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Validation;
using Csc.Views.Grids;

using CentralServer;
using Csc.Data;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users
{
    /// <summary>
    /// Class UserTableItem.
    /// </summary>
    public partial class
        UserTableItem
        : ValidatableGridItem
        , ICsObjectRow<User>
        , IResourceTableItem
    {
        /// <summary>
        /// Property setters write through to this User. The User property and both CsObject
        /// implementations return this same instance.
        /// </summary>
        private readonly User _user;

        /// <summary>
        /// Initializes a new instance of the <see cref="UserTableItem" /> class.
        /// </summary>
        /// <param name="user">The user.</param>
        public UserTableItem(User user)
            : base(null)
        {
            _user = user;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is new.
        /// </summary>
        /// <value><c>true</c> if this instance is new; otherwise, <c>false</c>.</value>
        public bool IsNew { get; set; }

        /// <summary>
        /// Gets the user.
        /// </summary>
        /// <value>The user.</value>
        public User User
        {
            get { return _user; }
        }

        /// <summary>
        /// Gets or sets the full name.
        /// </summary>
        /// <value>The full name.</value>
        public string FullName
        {
            get { return _user.FullName; }
            [UsedImplicitly]
            set { SetProperty(() => _user.FullName, x => _user.FullName = x, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is enabled.
        /// </summary>
        /// <value><c>true</c> if this instance is enabled; otherwise, <c>false</c>.</value>
        public bool IsEnabled
        {
            get { return _user.Enabled; }
            [UsedImplicitly]
            set { SetProperty(() => _user.Enabled, x => _user.Enabled = x, value); }
        }

        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        /// <value>The email.</value>
        public string Email
        {
            get { return _user.EMail; }
            [UsedImplicitly]
            set { SetProperty(() => _user.EMail, x => _user.EMail = x, value); }
        }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>The password.</value>
        [UsedImplicitly]
        public string Password
        {
            // The getter always returns null, so a bound editor never shows the stored value. The
            // setter assigns directly, without SetProperty.
            get { return null; }
            set { _user.Password = value; }
        }

        /// <summary>
        /// Exposes the wrapped user through the typed row interface.
        /// </summary>
        User ICsObjectRow<User>.CsObject
        {
            get { return _user; }
        }

        ICSObject ICsObjectRow.CsObject
        {
            get { return _user; }
        }

        /// <summary>
        /// Gets the type of the image.
        /// </summary>
        /// <value>The type of the image.</value>
        public ImageType ImageType
        {
            // Every row shows the user image.
            get { return ImageType.User; }
        }

        public string Title
        {
            get { return _user.Title; }
            [UsedImplicitly]
            set { SetProperty(() => _user.Title, x => _user.Title = x, value); }
        }
    }
}
