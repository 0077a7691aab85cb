using System;
using System.IO;
using Example;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // Starts the example as a player would, with no saved progress, and keeps what it prints.
    public abstract class Game : IDisposable
    {
        readonly StringWriter screen = new StringWriter();
        readonly TextWriter console = Console.Out;

        protected Game()
        {
            Console.SetOut(screen);
            PlayerPrefs.DeleteAll();
        }

        protected void Start() => Commands.Start();

        // Plays the commands and answers what the screen printed since the last call.
        protected string Play(params string[] lines)
        {
            foreach (string line in lines) Commands.Run(line);
            string shown = screen.ToString();
            screen.GetStringBuilder().Clear();
            return shown;
        }

        protected static int Count(string text, string part) => text.Split(part).Length - 1;

        protected static Transform Find(string name) => GameObject.Find(name).transform;

        // The game ends with the test, and what it prints then is not kept.
        public void Dispose()
        {
            Host.Reset();
            Console.SetOut(console);
        }
    }
}
