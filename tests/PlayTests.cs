/*
 * Drives level 2, opened in the constructor from a fresh start with no saved flag. The tests check
 * the hammer, joystick, drag, tilt, finger hint and sign. Each test steers with stick, touch and
 * trigger commands or sends collision messages itself, then reads positions, angles or the
 * Rigidbody drag.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
    public class PlayTests : Game
    {
        public PlayTests()
        {
            Start();
            Play("wait 1", "click Canvas OnLevelClick 2", "wait 0.04");
        }

        static Vector3 At(string name) => Find(name).position;

        static float Drag() => GameObject.Find("Player").GetComponent<Rigidbody>().drag;

        [Fact]
        public void TheJoystickSteersTheHammerWhichFacesThePivotAndTurnsItsWheels()
        {
            Play("stick 0 1", "wait 1");
            Vector3 pivot = At("Player/pivot"), hammer = At("Hammer");
            // One second of full stick up lifts the hammer more than a unit above the pivot,
            // turned within one degree to face it, with both wheels matching the wheelUp markers.
            Assert.True(hammer.y - pivot.y > 1f, hammer.ToString());
            Assert.True(Vector3.Angle(Find("Hammer").rotation * Vector3.forward, pivot - hammer) < 1f);
            Assert.True(Vector3.Angle(Find("Hammer/wheel1").up, Find("Hammer/wheelUp1").up) < 1f);
            Assert.True(Vector3.Angle(Find("Hammer/wheel2").up, Find("Hammer/wheelUp2").up) < 1f);
            Play("stick 0 -1", "wait 2");
            // Two seconds of full stick down take the hammer more than half a unit below the
            // pivot, with wheel1 matching wheelDown1.
            Assert.True(At("Hammer").y - At("Player/pivot").y < -0.5f);
            Assert.True(Vector3.Angle(Find("Hammer/wheel1").up, Find("Hammer/wheelDown1").up) < 1f);
        }

        [Fact]
        public void TheHammerPushesThePlayerAndTheCameraAndHammerImageFollow()
        {
            Vector3 start = At("Player"), offset = At("Camera") - start;
            Play("touch Hammer", "stick 0 1", "wait 0.3", "stick 1 0", "wait 1");
            Assert.True((At("Player") - start).magnitude > 0.5f, At("Player").ToString());
            // The camera keeps the offset it had from the player before the push.
            Assert.True((At("Camera") - At("Player") - offset).magnitude < 1e-4f);
            Assert.True((At("Canvas/hammerImage") - At("Hammer")).magnitude < 1e-4f);
        }

        [Fact]
        public void ContactsSetTheDragUntilNoHammerTouchesAndDragEases()
        {
            GameObject hammer = GameObject.Find("Hammer");
            hammer.SendMessage("OnCollisionEnter");
            hammer.SendMessage("OnCollisionEnter");
            Play("wait 2");
            // Two enters count as two contacts, so the drag stays near 4 after one exit and only
            // starts easing after the second exit. Two seconds later it is near 2.
            Assert.InRange(Drag(), 3.9f, 4f);
            hammer.SendMessage("OnCollisionExit");
            Play("wait 2");
            Assert.InRange(Drag(), 3.9f, 4f);
            hammer.SendMessage("OnCollisionExit");
            Play("wait 0.1");
            Assert.InRange(Drag(), 3.5f, 3.9f);
            Play("wait 2");
            Assert.InRange(Drag(), 2f, 2.1f);
        }

        [Fact]
        public void TheTiltStaysClampedAndTurnsBackUpright()
        {
            Transform player = Find("Player");
            player.rotation = Quaternion.Euler(0f, 0f, 50f);
            Play("wait 0.02");
            // Within one step, a 50 degree tilt is cut to 20, and 300 (that is, -60) is cut to 340
            // (that is, -20).
            Assert.Equal(20f, player.eulerAngles.z, 0.5f);
            player.rotation = Quaternion.Euler(0f, 0f, 300f);
            Play("wait 0.02");
            Assert.Equal(340f, player.eulerAngles.z, 0.5f);
            player.rotation = Quaternion.Euler(0f, 0f, 10f);
            GameObject.Find("Player").GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
            Play("wait 0.2");
            // Starting from 10 degrees at rest, the player turns back toward upright and ends
            // between 0.1 and 9 degrees after 0.2 seconds.
            Assert.InRange(player.eulerAngles.z, 0.1f, 9f);
        }

        [Fact]
        public void TheFingerHintShowsWhileTheJoystickIsFreeForTheFirstMinute()
        {
            Assert.Equal("hidden: Canvas/joystick/finger\n", Play("stick 0.5 0.5", "wait 0.1"));
            Assert.Equal("shown: Canvas/joystick/finger\n", Play("release", "wait 0.1"));
            // The hint hides for good once the first minute is over, and later sticks and releases
            // print nothing.
            Assert.Equal("hidden: Canvas/joystick/finger\n", Play("wait 60"));
            Assert.Equal("", Play("stick 1 1", "release", "wait 1"));
        }

        [Fact]
        public void TheSignTurnsToSorryWhenPassed()
        {
            Assert.Equal("hidden: Sign/thisWay\nshown: Sign/sorry\n", Play("trigger Sign"));
        }
    }
}
