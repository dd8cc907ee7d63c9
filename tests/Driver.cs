using System;
using System.IO;
using System.Reflection;
using Microsoft.Xna.Framework.GamerServices;
using Rocket_Science;
using Xunit;

// Console and the Guide are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RocketScience.Tests
{
    /// <summary>
    /// Drives Game1 as Program does: frames on standard input, the screen's lines on standard output.
    /// </summary>
    sealed class Driver : IDisposable
    {
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        public readonly Game1 Game = new Game1();

        public Driver(bool bought = false)
        {
            Guide.SimulateTrialMode = !bought;
            this["randomizer"] = new Random(7);
        }

        /// <summary>
        /// Runs the frames and returns what the screen printed.
        /// </summary>
        public string Run(string frames)
        {
            TextWriter stdout = Console.Out;
            StringWriter screen = new StringWriter();
            Console.SetOut(screen);
            Console.SetIn(new StringReader(frames));
            try
            {
                Game.Run();
            }
            finally
            {
                Console.SetOut(stdout);
            }
            return screen.ToString().Replace("\r", "");
        }

        public object this[string field]
        {
            get => Of(Game, field);
            set => Set(Game, field, value);
        }

        public static object Of(object owner, string field) => Field(owner, field).GetValue(owner as Type == null ? owner : null);

        public static void Set(object owner, string field, object value) => Field(owner, field).SetValue(owner as Type == null ? owner : null, value);

        static FieldInfo Field(object owner, string field) => (owner as Type ?? owner.GetType()).GetField(field, Fields);

        public void Dispose()
        {
            Guide.SimulateTrialMode = true;
            Game.Dispose();
        }
    }
}
