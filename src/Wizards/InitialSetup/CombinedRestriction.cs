using System.Collections.Generic;
using System.Linq;
using Csc.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.TableViews
{
    /// <summary>
    /// Allows a command only when every one of its restrictions allows it; with none it always
    /// allows.
    /// </summary>
    public class CombinedRestriction : IRestriction
    {
        private readonly IReadOnlyCollection<IRestriction> _restrictions;

        public CombinedRestriction(params IRestriction[] restrictions)
        {
            _restrictions = new List<IRestriction>(restrictions).AsReadOnly();
        }

        public bool CheckAccess()
        {
            return _restrictions.All(x => x.CheckAccess());
        }
    }
}
