/*
 * Checks the menu scene: which cards and marks each saved flag opens, and that a locked card
 * ignores clicks until its flag is set. It also checks the popups and rate buttons, and that the
 * splash leaves by itself after about four seconds when no ad shows.
 */
using UnityBridge;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class MenuTests : Game
    {
        [Theory]
        [InlineData("tutoFinished", "level2", "achieved")]
        [InlineData("intro0Finished", "level3", "achieved2")]
        [InlineData("introFinished", "level4", "level3", "achieved3")]
        [InlineData("finishedLevels", "level4", "level3", "achieved4", "achieved3", "level5/comingSoon")]
        public void EachSavedFlagOpensItsCardsAndMarks(string flag, params string[] opened)
        {
            PlayerPrefs.SetInt(flag, 1);
            Start();
            string shown = Play("wait 0.04");
            int cards = 0;
            // An entry that starts with level and has no slash is a card, whose locker hides and
            // whose texture shows; any other entry is a mark that is shown directly.
            foreach (string part in opened)
            {
                if (part.StartsWith("level") && !part.Contains('/'))
                {
                    cards++;
                    Assert.Contains($"hidden: Canvas/{part}/locker\nshown: Canvas/{part}/levelTexture\n", shown);
                }
                else Assert.Contains($"shown: Canvas/{part}\n", shown);
            }
            // Both counts rule out extra cards or marks: introFinished, for example, gives two
            // lockers and three shown lines.
            Assert.Equal(cards, Count(shown, "/locker"));
            Assert.Equal(opened.Length, Count(shown, "shown: Canvas/"));
            // The first popup is hidden for every flag except finishedLevels.
            Assert.Equal(flag != "finishedLevels", shown.Contains("hidden: Canvas/firstPopUp"));
        }

        [Theory]
        [InlineData(2, null)]
        [InlineData(3, "tutoFinished")]
        [InlineData(4, "intro0Finished")]
        [InlineData(5, "introFinished")]
        public void ACardLoadsItsLevelOnlyWhenUnlocked(int level, string flag)
        {
            Start();
            Play("wait 0.04");
            if (flag != null)
            {
                Assert.Equal("", Play($"click Canvas OnLevelClick {level}", "wait 0.02"));
                // Setting the flag while the menu is already open is enough, so the card checks
                // the flag when it is clicked.
                PlayerPrefs.SetInt(flag, 1);
            }
            Assert.Contains($"shown: Canvas/level{level - 1}/loading\nbanner destroyed: {Getter.getString("Banner")}\nscene {level} loaded", Play($"click Canvas OnLevelClick {level}", "wait 0.02"));
        }

        [Fact]
        public void PopupsOpenAndCloseAndRateUsOpensTheStorePage()
        {
            PlayerPrefs.SetInt("finishedLevels", 1);
            Start();
            Play("wait 0.04");
            Assert.Equal("hidden: Canvas/firstPopUp\nshown: Canvas/secondPopUp\nhidden: Canvas/secondPopUp\n"
                + "shown: rate/popup\nhidden: rate/popup\n",
                Play("click Canvas closingFirstPopUp", "click Canvas activatingSecondPopUp", "click Canvas closingSecondPopUp",
                    "click rate enablePopUp", "click rate disablePopUp"));
            // Both rate buttons open the same store page.
            Assert.Equal(2, Count(Play("click Canvas rateUsClicked", "click rate rateUsClicked"), "open url: http://play.google.com/store/apps/details?id="));
        }

        [Fact]
        public void TheSplashGoesAfterFourSecondsWithoutAnAd()
        {
            Start();
            Play("wait 0.04");
            GameObject.Find("admob").SetActive(false);
            // At 3.94 seconds after Start the splash is still there, and by 4.04 seconds it is
            // hidden.
            Assert.DoesNotContain("splash", Play("wait 3.9"));
            Assert.Contains("hidden: Canvas/splash", Play("wait 0.1"));
        }
    }
}
