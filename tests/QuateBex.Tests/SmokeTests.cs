using Xunit;
namespace QuateBex.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void LogLevelsAreOrdered() { Assert.True(PeldeTra.LogLevel.Debug < PeldeTra.LogLevel.Fatal); }
    }
}
