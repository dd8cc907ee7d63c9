/*
 * Holds an arrow sprite's drawing state as public fields with default values; the class has no
 * behaviour of its own.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Rocket_Science {
    public class Arrow{
        public Vector2 position = new Vector2(640, 600);
        public int number = 0;
        public Color color = Color.White;
        public float rotation = 0;
        public Vector2 origin = new Vector2(50/2, 50/2);
        public float scale = 0.4f;
    }
}
