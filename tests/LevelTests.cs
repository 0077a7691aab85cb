/*
 * Plays levels 2 to 5, each opened through Open, which first sets the flag its card needs.
 * Finishing a level saves a flag and shows one delayed ad, and Back pauses the game. Levels 4 and
 * 5 save checkpoints through an ad, restore them, and keep each level's checkpoint apart.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
    public class LevelTests : Game
    {
        /// <summary>
        /// Indexed by level, this holds the flag that unlocks that level's card, or null where none
        /// is needed, so Open accepts only levels 0 to 5.
        /// </summary>
        static readonly string[] unlocks = { null, null, null, "tutoFinished", "intro0Finished", "introFinished" };

        // Opens the level from the menu once the first ad has shown and the next is ready.
        void Open(int level)
        {
            if (unlocks[level] != null) PlayerPrefs.SetInt(unlocks[level], 1);
            Start();
            // The two seconds let the first ad show and the next one load before the card is
            // clicked.
            Play("wait 2", $"click Canvas OnLevelClick {level}", "wait 0.04");
        }

        [Theory]
        [InlineData(2, "tutoFinished", "level2")]
        [InlineData(3, "intro0Finished", "level3")]
        [InlineData(4, "introFinished", "level4")]
        [InlineData(5, "finishedLevels", "level4")]
        public void FinishingSavesTheFlagStopsTheHammerAndShowsOneAd(int level, string flag, string card)
        {
            Open(level);
            string shown = Play("trigger Finish");
            // Each level saves the flag that unlocks the next card: level 2 saves tutoFinished,
            // the flag Open sets for level 3, and level 5 saves finishedLevels.
            Assert.Equal(1, PlayerPrefs.GetInt(flag));
            Assert.StartsWith("shown: Menu\n", shown);
            // Only levels 4 and 5 hide the holder when they finish.
            Assert.Equal(level >= 4, shown.Contains("hidden: holder"));
            Assert.True(GameObject.Find("Hammer").GetComponent<hummerScript>().levelIsFinished);
            // The ad comes between 0.46 and 0.52 seconds after the finish, and a second Finish
            // trigger shows none, so each finish gives one ad.
            Assert.DoesNotContain("interstitial", Play("wait 0.46"));
            Assert.Contains("interstitial shown:", Play("wait 0.06"));
            Assert.DoesNotContain("interstitial", Play("wait 1.5", "trigger Finish", "wait 1"));
            // Going home brings back the menu, where the card that the new flag opens has its
            // locker hidden.
            Assert.Contains($"hidden: Canvas/{card}/locker", Play("click Menu onHomeClick", "wait 0.04"));
        }

        [Fact]
        public void RestartReloadsTheLevel()
        {
            Open(2);
            Assert.Contains("scene 2 loaded", Play("trigger Finish", "click Menu onRestartClick 2", "wait 0.02"));
        }

        [Theory]
        [InlineData(2, true)]
        [InlineData(3, true)]
        [InlineData(4, false)]
        [InlineData(5, false)]
        public void TheBackKeyPausesAndResumeGoesOn(int level, bool tutorialAd)
        {
            Open(level);
            Assert.Equal("shown: PauseMenu\n", Play("key escape"));
            // Levels 2 and 3 show an ad within half a second of pausing, while levels 4 and 5 do
            // not.
            Assert.Equal(tutorialAd, Play("wait 0.5").Contains("interstitial shown:"));
            Assert.Equal("hidden: PauseMenu\nshown: PauseMenu\n", Play("click Finish resumeGame", "click Finish pauseGame"));
        }

        [Theory]
        [InlineData(4)]
        [InlineData(5)]
        public void ASavedCheckpointTakesThePlayerBack(int level)
        {
            Open(level);
            Vector3 saved = Find("Player").position;
            Assert.Equal("shown: SavePopUp\n", Play("click Finish saveClicked"));
            string shown = Play("click Finish onWatchAdClick");
            Assert.StartsWith("hidden: SavePopUp\ninterstitial shown:", shown);
            Assert.Equal("shown: SaveDonePopUp\nhidden: SaveDonePopUp\n", Play("wait 1", "click Finish onSaveDoneClose"));
            // Touching the hammer and steering up, then right, pushes the player away from the
            // saved spot.
            Play("touch Hammer", "stick 0 1", "wait 0.3", "stick 1 0", "wait 1");
            float z = Find("fas").position.z;
            Assert.True((Find("Player").position - saved).magnitude > 0.5f);
            Assert.Equal("shown: CheckPointPopUp\nhidden: CheckPointPopUp\n", Play("click Finish checkPointClicked", "click Finish onYesCheckPointClick"));
            Assert.True((Find("Player").position - saved).magnitude < 1e-4f);
            // The z of fas is read after the push, so restoring the checkpoint moves the player
            // back but leaves fas at that z.
            Assert.Equal(z, Find("fas").position.z);
        }

        [Theory]
        [InlineData(4)]
        [InlineData(5)]
        public void EverySecondCheckpointClickShowsAnAd(int level)
        {
            Open(level);
            // This saves a checkpoint, then waits a second so that the next interstitial is loaded
            // before the clicks.
            Play("click Finish onWatchAdClick", "wait 1");
            Assert.DoesNotContain("interstitial", Play("click Finish checkPointClicked"));
            Assert.Contains("interstitial shown:", Play("click Finish checkPointClicked"));
        }

        [Theory]
        [InlineData(4)]
        [InlineData(5)]
        public void WithoutACheckpointTheNoCheckpointPopupShowsAndTheCountRestarts(int level)
        {
            Open(level);
            // With nothing saved, the popup is not up after 0.18 seconds but is up by 0.22. The
            // click after closing it shows no ad.
            Assert.Equal("", Play("click Finish checkPointClicked", "wait 0.18"));
            Assert.Equal("shown: NoCheckPointPopUp\nhidden: NoCheckPointPopUp\n", Play("wait 0.04", "click Finish onCloseCheckpointClick"));
            Assert.DoesNotContain("interstitial", Play("click Finish checkPointClicked", "wait 0.3"));
        }

        [Fact]
        public void LevelFiveKeepsItsOwnCheckpoint()
        {
            Open(4);
            Play("click Finish onWatchAdClick");
            // Nothing between the two Open calls clears saved progress, yet level 5 finds no
            // checkpoint, so the save made in level 4 does not carry over.
            Open(5);
            Assert.Contains("shown: NoCheckPointPopUp", Play("click Finish checkPointClicked", "wait 0.3"));
        }
    }
}
