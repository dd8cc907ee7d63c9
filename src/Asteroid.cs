/*
 * Plain data for one asteroid: drawing fields plus a speed, with position left at Vector2.Zero
 * until assigned.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Rocket_Science {
    public class Asteroid {
        public Vector2 position;
        public Color color = Color.White;
        public float rotation = 0;
        public Vector2 origin = new Vector2(52, 43);
        public float scale = 1.8f;
        public int speed = 4;
    }
}
