/*
 * Checks that Start loads scene 0 and then the menu, scene 1, at once, and that the admob object
 * carries into the menu. The first ad shows within a second and hides the splash. Each bad command
 * prints one line, and the game goes on.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
    public class StartTests : Game
    {
        [Fact]
        public void PreloadOpensTheMenuKeepsTheAdsAndTheFirstAdHidesTheSplash()
        {
            Start();
            Assert.Equal("scene 0 loaded\nscene 1 loaded\n", Play());
            Assert.NotNull(GameObject.Find("admob"));
            Assert.NotNull(GameObject.Find("Canvas/splash"));
            string shown = Play("wait 1");
            Assert.Equal(1, Count(shown, "interstitial shown:"));
            Assert.Contains("hidden: Canvas/splash", shown);
        }

        [Fact]
        public void AWrongCommandOrUnknownObjectPrintsOneLineAndTheGameGoesOn()
        {
            Start();
            Play();
            Assert.Equal("unknown command: jump\n", Play("jump"));
            Assert.Equal("no object named Nobody\n", Play("where Nobody"));
            Assert.Contains("banner shown:", Play("wait 0.02"));
        }
    }
}
