/*
 * Stand-in for Unity's player loop and the engine services the scripts call: Time, Input,
 * WaitForSeconds and coroutines, SceneManager and Application. Host is what Unity's player does on
 * a phone: the host program registers a builder for each build index, loads one, then plays frames
 * of 0.02 s: Start, FixedUpdate, a physics step with the contacts the host tells, Update,
 * coroutines, LateUpdate, then a pending scene load.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityStandardAssets.CrossPlatformInput;

namespace UnityEngine
{
    public static class Host
    {
        public const float FrameTime = 0.02f;

        // The scenes of the build, by build index: each builds its objects in code.
        public static readonly Dictionary<int, Action> Builders = new Dictionary<int, Action>();

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        static readonly List<GameObject> touching = new List<GameObject>();
        internal static bool building;
        internal static int? pendingScene;
        internal static double time;

        internal static void Print(string line) => Console.WriteLine(line);

        // A fresh start: no objects, no contacts, game time 0, joystick axes at rest.
        public static void Reset()
        {
            foreach (GameObject o in objects.ToList()) Object.Destroy(o);
            coroutines.Clear();
            keysDown.Clear();
            touching.Clear();
            pendingScene = null;
            time = 0;
            CrossPlatformInputManager.axes.Clear();
        }

        public static void LoadScene(int buildIndex)
        {
            if (!Builders.TryGetValue(buildIndex, out Action build))
            {
                Print("scene " + buildIndex + " is not in the build");
                return;
            }
            foreach (GameObject o in objects.Where(o => o.transform.parent == null && !o.kept).ToList()) Object.Destroy(o);
            touching.RemoveAll(o => o == null);
            building = true;
            try { build(); } finally { building = false; }
            Print("scene " + buildIndex + " loaded");
        }

        internal static void Awaken(MonoBehaviour m)
        {
            if (m.awoken) return;
            m.awoken = true;
            m.Receive("Awake", null);
        }

        // The scripts of active objects, as they stand now.
        static List<MonoBehaviour> Behaviours() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static void Send(string message)
        {
            foreach (MonoBehaviour m in Behaviours())
                if (m != null && m.gameObject.activeInHierarchy) m.Receive(message, null);
        }

        public static void Frame()
        {
            time += FrameTime;
            foreach (MonoBehaviour m in Behaviours())
            {
                if (m == null || !m.gameObject.activeInHierarchy) continue;
                Awaken(m);
                if (!m.started) { m.started = true; m.Receive("Start", null); }
            }
            Send("FixedUpdate");
            foreach (Rigidbody rb in objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Rigidbody>()).Where(rb => rb != null).ToList())
                rb.Step(FrameTime);
            foreach (GameObject o in touching.Where(o => o != null && o.activeInHierarchy).ToList()) o.Receive("OnCollisionStay");
            Send("Update");
            foreach (Coroutine c in coroutines.ToList())
                if (c.owner == null || (c.wakeTime <= time + 1e-4 && !c.Step())) coroutines.Remove(c);
            Send("LateUpdate");
            keysDown.Clear();
            if (pendingScene is int index)
            {
                pendingScene = null;
                LoadScene(index);
            }
        }

        public static void Play(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--) Frame();
        }

        // A key pressed for one frame.
        public static void Press(KeyCode key)
        {
            keysDown.Add(key);
            Frame();
        }

        // The host tells the contacts: OnCollisionEnter now, OnCollisionStay every physics step,
        // OnCollisionExit on release.
        public static void Touch(GameObject body)
        {
            if (touching.Contains(body)) return;
            touching.Add(body);
            body.Receive("OnCollisionEnter");
        }

        public static void Untouch(GameObject body)
        {
            if (!touching.Remove(body)) return;
            body.Receive("OnCollisionExit");
        }
    }

    public static class Time
    {
        public static float deltaTime => Host.FrameTime;

        public static float time => (float)Host.time;
    }

    public enum KeyCode
    {
        Escape = 27
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Host.keysDown.Contains(key);
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    // Runs to its first yield at once; resumes after WaitForSeconds of game time, or the next
    // frame; ends with its object.
    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        internal double wakeTime;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal bool Step()
        {
            if (!routine.MoveNext()) return false;
            wakeTime = Host.time + (routine.Current is WaitForSeconds w ? w.seconds : Host.FrameTime);
            return true;
        }
    }

    public static class Application
    {
        public static int targetFrameRate = -1;

        public static void OpenURL(string url) => Host.Print("open url: " + url);

        public static void LoadLevel(int index) => Host.pendingScene = index;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Takes effect at the end of the frame.
        public static void LoadScene(int sceneBuildIndex) => Host.pendingScene = sceneBuildIndex;
    }
}
