using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Reflection;
using Example;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// A start of the program, as the player starts it: fresh statics, its own saved-data file, and
    /// the same command runner that the program uses, its console caught.
    /// </summary>
    public sealed class Launch
    {
        /// <summary>The scripts' and the ads SDK's statics as a new process has them.</summary>
        static readonly List<(FieldInfo, object)> statics = new List<(FieldInfo, object)>();

        static Launch()
        {
            foreach (Assembly code in new[] { typeof(googleDino.Scores).Assembly, typeof(UnityEngine.Advertisements.Advertisement).Assembly })
                foreach (Type type in code.GetTypes())
                    foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                        if (!f.IsLiteral && !f.IsInitOnly) statics.Add((f, f.GetValue(null) is Array array ? array.Clone() : f.GetValue(null)));
        }

        readonly StringWriter console = new StringWriter();
        readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
        Runner runner;

        /// <param name="saved">Writes saved data before the start, as an earlier session would have.</param>
        public Launch(Action saved = null)
        {
            Console.SetOut(console);
            if (saved != null)
            {
                Start();
                saved();
            }
            Start();
        }

        /// <summary>Starts the program again on the same saved data.</summary>
        public void Start()
        {
            foreach ((FieldInfo field, object value) in statics) field.SetValue(null, value is Array array ? array.Clone() : value);
            UnityEngine.Random.InitState(1);
            runner = new Runner(prefs);
        }

        /// <summary>Runs the commands; returns what the console printed meanwhile.</summary>
        public string Do(params string[] commands)
        {
            StringBuilder printed = console.GetStringBuilder();
            int from = printed.Length;
            foreach (string command in commands) runner.Run(command);
            return printed.ToString(from, printed.Length - from);
        }

        /// <summary>The line of a look that shows the object, or null.</summary>
        public string Look(string name)
        {
            foreach (string line in Do("look").Split('\n'))
                if (line.StartsWith(name + " (")) return line.TrimEnd();
            return null;
        }

        /// <summary>Everything the console printed since the first start.</summary>
        public string Printed => console.ToString();

        /// <summary>Runs frame by frame until the object's line shows the part; that line, or null.</summary>
        public string Until(string name, string part, float seconds)
        {
            for (int frame = 0; frame <= seconds * 60; frame++)
            {
                string line = Look(name);
                if (line != null && line.Contains(part)) return line;
                Do("wait 0.0167");
            }
            return null;
        }

        /// <summary>The object touches the first obstacle shown, if there is one.</summary>
        public void Hit(string name)
        {
            Match obstacle = Regex.Match(Do("look"), @"^((Cactus|CactusDuo|Bird|HighBird)\(Clone\)) ", RegexOptions.Multiline);
            Assert.True(obstacle.Success, "no obstacle is shown");
            Do($"hit {name} {obstacle.Groups[1].Value}");
        }

        /// <summary>The pairs of numbers in a look's line, in order: the position first.</summary>
        public static float[] Numbers(string line) =>
            Regex.Matches(line, @"\((-?[\d.]+), (-?[\d.]+)\)").SelectMany(m => new[] { m.Groups[1].Value, m.Groups[2].Value })
                .Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray();

        /// <summary>From the menu, with a language chosen, into the game scene.</summary>
        public Launch Play()
        {
            if (Look("FirstEnglish") != null) Do("click FirstEnglish");
            Do("click Play", "wait 2.1");
            Assert.Contains("scene MyDinoScene", Do("look"));
            return this;
        }
    }
}
