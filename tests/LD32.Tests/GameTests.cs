using Xunit;

// Each test runs a whole Game with its window and GL context, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LD32.Tests
{
    public class GameTests : GameTest
    {
        [Fact]
        public void StartLoadsEveryAssetAndDrawsAFrame()
        {
            Assert.Equal("Bob the different bird", game.Window.Title);
        }
    }
}
