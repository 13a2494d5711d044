using GecoWebScraping.Classi;
using Xunit;

namespace TestScrapingLauncher.Tests
{
    public class EsitoOperazioneTests
    {
        [Fact]
        public void TheBuildRuns()
        {
            Assert.NotNull(typeof(CEsitoOperazione));
        }
    }
}
