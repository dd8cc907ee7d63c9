/*
 * Holds one enemy bullet's drawing state, a speed, a second position and a distance counter that
 * starts at zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Rocket_Science {
    class EnemyBullet {
        public Vector2 position;
        public Vector2 position2;
        public Color color = Color.White;
        public float rotation = 0;
        public Vector2 origin = new Vector2(20/2, 20/2);
        public float scale = 0.2f;
        public int speed = 10;
        public int distance = 0;
    }
}
