/*
 * Checks that the ServerTitle_DisplayName resource formats a name and a number as "Main (2)".
 */
using Xunit;

namespace Garvanex.Shell.Tests.Resources
{
    public class ResourcesTest
    {
        [Fact]
        public void ServerTitleTakesNameAndNumber()
        {
            UiThread.Run(() =>
            {
                var title = string.Format(Garvanex.Shell.Properties.Resources.ServerTitle_DisplayName, "Main", 2);

                Assert.Equal("Main (2)", title);
            });
        }
    }
}
