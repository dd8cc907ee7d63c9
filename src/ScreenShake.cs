/*
 * Holds screen-shake settings: a position, drawing fields, a duration counter, an offset, a
 * strength, and an active flag that starts false.
 */
using Microsoft.Xna.Framework;

namespace Rocket_Science {
    public class ScreenShake {
        public Vector2 position;
        public Vector2 origin = new Vector2(150, 0);
        public float rotation = 0;
        public float scale = 1.0f;
        public int duration = 0;
        public float offset = 100;
        public int strength = 5;
        public bool isActive = false;
    }
}
