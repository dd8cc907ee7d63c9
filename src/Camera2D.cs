/*
 * Keeps a 2D camera's position, scale and rotation, and rebuilds a view matrix from them on every
 * frame for use as a drawing transform. The constructor caches the graphics device, Initialize
 * resets the camera state, and Update recomputes Transform from that state and the viewport size.
 * Speed and ManualCamera are stored but not read in this class.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Rocket_Science {
    public class Camera2D : GameComponent {
        #region Declarations
        private Vector2 position;
        private float rotation;
        private float scale;
        private float speed;
        /// <summary>
        /// Overwritten on every Update, so a matrix assigned through Transform lasts only until the
        /// next Update call.
        /// </summary>
        private Matrix transform;
        GraphicsDevice graphicsDevice;

        private bool manualcamera;
        #endregion
        #region Properties
        public Matrix Transform {
            get {
                return transform;
            }
            set {
                transform = value;
            }
        }
        public Vector2 Position {
            get {
                return position;
            }
            set {
                position = value;
            }
        }
        public float Rotation {
            get {
                return rotation;
            }
            set {
            rotation = value;
            }
        }
        public float Scale {
            get {
                return scale;
            }
            set {
                scale = value;
            }
        }
        public float Speed {
            get {
                return speed;
            }
            set {
                speed = value;
            }
        }
        public bool ManualCamera {
            get {
                return manualcamera;
            }
            set {
                manualcamera = value;
            }
        }
        #endregion

        public Camera2D(Game game, bool manualcamera) : base(game) {
            // Cached so that Update reads the current viewport size each frame and the view stays
            // centred if the viewport changes.
            this.graphicsDevice = game.GraphicsDevice;
            this.manualcamera = manualcamera;
        }

		/// <summary>
		/// Overwrites any position, rotation, scale or speed set earlier. Until it runs, scale is
		/// 0, which would collapse the matrix.
		/// </summary>
		public override void Initialize() {
            this.position = Vector2.Zero;
            this.rotation = 0.0f;
            this.scale = 1.0f;
            this.speed = 2.0f;
            base.Initialize();
        }

		/// <summary>
		/// Example: with a 1280x720 viewport, scale 1, rotation 0 and position (-100, -50), world
		/// point (100, 50) maps to (640, 360). Position is added, so it holds the negated focus
		/// point.
		/// </summary>
		public override void Update(GameTime gameTime) {
            // Order matters because XNA multiplies row vectors left to right: shift the focus point
            // to the origin first, then scale and rotate about it, then move it to the screen's
            // centre. Rotating after the screen shift would swing the view around the world origin.
            transform =
                Matrix.CreateTranslation(new Vector3(this.position.X, this.position.Y, 0)) *
                Matrix.CreateScale(new Vector3(this.scale, this.scale, 0)) *
                Matrix.CreateRotationZ(this.rotation) *
                Matrix.CreateTranslation(new Vector3(graphicsDevice.Viewport.Width / 2, graphicsDevice.Viewport.Height / 2, 0));
            base.Update(gameTime);
        }
    }
}
