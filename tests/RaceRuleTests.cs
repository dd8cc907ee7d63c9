/*
 * Checks single rules of a launched race by placing objects or setting fields through Driver,
 * running one or more frames, then reading the fields back. Each test starts from ToRace, so level
 * 1 has just launched and the frame counts below start after the X frame. A bought copy is used
 * where the stats page has to appear.
 */
using System.Collections;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Rocket_Science;
using Xunit;

namespace RocketScience.Tests
{
    /// <summary>
    /// The rules that the race rests on: pickups, boost, fuel, hits, the rivals, and how a race ends.
    /// </summary>
    public class RaceRuleTests
    {
        /// <summary>
        /// Reports whether a Game1 list still holds an object, which is how a used pickup, bullet
        /// or obstacle is detected.
        /// </summary>
        static bool Holds(Driver game, string list, object item) => ((IList)game[list]).Contains(item);

        [Fact]
        public void PickupsWithinEightyPixelsAreCappedAtTheStartingAmounts()
        {
            using Driver game = new Driver();
            game.ToRace();
            Rockets rocket = game.Rocket;
            // Fuel and ammo are set to other values so that, after the pickups, matching the
            // starting amounts shows that the pickups were capped.
            rocket.fuel = 3500;
            rocket.ammo = 2;
            Vector2 at = rocket.position;
            game.Place("Fuel", "fuelList", at);
            game.Place("Ammo", "ammoList", at);
            game.Place("Boost", "boostList", at);
            object far = game.Place("Fuel", "fuelList", new Vector2(at.X + 85, at.Y));

            game.Run("\n");

            // All three pickups at the rocket's own position are taken in one frame, and the fuel
            // gauge width is expected at 4500.
            Assert.Equal(4500, game["fuelWidth"]);
            // The tank ends one unit under fuelStatic, the cap less the frame's burn.
            Assert.Equal(rocket.fuelStatic - 1, rocket.fuel);
            Assert.Equal(rocket.ammoStatic, rocket.ammo);
            Assert.Equal(rocket.boostStatic, rocket.boost);
            // The fuel 85 pixels to the side is left in its list.
            Assert.True(Holds(game, "fuelList", far));
        }

        [Fact]
        public void ABoostLastsFiveHundredFramesAndCannotBeSpentAgainMeanwhile()
        {
            using Driver game = new Driver();
            game.ToRace();

            // B, an idle frame, B again and 497 frames make 500 frames of boost; the second B is
            // refused, so 2 boosts remain and speed is still 15.
            game.Run("Buttons.B\n\nButtons.B\n497\n");
            Assert.Equal(2, game.Rocket.boost);
            Assert.Equal(15, game.Rocket.speed);

            // Frame 501 clears the boost flag.
            game.Run("\n");
            Assert.False((bool)game["boostTime"]);
            // Speed drops back to normal only on the frame after the flag clears.
            game.Run("\n");
            Assert.Equal(game.Rocket.normalSpeed, game.Rocket.speed);
        }

        [Fact]
        public void FuelBurnsDownAndAnEmptyTankSlowsTheRocket()
        {
            using Driver game = new Driver();
            game.ToRace();
            game.Rocket.fuel = 6;

            // From 6, one frame's burn leaves 5, and the rocket is already at its no-fuel speed
            // with the flames' alpha at 254.
            game.Run("\n");

            Assert.Equal(5, game.Rocket.fuel);
            Assert.Equal(game.Rocket.noFuelSpeed, game.Rocket.speed);
            Assert.Equal(254, ((Color)game["flames1"]).A);
        }

        [Fact]
        public void ARivalsBulletHitsThePlayer()
        {
            using Driver game = new Driver();
            game.ToRace();
            // An enemy bullet placed on the rocket hits on the next frame: it sets the hit flag,
            // slows the rocket and is removed.
            object bullet = game.Place("EnemyBullet", "enemyBulletList", game.Rocket.position);

            game.Run("\n");

            Assert.True((bool)game["EnemyBulletHit"]);
            Assert.Equal(game.Rocket.noFuelSpeed, game.Rocket.speed);
            Assert.False(Holds(game, "enemyBulletList", bullet));
        }

        [Fact]
        public void ABulletSlowsTheRivalItHitsAndDestroysAnObstacle()
        {
            using Driver game = new Driver();
            game.ToRace();
            EnemyRockets rival = game.RivalNumber(1);
            // One bullet sits on rival 1, and another shares a point with an asteroid 500 pixels
            // above the rocket at x 1000.
            object hit = game.Place("Bullet", "bulletList", rival.position);
            Vector2 away = new Vector2(1000, game.Rocket.position.Y - 500);
            object shot = game.Place("Bullet", "bulletList", away);
            object asteroid = game.Place("Asteroid", "asteroidList", away);

            game.Run("\n");

            // Both collisions resolve in one frame: the rival is slowed, and the bullet that meets
            // the asteroid destroys it with an explosion.
            Assert.Equal(rival.noFuelSpeed, rival.speed);
            Assert.False(Holds(game, "bulletList", hit));
            Assert.False(Holds(game, "asteroidList", asteroid));
            Assert.False(Holds(game, "bulletList", shot));
            Assert.True((bool)game["explosion"]);

            ((IList)game["bulletList"]).Clear();
            // With the bullets cleared, an asteroid placed on rival 2 slows it.
            EnemyRockets second = game.RivalNumber(2);
            game.Place("Asteroid", "asteroidList", second.position);
            game.Run("\n");
            Assert.Equal(second.noFuelSpeed, second.speed);

            // 300 frames later both rivals are back at normal speed.
            game.Run("300\n");
            Assert.Equal(rival.normalSpeed, rival.speed);
            Assert.Equal(second.normalSpeed, second.speed);
        }

        [Fact]
        public void ARivalBoostSpeedsUpEveryRivalAndEndsForEveryRival()
        {
            using Driver game = new Driver();
            game.ToRace();
            // Setting the shared boost flag speeds every rival on the next frame.
            game["enemyBooster"] = true;
            IEnumerable rivals = (IEnumerable)game["enemyRocketList"];

            game.Run("\n");
            foreach (EnemyRockets rival in rivals)
                Assert.Equal(rival.boostSpeed, rival.speed);

            // A timer of 600 ends the boost for all rivals on the following frame.
            game["enemyBoostTimer"] = 600;
            game.Run("\n");
            Assert.False((bool)game["enemyBooster"]);
            foreach (EnemyRockets rival in rivals)
                Assert.Equal(rival.normalSpeed, rival.speed);
        }

        [Fact]
        public void RivalsSteerTowardPickupsAndAwayFromObstacles()
        {
            using Driver game = new Driver();
            game.ToRace();
            game.Run("100\n");
            EnemyRockets rival = game.RivalNumber(1);
            // Every pickup and obstacle reference is moved far away, so the rival steers only by
            // the one placed beside it.
            foreach (string reference in new[] { "fuel", "ammo", "boost", "asteroid", "satelite" })
                Driver.Set(game[reference], "position", new Vector2(640, -1000000));

            float x = rival.position.X;
            Driver.Set(game["fuel"], "position", new Vector2(x - 300, rival.position.Y));
            game.Run("\n");
            // Fuel 300 pixels to the left draws the rival 4 pixels left in one frame.
            Assert.Equal(x - 4, rival.position.X);

            Driver.Set(game["fuel"], "position", new Vector2(640, -1000000));
            Driver.Set(game["asteroid"], "position", new Vector2(x - 300, rival.position.Y));
            game.Run("\n");
            // An asteroid in the same spot pushes it 4 pixels back, to where it started.
            Assert.Equal(x, rival.position.X);
        }

        [Fact]
        public void AnyRivalReachingThePlanetStartsTheNextTrialLevel()
        {
            using Driver game = new Driver();
            game.ToRace();

            // Rival 3 reaching the planet ends a trial level, and so does rival 1 on the next
            // level, so any rival ends it.
            game.Rival.position.Y = game.Planet.Y;
            game.Run("\n");
            Assert.Equal(2, game["Level"]);
            Assert.Equal("Started", game["gameState"]);

            game.Run("Buttons.X\n");
            game.RivalNumber(1).position.Y = game.Planet.Y;
            game.Run("\n");
            Assert.Equal(3, game["Level"]);
        }

        [Fact]
        public void ATrialReturnsToTheMenuAtLevelOneAfterLevelThree()
        {
            using Driver game = new Driver();
            game.ToRace();
            // Each pass wins a level and launches the next; after level 3 the trial goes to the
            // menu with level 1, three rivals and refilled pickups.
            for (int level = 1; level <= 3; level++)
            {
                game.Rocket.position.Y = game.Planet.Y;
                game.Run("\nButtons.X\n");
            }

            Assert.Equal("Menu", game["gameState"]);
            Assert.Equal(1, game["Level"]);
            Assert.Equal(3, ((IList)game["enemyRocketList"]).Count);
            Assert.NotEmpty((IList)game["fuelList"]);
        }

        [Fact]
        public void TheStatsPageCountsARivalsWinAndComparesWinsWithTheRivals()
        {
            using Driver game = new Driver(bought: true);
            game.ToRace();
            game.Rocket.wins = 1;
            game["enemyRaceWins"] = 3;
            // Two rivals arrive in the same frame, yet rival wins only go from 3 to 4, one per
            // level.
            game.RivalNumber(1).position.Y = game.Planet.Y;
            game.RivalNumber(2).position.Y = game.Planet.Y;

            string screen = game.Run("\n");
            Assert.Contains("+\"Level Losses : 1\" +\"Opposition Level Wins : 4\"", screen);
            Assert.Contains("+\"Whole Race Won? : False\"", screen);

            // A moves on and X launches; with rival wins reset to 0, the player's next win makes
            // the whole race won.
            game.Run("Buttons.A\nButtons.X\n");
            game["enemyRaceWins"] = 0;
            game.Rocket.position.Y = game.Planet.Y;
            screen = game.Run("\n");
            Assert.Contains("+\"Whole Race Won? : True\"", screen);
        }
    }
}
