using System;
using System.Collections;
using System.IO;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Media;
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
            Set(typeof(MediaPlayer), "playing", null);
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

        /// <summary>
        /// Power-on to the menu: intro video, the trial page for a trial copy, then Start on the start page.
        /// </summary>
        public string ToMenu() => Run((Guide.IsTrialMode ? "1441" : "721") + "\nButtons.Start\n");

        /// <summary>
        /// From power-on into a launched level-1 race: A picks Race, its tab slides out, X launches.
        /// </summary>
        public string ToRace() => ToMenu() + Run("Buttons.A\n130\nButtons.X\n");

        public Rockets Rocket => (Rockets)this["rocket"];

        /// <summary>
        /// Rival 3, the one the race's single-rival rules read.
        /// </summary>
        public EnemyRockets Rival => (EnemyRockets)this["enemyRocket"];

        /// <summary>
        /// The first rival in the list with this number.
        /// </summary>
        public EnemyRockets RivalNumber(int number)
        {
            foreach (EnemyRockets rival in (IEnumerable)this["enemyRocketList"])
                if (rival.number == number)
                    return rival;
            return null;
        }

        public Vector2 Planet
        {
            get => (Vector2)Of(this["planet"], "position");
            set => Set(this["planet"], "position", value);
        }

        /// <summary>
        /// Puts a new object of the game's class type at a position in one of Game1's lists.
        /// </summary>
        public object Place(string type, string list, Vector2 position)
        {
            object item = Activator.CreateInstance(typeof(Game1).Assembly.GetType("Rocket_Science." + type));
            Set(item, "position", position);
            ((IList)this[list]).Add(item);
            return item;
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
