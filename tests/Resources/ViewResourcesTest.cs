using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Garvanex.Shell.Tests.Resources
{
    public class ViewResourcesTest
    {
        [Fact]
        public void ViewsWithResourcesCanBeCreated()
        {
            var assembly = typeof(Garvanex.Shell.Views.MultiPageView).Assembly;
            var resources = new HashSet<string>(assembly.GetManifestResourceNames());
            var views = assembly.GetTypes()
                .Where(t => typeof(Control).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters
                    && t.GetConstructor(Type.EmptyTypes) != null && resources.Contains(t.FullName + ".resources"))
                .ToList();
            var failures = new List<string>();

            foreach (var view in views)
            {
                try
                {
                    ((Control)Activator.CreateInstance(view)).Dispose();
                }
                catch (Exception e)
                {
                    var cause = (e as TargetInvocationException)?.InnerException ?? e;
                    failures.Add(view.FullName + ": " + cause.GetType().Name + ": " + cause.Message);
                }
            }

            Assert.NotEmpty(views);
            Assert.Empty(failures);
        }
    }
}
