/*
 * Stores a planet's drawing fields and speed; it starts far above the origin at y = -40000, with
 * origin (300, 300).
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Rocket_Science {
    class Planet {
		public Vector2 position = new Vector2(650, -40000);
        public float rotation = 0;
        public Vector2 origin = new Vector2(600/2, 600/2);
        public float scale = 1;
        public Color color = Color.White;
        public int speed = 7;
    }
}
