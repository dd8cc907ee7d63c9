// Stand-in for XNA Game Studio 3.1's Microsoft.Xna.Framework: the game loop, game components and the math
// types. XNA 3.1 can't be had on Linux and no served package offers its API, so this runs the game frame by
// frame: one frame per line of standard input (see Input.cs), fixed step of 1/60 s, and after each frame the
// screen prints what changed on it (see Graphics.cs). Matrix hands its math on to System.Numerics.
using System;
using System.Collections.ObjectModel;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Microsoft.Xna.Framework
{
    public class Game : IDisposable
    {
        static readonly TimeSpan step = TimeSpan.FromTicks(TimeSpan.TicksPerSecond / 60);
        bool initialized;
        bool exiting;
        int frame;

        public Game()
        {
            Content = new ContentManager();
            Components = new GameComponentCollection();
        }

        public ContentManager Content { get; }
        public GameComponentCollection Components { get; }
        public GraphicsDevice GraphicsDevice { get; internal set; }

        /// <summary>
        /// Initializes once, then runs one frame per line of standard input (a leading count N makes it N
        /// frames) until Exit() is called or the input ends. A second call carries on from there.
        /// </summary>
        public void Run()
        {
            if (!initialized)
            {
                initialized = true;
                Initialize();
            }
            exiting = false;
            string line;
            while (!exiting && (line = Console.In.ReadLine()) != null)
            {
                string[] names = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                int frames = 1;
                if (names.Length > 0 && int.TryParse(names[0], out frames))
                    names = names[1..];
                else
                    frames = 1;
                InputDevice.Hold(names);
                for (int i = 0; i < frames && !exiting; i++)
                {
                    ++frame;
                    GameTime gameTime = new GameTime(step * frame, step, step * frame, step);
                    Update(gameTime);
                    Draw(gameTime);
                    GraphicsDevice.Present(frame);
                }
            }
        }

        public void Exit()
        {
            exiting = true;
        }

        public void Dispose()
        {
            UnloadContent();
        }

        protected virtual void Initialize()
        {
            foreach (GameComponent component in Components)
                component.Initialize();
            LoadContent();
        }

        protected virtual void LoadContent() { }

        protected virtual void UnloadContent() { }

        protected virtual void Update(GameTime gameTime)
        {
            foreach (GameComponent component in Components)
                component.Update(gameTime);
        }

        protected virtual void Draw(GameTime gameTime) { }
    }

    public class GameComponent
    {
        public GameComponent(Game game) { }

        public virtual void Initialize() { }

        public virtual void Update(GameTime gameTime) { }
    }

    public sealed class GameComponentCollection : Collection<GameComponent> { }

    public class GraphicsDeviceManager
    {
        readonly Game game;

        public GraphicsDeviceManager(Game game)
        {
            this.game = game;
            game.GraphicsDevice = new GraphicsDevice();
        }

        public int PreferredBackBufferWidth { get; set; }
        public int PreferredBackBufferHeight { get; set; }
        bool fullScreen;

        public void ToggleFullScreen()
        {
            fullScreen = !fullScreen;
        }

        public void ApplyChanges()
        {
            game.GraphicsDevice.Viewport = new Viewport(PreferredBackBufferWidth, PreferredBackBufferHeight);
        }
    }

    /// <summary>
    /// The game reads no time from it: every frame is one fixed step.
    /// </summary>
    public class GameTime
    {
        public GameTime(TimeSpan totalRealTime, TimeSpan elapsedRealTime, TimeSpan totalGameTime, TimeSpan elapsedGameTime) { }
    }

    public enum PlayerIndex
    {
        One,
        Two,
        Three,
        Four
    }

    public struct Vector2
    {
        public float X;
        public float Y;

        public Vector2(float x, float y)
        {
            X = x;
            Y = y;
        }

        public static Vector2 Zero => new Vector2(0, 0);

        public static float Distance(Vector2 value1, Vector2 value2)
        {
            float x = value1.X - value2.X;
            float y = value1.Y - value2.Y;
            return (float)Math.Sqrt(x * x + y * y);
        }

        public static Vector2 operator -(Vector2 value) => new Vector2(-value.X, -value.Y);
    }

    public struct Vector3
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }

    /// <summary>
    /// XNA's 4x4 row-vector matrix; System.Numerics.Matrix4x4 follows the same convention.
    /// </summary>
    public struct Matrix
    {
        readonly System.Numerics.Matrix4x4 value;

        Matrix(System.Numerics.Matrix4x4 value)
        {
            this.value = value;
        }

        public static Matrix CreateScale(Vector3 scales) =>
            new Matrix(System.Numerics.Matrix4x4.CreateScale(scales.X, scales.Y, scales.Z));

        public static Matrix CreateRotationZ(float radians) =>
            new Matrix(System.Numerics.Matrix4x4.CreateRotationZ(radians));

        public static Matrix CreateTranslation(Vector3 position) =>
            new Matrix(System.Numerics.Matrix4x4.CreateTranslation(position.X, position.Y, position.Z));

        public static Matrix operator *(Matrix matrix1, Matrix matrix2) => new Matrix(matrix1.value * matrix2.value);
    }

    public struct Rectangle
    {
        public int X;
        public int Y;
        public int Width;
        public int Height;

        public Rectangle(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }
    }
}
