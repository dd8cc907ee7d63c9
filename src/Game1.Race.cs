/*
 * Race-side helpers of the game class: camera shake and controller rumble, random placement of
 * pickups and obstacles, and a reset of race state, plus the small data classes those lists hold.
 * Each spawn method fills one list with new instances scattered far above the rocket's start
 * height, using the shared randomizer and a reused field for the current item. Shake and
 * updateVibration lower their durations by one per call, so their lengths are counted in calls.
 * reset restores the rocket, clears the pickup, obstacle and enemy lists and moves the planets
 * back, so spawning has to follow it.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

#endregion

namespace Rocket_Science
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Places the camera over the rocket at X 640 and 100 units above it, with a random jolt
        /// added while a shake is running. The camera takes the negated point, so it shifts the
        /// world opposite to the target.
        /// </summary>
        public void Shake()
        {
            // The shake point is rebuilt from the rocket each call, so jolts never add up. Each
            // frame's offset is measured from the centred position.
            screenShake.position.X = 640;
            screenShake.position.Y = rocket.position.Y - 100;

            // A finished shake switches itself off here, before the branch below. A shake that has
            // duration left but is inactive falls through to the plain follow.
            if (screenShake.duration <= 0)
                screenShake.isActive = false;

            if (screenShake.duration > 0 && screenShake.isActive == true)
            {
                screenShake.duration -= 1;

                // Next(1, 3) returns only 1 or 2, so each axis always moves, either plus or minus.
                int leftRight = randomizer.Next(1, 3);
                int upDown = randomizer.Next(1, 3);
                
                // Next(1, strength) gives 1 to strength-1. For example, strength 5 moves each axis
                // 1 to 4 units. Strength 1 always gives 1, and a strength below 1 makes Next
                // throw.
                int leftRightMovement = randomizer.Next(1, screenShake.strength);
                int upDownMovement = randomizer.Next(1, screenShake.strength);

                if (leftRight == 1)
                    screenShake.position.X += leftRightMovement;

                if (leftRight == 2)
                    screenShake.position.X -= leftRightMovement;

                if (upDown == 1)
                    screenShake.position.Y += upDownMovement;

                if (upDown == 2)
                    screenShake.position.Y -= upDownMovement;

                camera.Position = -screenShake.position;
            }
            else
            {
                // Without a shake, the same follow point is written into cameraPos, so the view
                // stays put when a shake ends.
                cameraPos.X = 640;
                cameraPos.Y = rocket.position.Y - 100;

                camera.Position = -cameraPos;
            }
        }

        /// <summary>
        /// Both durations drop every call. Player 1's pad vibrates while player1D is still positive
        /// after the drop. For example, player1D 3 rumbles for two calls and stops on the third, at
        /// 0.
        /// </summary>
        public void updateVibration()
        {
            vibration.player1D -= 1;
            vibration.player2D -= 1;

           if (vibration.player1D > 0)
           {
               // player1L and player1R are ints passed as the left and right motor speeds.
               GamePad.SetVibration(ControllingPlayer1, vibration.player1L, vibration.player1R);
           }

           if (vibration.player1D <= 0)
           {
               // The rumble is stopped again on every call after it ends, not only once.
               GamePad.SetVibration(ControllingPlayer1, 0, 0);
           }
        }

        /// <summary>
        /// The loop starts at 1 and stops below number, so it adds number-1 boosts. spawnBoost(5)
        /// adds 4, and any number of 1 or less adds none. The same count rule holds for every spawn
        /// method here.
        /// </summary>
        public void spawnBoost(int number)
        {
            for (int Rcount = 1; Rcount < number; Rcount++)
            {
                // The boost field is reused for each item. Only the list keeps every instance, and
                // the field ends up holding the last one.
                boost = new Boost();
                
                boost.position.X = randomizer.Next(10, 1270);
                // Y from -80000 up to -4001 puts pickups far above the rocket's reset height of
                // 625. Next(2, 4) gives a speed of 2 or 3.
                boost.position.Y = randomizer.Next(-80000, -4000);
                boost.speed = randomizer.Next(2, 4);
                
                boostList.Add(boost);
            }
        }

        public void spawnFuel(int number)
        {
            for (int Rcount = 1; Rcount < number; Rcount++)
            {
                fuel = new Fuel();
                
                fuel.position.X = randomizer.Next(10, 1270);
                // Fuel uses a shorter band, -40000 to -4001, so it sits lower than the boosts.
                fuel.position.Y = randomizer.Next(-40000, -4000);
                fuel.speed = randomizer.Next(2, 4);
                
                fuelList.Add(fuel);
            }
        }

        public void spawnAsteroid(int number)
        {
            for (int Rcount = 1; Rcount < number; Rcount++)
            {
                asteroid = new Asteroid();

                asteroid.position.X = randomizer.Next(10, 1270);
                // Asteroids start no lower than -17000 and are the only type given speeds up to 4,
                // since Next(2, 5) yields 2 to 4.
                asteroid.position.Y = randomizer.Next(-80000, -17000);
                asteroid.speed = randomizer.Next(2, 5);

                asteroidList.Add(asteroid);
            }
        }

        public void spawnAstronaut(int number)
        {
            for (int Rcount = 1; Rcount < number; Rcount++)
            {
                astronaut = new Astronaut();

                astronaut.position.X = randomizer.Next(10, 1270);
                astronaut.position.Y = randomizer.Next(-80000, -16000);
                astronaut.speed = randomizer.Next(2, 4);

                astronautList.Add(astronaut);
            }
        }

        public void spawnUFO(int number)
        {
            for (int Rcount = 1; Rcount < number; Rcount++)
            {
                ufo = new UFO();
                // The UFO is added before its fields are set. The list holds the same object, so
                // the later assignments still show in ufoList.
                ufoList.Add(ufo);

                // X is kept between 100 and 1199, a narrower band than the 10 to 1269 the other
                // types use.
                ufo.position.X = randomizer.Next(100, 1200);
                ufo.position.Y = randomizer.Next(-80000, -16000);
                ufo.speed = randomizer.Next(2, 4);                
            }
        }

        public void spawnGreenMan(int number)
        {
            for (int Rcount = 1; Rcount < number; Rcount++)
            {
                greenMan = new GreenMan();
                greenManList.Add(greenMan);

                greenMan.position.X = randomizer.Next(10, 1270);
                greenMan.position.Y = randomizer.Next(-80000, -16000);
                greenMan.speed = randomizer.Next(2, 4);
            }
        }

        public void spawnComet(int number)
        {
            for (int Rcount = 1; Rcount < number; Rcount++)
            {
                comet = new Comet();
                cometList.Add(comet);

                comet.position.X = randomizer.Next(10, 1270);
                comet.position.Y = randomizer.Next(-80000, -16000);
                comet.speed = randomizer.Next(2, 4);
            }
        }

        public void spawnSatelite(int number)
        {
            for (int Rcount = 1; Rcount < number; Rcount++)
            {
                satelite = new Satelite();

                satelite.position.X = randomizer.Next(10, 1270);
                satelite.position.Y = randomizer.Next(-80000, -16000);
                satelite.speed = randomizer.Next(2, 4);

                sateliteList.Add(satelite);
            }
        }

        /// <summary>
        /// Returns the game to its starting state for a new race: timers, hit flags, menu tab
        /// layout, flame and star-field alpha, rocket stats and position, all spawned entities, and
        /// planet positions.
        /// </summary>
        public void reset()
        {
            speedWidth = 0;

            bulletHit = false;
            EnemyBulletHit = false;

            immunityTimer = 0;
            immunityTransparencyTimer = 0;
            immunityTransparencyTimer2 = 0;

            enemyImmunityTimer = 0;
            enemyImmunityTransparencyTimer = 0;
            enemyImmunityTransparencyTimer2 = 0;
            

            // The four menu tabs are stacked 120 units apart at the same X.
            raceTabPos = new Vector2(600, 280);
            storyTabPos = new Vector2(600, 400);
            controlTabPos = new Vector2(600, 520);
            quitTabPos = new Vector2(600, 640);

            flames1.A = 255;
            flames2.A = 255;

            rocket.fuel = rocket.fuelStatic;
            rocket.boost = rocket.boostStatic;
            rocket.ammo = rocket.ammoStatic;
            rocket.speed = rocket.normalSpeed;

            // Later assignments win. After the block at the end, the rocket has ammo 5, fuel 4000,
            // boost 3 and speed 10, not the Static values copied first.
            rocket.ammo = 4;
            rocket.fuel = 4000;
            rocket.boost = 3;
            rocket.speed = rocket.normalSpeed;

            foreach (EnemyRockets e in enemyRocketList)
            {
                e.ammo = 5;
                e.fuel = 4000;
                e.boost = 3;
                e.speed = e.normalSpeed;
            }

            rocket.position = new Vector2(640, 625);
            rocket.rotation = 0f;           

            foreach (EnemyRockets e in enemyRocketList)
            {
                e.position = new Vector2(400, 625);
                e.rotation = 0f;
            }

            // Each live list is cleared together with its matching delete list. This way no
            // pending removals point at objects from the last race.
            ammoDeleteList.Clear();
            ammoList.Clear();

            fuelList.Clear();
            fuelDeleteList.Clear();

            boostList.Clear();
            boostDeleteList.Clear();

            asteroidList.Clear();
            asteroidDeleteList.Clear();

            astronautList.Clear();
            astronautDeleteList.Clear();

            greenManList.Clear();
            greenManDeleteList.Clear();

            ufoList.Clear();
            ufoDeleteList.Clear();

            sateliteList.Clear();
            sateliteDeleteList.Clear();

            cometList.Clear();
            cometDeleteList.Clear();

            rocket.boost = 3;
            rocket.speed = 10;
            rocket.fuel = 4000;
            rocket.ammo = 5;

            foreach (EnemyRockets e in enemyRocketList)
            {
                e.boost = 4;
                e.speed = 12;
                e.fuel = 4500;
                e.ammo = 10;
            }

            // The enemy rockets edited above are dropped from the list here. After reset,
            // enemyRocketList is empty, and any enemy rockets for the next race must be added
            // again.
            enemyRocketList.Clear();

            enemyRocketDeleteList.Clear();

            // Planets are not cleared. They are kept and moved back to the same point far above
            // the start.
            foreach (Planet p in planetList)
            {
                p.position = new Vector2(650, -40000);   
            }

            blastOffFX = 1;

            starFieldColor.A = 0;
        }

        /// <summary>
        /// Ammo pickups get no speed here, so each keeps the default of 4. Like the other spawners,
        /// this adds number-1 items.
        /// </summary>
        public void spawnAmmo(int number)
        {
            for (int Rcount = 1; Rcount < number; Rcount++)
            {
                ammo = new Ammo();
                ammo.position.X = randomizer.Next(10, 1270);
                ammo.position.Y = randomizer.Next(-80000, -16000);
                ammoList.Add(ammo);
            }
        }
    }

    /// <summary>
    /// Rumble settings for two players: L and R are the left and right motor values, and D is the
    /// number of calls left to vibrate.
    /// </summary>
    class Vibration
    {
        public int player1L;
        public int player1R;
        public int player1D;

        public int player2L;
        public int player2R;
        public int player2D;
    }

    /// <summary>
    /// The pickup, obstacle and projectile classes share one shape: position, tint, rotation, an
    /// origin offset in pixels, a scale factor and a fall speed. Only the defaults differ by type.
    /// </summary>
    public class Ammo
    {
        public Vector2 position;
        public Color color = Color.White;
        public float rotation = 0;
        public Vector2 origin = new Vector2(40, 40);
        public float scale = 0.68f;
        public int speed = 4;
    }

    public class Comet
    {
        public Vector2 position;
        public Color color = Color.Blue;
        public float rotation = 0;
        public Vector2 origin = new Vector2(140, 180);
        public float scale = 2;
        public int speed = 3;
    }

    public class UFO
    {
        public Vector2 position;
        public Color color = Color.White;
        public float rotation = 0;
        public Vector2 origin = new Vector2(242, 182);
        public float scale = 0.5f;
        public int speed = 4;
    }

    public class Satelite
    {
        public Vector2 position;
        public Color color = Color.White;
        public float rotation = 0;
        public Vector2 origin = new Vector2(117, 142);
        public float scale = 0.5f;
        public int speed = 4;
    }

    /// <summary>
    /// Player rocket state. speed is switched between normalSpeed, boostSpeed and noFuelSpeed, and
    /// the Static fields keep the start values that reset copies first.
    /// </summary>
    public class Rockets
    {
        public float rotation = 0;
        public Vector2 origin = new Vector2(250, 250);
        public float scale = 0.3f;
        public Vector2 position = new Vector2(700, 625);
        public int boostSpeed = 17;
        public int speed = 12;
        public int normalSpeed = 12;
        public int noFuelSpeed = 5;
        public int height = 0;

        public Color color = Color.Orange;
        public Color color2 = Color.Black;

        /// <summary>
        /// fuel, ammo and boost are the counts used up during a race. wins and losses are not
        /// touched by reset, so they carry over between races.
        /// </summary>
        public int fuel = 4000;
        public int fuelStatic = 4000;
        public int ammo = 5;
        public int ammoStatic = 5;
        public int boost = 3;
        public int boostStatic = 3;
        public int wins = 0;
        public int losses = 0;
    }

    public class GreenMan
    {
        public Vector2 position;
        public Color color = Color.White;
        public float rotation = 0;
        public Vector2 origin = new Vector2(100, 133);
        public float scale = 0.27f;
        public int speed = 4;
    }

    public class Astronaut
    {
        public Vector2 position;
        public Color color = Color.White;
        public float rotation = 0;
        public Vector2 origin = new Vector2(59, 109);
        public float scale = 0.28f;
        public int speed = 4;
    }

    /// <summary>
    /// Enemy rocket state. Its defaults (speed 13, fuel 8000) differ from what reset writes onto
    /// listed enemies (speed 12, fuel 4500).
    /// </summary>
    public class EnemyRockets
    {
        public float rotation = 0;
        public float rotation2 = -0.8f;

        public Vector2 origin = new Vector2(250, 250);
        public float scale = 0.3f;

        public Vector2 position = new Vector2(400, 625);
        public Vector2 position2 = new Vector2(300, 625);
        public Vector2 position3 = new Vector2(500, 625);

        public int boostSpeed = 16;
        public int speed = 13;
        public int normalSpeed = 13;
        public int noFuelSpeed = 6;
        public int height = 0;

        public Color color = Color.Green;
        public Color color2 = Color.Black;
        public Color color3 = Color.Blue;

        public int fuel = 8000;
        public int ammo = 5;
        public int boost = 3;
        public int wins = 0;
        public int losses = 0;

        public int number = 4;
    }

    /// <summary>
    /// Bullet moves at 25 per step, much faster than the pickups, and distance starts at 0.
    /// </summary>
    public class Bullet
    {
        public Vector2 position;
        public Vector2 position2;
        public Color color = Color.White;
        public float rotation = 0;
        public Vector2 origin = new Vector2(10, 10);
        public float scale = 0.2f;
        public int speed = 25;

        public int distance = 0;
    }
    
    public class Boost
    {
        public Vector2 position;
        public Color color = Color.White;
        public float rotation = 0;
        public Vector2 origin = new Vector2(40, 40);
        public float scale = 0.68f;
        public int speed = 4;
    }

    class Fuel
    {
        public Vector2 position;
        public Color color = Color.White;
        public float rotation = 0;
        public Vector2 origin = new Vector2(40, 40);
        public float scale = 0.68f;
        public int speed = 4;
    }
}
