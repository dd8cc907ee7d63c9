// Stand-in for XNA Game Studio 3.1's Microsoft.Xna.Framework.Graphics: the renderer, sprite batch, render
// targets, textures, fonts, the bloom effect and Color. Nothing is rasterized: each surface (the back buffer,
// each render target) keeps the list of what was drawn on it since its last Clear, and after each frame the
// program prints, on one line, what left the back buffer and what came onto it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Xna.Framework.Graphics
{
    public class GraphicsDevice
    {
        readonly List<string> backBuffer = new List<string>();
        List<string> shown = new List<string>();
        internal List<string> target;

        internal GraphicsDevice()
        {
            target = backBuffer;
            Viewport = new Viewport(800, 600);
            PresentationParameters = new PresentationParameters();
            DepthStencilBuffer = new DepthStencilBuffer(this, 800, 600, DepthFormat.Depth24);
        }

        public Viewport Viewport { get; internal set; }
        public PresentationParameters PresentationParameters { get; }
        public DepthStencilBuffer DepthStencilBuffer { get; set; }

        /// <summary>
        /// Selects the surface that later draws go to; null selects the back buffer.
        /// </summary>
        public void SetRenderTarget(int renderTargetIndex, RenderTarget2D renderTarget)
        {
            target = renderTarget == null ? backBuffer : renderTarget.drawn;
        }

        public void Clear(Color color)
        {
            target.Clear();
        }

        /// <summary>
        /// Shows the back buffer: prints what left it and what came onto it since the last line, each name
        /// once in drawing order, names that differ only in a trailing number (animation frames) counting as
        /// one. The back buffer is then discarded, as a swap chain does.
        /// </summary>
        internal void Present(int frame)
        {
            List<string> now = backBuffer.DistinctBy(Key).ToList();
            HashSet<string> before = shown.Select(Key).ToHashSet();
            HashSet<string> after = now.Select(Key).ToHashSet();
            IEnumerable<string> changes = shown.Where(name => !after.Contains(Key(name))).Select(name => "-" + name)
                .Concat(now.Where(name => !before.Contains(Key(name))).Select(name => "+" + name));
            string line = string.Join(" ", changes);
            if (line.Length > 0)
                Console.WriteLine("frame " + frame + ": " + line);
            shown = now;
            backBuffer.Clear();
        }

        static string Key(string name) => name.TrimEnd("0123456789".ToCharArray());
    }

    public struct Viewport
    {
        internal Viewport(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }
        public int Height { get; }
    }

    public class PresentationParameters
    {
        public MultiSampleType MultiSampleType { get; } = MultiSampleType.None;
        public int MultiSampleQuality { get; }
    }

    public class DepthStencilBuffer
    {
        public DepthStencilBuffer(GraphicsDevice graphicsDevice, int width, int height, DepthFormat format)
        {
            Format = format;
        }

        public DepthFormat Format { get; }
    }

    public class RenderTarget2D
    {
        internal readonly List<string> drawn = new List<string>();

        public RenderTarget2D(GraphicsDevice graphicsDevice, int width, int height, int numberLevels,
            SurfaceFormat format, MultiSampleType multiSampleType, int multiSampleQuality) { }

        /// <summary>
        /// A texture holding what was drawn on this target so far.
        /// </summary>
        public Texture2D GetTexture() => new Texture2D(drawn.ToArray());
    }

    /// <summary>
    /// What a texture shows: a loaded texture its asset name, a render target's texture what was drawn on it.
    /// </summary>
    public class Texture2D
    {
        internal readonly string[] content;

        internal Texture2D(string assetName) : this(new[] { assetName }) { }

        internal Texture2D(string[] content)
        {
            this.content = content;
        }
    }

    public class SpriteFont
    {
        internal readonly string assetName;

        internal SpriteFont(string assetName)
        {
            this.assetName = assetName;
        }
    }

    public class SpriteBatch
    {
        readonly GraphicsDevice graphicsDevice;

        public SpriteBatch(GraphicsDevice graphicsDevice)
        {
            this.graphicsDevice = graphicsDevice;
        }

        public void Begin() { }

        public void Begin(SpriteBlendMode blendMode) { }

        public void Begin(SpriteBlendMode blendMode, SpriteSortMode sortMode, SaveStateMode stateMode) { }

        public void Begin(SpriteBlendMode blendMode, SpriteSortMode sortMode, SaveStateMode stateMode, Matrix transformMatrix) { }

        public void End() { }

        public void Draw(Texture2D texture, Vector2 position, Color color) => Add(texture, color);

        public void Draw(Texture2D texture, Rectangle destinationRectangle, Color color) => Add(texture, color);

        public void Draw(Texture2D texture, Rectangle destinationRectangle, Rectangle? sourceRectangle, Color color) =>
            Add(texture, color);

        public void Draw(Texture2D texture, Vector2 position, Rectangle? sourceRectangle, Color color, float rotation,
            Vector2 origin, float scale, SpriteEffects effects, float layerDepth) => Add(texture, color);

        public void DrawString(SpriteFont spriteFont, string text, Vector2 position, Color color) =>
            AddText(spriteFont, text, color);

        public void DrawString(SpriteFont spriteFont, string text, Vector2 position, Color color, float rotation,
            Vector2 origin, float scale, SpriteEffects effects, float layerDepth) => AddText(spriteFont, text, color);

        void Add(Texture2D texture, Color color)
        {
            ArgumentNullException.ThrowIfNull(texture);
            if (color.A > 0)
                graphicsDevice.target.AddRange(texture.content);
        }

        void AddText(SpriteFont spriteFont, string text, Color color)
        {
            ArgumentNullException.ThrowIfNull(spriteFont);
            if (color.A > 0)
                graphicsDevice.target.Add("\"" + text + "\"");
        }
    }

    /// <summary>
    /// The bloom shader is missing: its parameters keep the last value set and its passes draw as they are.
    /// </summary>
    public class Effect
    {
        internal readonly string assetName;

        internal Effect(string assetName)
        {
            this.assetName = assetName;
        }

        public EffectParameterCollection Parameters { get; } = new EffectParameterCollection();
        public EffectTechnique CurrentTechnique { get; } = new EffectTechnique();

        public void Begin() { }

        public void End() { }
    }

    public class EffectParameterCollection
    {
        readonly Dictionary<string, EffectParameter> parameters = new Dictionary<string, EffectParameter>();

        public EffectParameter this[string name]
        {
            get
            {
                if (!parameters.TryGetValue(name, out EffectParameter parameter))
                    parameters[name] = parameter = new EffectParameter();
                return parameter;
            }
        }
    }

    public class EffectParameter
    {
        internal object value;

        public void SetValue(float value)
        {
            this.value = value;
        }

        public void SetValue(bool value)
        {
            this.value = value;
        }
    }

    public class EffectTechnique
    {
        public EffectPass[] Passes { get; } = { new EffectPass() };
    }

    public class EffectPass
    {
        public void Begin() { }

        public void End() { }
    }

    public struct Color
    {
        readonly byte r;
        readonly byte g;
        readonly byte b;

        Color(byte r, byte g, byte b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            A = 255;
        }

        public byte A { get; set; }

        public static Color White => new Color(255, 255, 255);
        public static Color Black => new Color(0, 0, 0);
        public static Color Yellow => new Color(255, 255, 0);
        public static Color Orange => new Color(255, 165, 0);
        public static Color Red => new Color(255, 0, 0);
        public static Color Green => new Color(0, 128, 0);
        public static Color Blue => new Color(0, 0, 255);
        public static Color SlateGray => new Color(112, 128, 144);
        public static Color PaleVioletRed => new Color(219, 112, 147);
        public static Color BlueViolet => new Color(138, 43, 226);
    }

    public enum SpriteBlendMode
    {
        None,
        AlphaBlend,
        Additive
    }

    public enum SpriteSortMode
    {
        Deferred,
        Immediate
    }

    public enum SaveStateMode
    {
        SaveState
    }

    public enum SpriteEffects
    {
        None,
        FlipVertically
    }

    public enum SurfaceFormat
    {
        Color
    }

    public enum MultiSampleType
    {
        None
    }

    public enum DepthFormat
    {
        Depth24
    }
}
