/*
 * The typed commands of the example, one a line: what a player does on the phone's screen.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

namespace Example
{
    /// <summary>
    /// Turns each typed line into an action on the running game: frames of game time, joystick
    /// axes, the escape key, or messages and contacts sent to a scene object found by name.
    /// </summary>
    public static class Commands
    {
        // A fresh start of the game: scene 0 loads and plays its first frame, at whose end preload
        // has loaded the menu; saved progress stays.
        public static void Start()
        {
            Scenes.Register();
            Host.Reset();
            Host.LoadScene(0);
            Host.Frame();
        }

        public static void Run(string line)
        {
            // RemoveEmptyEntries makes repeated spaces harmless, and a blank line gives no words
            // and is skipped.
            string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) return;
            try
            {
                Run(w);
            }
            catch (FormatException)
            {
                // Number, and int.Parse on a click argument, throw FormatException on text that is
                // not a number; the line is then reported and the next one is read.
                Console.WriteLine("wrong number in: " + line);
            }
        }

        static void Run(string[] w)
        {
            // The word count is part of the key, so "wait 1.5" matches wait/2, while "wait" alone,
            // or key with anything but escape, falls through to the unknown-command message.
            string command = w[0] + "/" + w.Length;
            // Host.Play runs round(seconds / 0.02) frames, so "wait 1" plays 50 frames.
            if (command == "wait/2") Host.Play(Number(w[1]));
            else if (command == "stick/3") Stick()?.Drag(Number(w[1]), Number(w[2]));
            else if (command == "release/1") Stick()?.Release();
            else if (command == "key/2" && w[1] == "escape") Host.Press(KeyCode.Escape);
            else if (command == "click/3" || command == "click/4" || command == "trigger/2"
                || command == "touch/2" || command == "untouch/2" || command == "where/2")
            {
                // Find sees only active objects, by bare name or by a path from a root.
                GameObject go = GameObject.Find(w[1]);
                if (go == null) Console.WriteLine("no object named " + w[1]);
                else if (w[0] == "click") go.SendMessage(w[2], w.Length == 4 ? int.Parse(w[3], CultureInfo.InvariantCulture) : null);
                else if (w[0] == "trigger") go.SendMessage("OnTriggerEnter");
                else if (w[0] == "touch") Host.Touch(go);
                else if (w[0] == "untouch") Host.Untouch(go);
                else Console.WriteLine(FormattableString.Invariant($"{w[1]} at {go.transform.position} angle {go.transform.eulerAngles.z:F1}"));
            }
            else Console.WriteLine("unknown command: " + string.Join(' ', w));
        }

        static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

        static Joystick Stick()
        {
            // A missing joystick object gives null here, and a null result makes the caller's ?.
            // skip Drag or Release.
            Joystick joystick = GameObject.Find("joystick")?.GetComponent<Joystick>();
            if (joystick == null) Console.WriteLine("no joystick here");
            return joystick;
        }
    }
}
