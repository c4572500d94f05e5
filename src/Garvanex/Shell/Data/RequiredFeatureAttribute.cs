/*
 * Marks a member as needing one feature, and allows it to be advertised.
 */
using Csc.Data;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Data
{
    public class RequiredFeatureAttribute : Csc.Infrastructure.Bindings.RestrictionAttribute
    {
        public RequiredFeatureAttribute(Feature feature)
        {
            Restriction = new FeatureRestriction(new[] {feature});
            // Set to true by default; callers can turn it off.
            AllowAdvertize = true;
        }

        public bool AllowAdvertize { get; set; }
    }
}
