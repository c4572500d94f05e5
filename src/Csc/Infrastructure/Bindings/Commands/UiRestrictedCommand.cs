using System.Collections.Generic;
using System.Linq;

namespace Csc.Infrastructure.Bindings.Commands
{
    /// <summary>
    /// A command with a text and an image that can execute only while every one of its
    /// restrictions grants access.
    /// </summary>
    public class UiRestrictedCommand : UiCommand
    {
        public UiRestrictedCommand(ICommand command)
            : base(command)
        {
        }

        public IList<IRestriction> Restrictions { get; } = new List<IRestriction>();

        /// <summary>
        /// True when every restriction grants access.
        /// </summary>
        public bool IsAllowed => Restrictions.All(x => x == null || x.CheckAccess());

        public override bool CanExecute(object parameter)
        {
            return IsAllowed && base.CanExecute(parameter);
        }
    }
}
