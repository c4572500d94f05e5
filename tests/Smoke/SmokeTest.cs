using Xunit;
namespace Garvanex.Shell.Tests
{
    public class SmokeTest
    {
        [Fact]
        public void Runs() { Assert.NotNull(System.Reflection.Assembly.Load("Garvanex.Shell")); }
    }
}
