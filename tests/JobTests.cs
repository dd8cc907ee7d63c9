using Xunit;

namespace RocketScience.Tests
{
    public class JobTests
    {
        [Fact]
        public void StartUpShowsTheIntroVideoThenTheTrialPageThenTheStartPage()
        {
            using Driver game = new Driver();

            string screen = game.Run("1441\n");

            Assert.Equal(
                "frame 1: +Video\\ZalraTo Intro\n" +
                "frame 721: -Video\\ZalraTo Intro +BackGrounds\\Trial Mode +curtain\n" +
                "frame 976: -curtain\n" +
                "frame 1441: -BackGrounds\\Trial Mode +Menus\\Story Page +\"PRESS START\" +curtain\n", screen);
        }
    }
}
