/*
 * Runs Game1 through each of its screens from power-on, feeding frames as text lines and checking
 * either the screen's change lines or Game1's fields, which Driver reads by reflection. Each input
 * line is one frame holding the named inputs: a leading count repeats the line for that many
 * frames, a bare count is that many idle frames, and a blank line is one idle frame. A Driver
 * keeps one game across all its Run calls, so each call goes on from the frame where the last one
 * stopped. Frame numbers in the expected text count from power-on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Rocket_Science;
using Xunit;

namespace RocketScience.Tests
{
    /// <summary>
    /// One short test for each of the game's jobs, driven as Program drives Game1.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Reads the asset name of the song the media stub last took; Driver.Of treats a Type as
        /// the owner of a static field, so the inner call reads MediaPlayer.playing.
        /// </summary>
        static string Playing() => (string)Driver.Of(Driver.Of(typeof(MediaPlayer), "playing"), "assetName");

        [Fact]
        public void StartUpShowsTheIntroVideoThenTheTrialPageThenTheStartPage()
        {
            using Driver game = new Driver();

            // A trial copy runs the intro video for frames 1 to 720, shows the trial page from 721
            // and swaps it for the start page on 1441; the curtain drawn at 721 is gone by 976.
            string screen = game.Run("1441\n");

            Assert.Equal(
                "frame 1: +Video\\ZalraTo Intro\n" +
                "frame 721: -Video\\ZalraTo Intro +BackGrounds\\Trial Mode +curtain\n" +
                "frame 976: -curtain\n" +
                "frame 1441: -BackGrounds\\Trial Mode +Menus\\Story Page +\"PRESS START\" +curtain\n", screen);
        }

        [Fact]
        public void StartOnThePadOpensTheMenu()
        {
            using Driver game = new Driver();
            // The ten A frames run from 1442 to 1451, and the start page is only removed on 1452,
            // so A alone leaves it showing.
            game.Run("1441\n10 Buttons.A\n");

            string screen = game.Run("Buttons.Start\n");

            // Start replaces the start page and its prompt with the menu title and all four tabs
            // in a single frame.
            Assert.Equal("frame 1452: -Menus\\Story Page -\"PRESS START\" +Menus\\Rocket Racer +Menus\\RaceTab " +
                "+Menus\\StoryTab +Menus\\ControlsTab +Menus\\QuitTab\n", screen);
        }

        [Fact]
        public void MenuMovesTheHighlightOnEachPressAndWraps()
        {
            using Driver game = new Driver();
            game.ToMenu();

            // The highlight starts at 1, and holding Down over two frames counts as one press, so
            // it moves to 2, Story, which is drawn at full scale while Race drops to 0.8.
            game.Run("Keys.Down\nKeys.Down\n");
            Assert.Equal("Music Tracks\\MenuMusic", Playing());
            Assert.Equal(2, game["MenuIndex"]);
            Assert.Equal(1f, game["StoryTabScale"]);
            Assert.Equal(0.8f, game["RaceTabScale"]);

            // An idle frame between presses releases the input so the next one counts: D-pad down
            // and stick down take the index from 2 to 4, and D-pad up brings it back to 3.
            game.Run("Buttons.DPadDown\n\nButtons.LeftThumbstickDown\n\nButtons.DPadUp\n");
            Assert.Equal(3, game["MenuIndex"]);

            // From 3 the second press passes 4 and wraps to 1.
            game.Run("Keys.Down\n\nKeys.Down\n");
            Assert.Equal(1, game["MenuIndex"]);
            // Stick up from 1 wraps the other way to 4, Quit, which is enlarged while Controls
            // shrinks.
            game.Run("Buttons.LeftThumbstickUp\n");
            Assert.Equal(4, game["MenuIndex"]);
            Assert.Equal(1f, game["QuitTabScale"]);
            Assert.Equal(0.8f, game["ControlTabScale"]);
        }

        [Fact]
        public void StoryOpensAfterTheSlideOutScrollsAndNarratesAndBReturns()
        {
            using Driver game = new Driver();
            game.ToMenu();

            // The state stays Menu through the A frame and the 119 frames after it while the Story
            // tab slides out.
            string screen = game.Run("Keys.Down\nButtons.A\n119\n");
            Assert.Equal("Menu", game["gameState"]);
            screen = game.Run("\n");
            // ToMenu ends on 1442 and Down is on 1443, so A lands on 1444 and 1564 is the 120th
            // frame after it, when the story page and its first line appear.
            Assert.StartsWith("frame 1564: -Menus\\Rocket Racer", screen);
            Assert.Contains("+Menus\\Story Page +\"Welcome.\"", screen);

            game.Run("100\n");
            // The text starts at y 700 and rises 0.36 a frame; the opening frame and the 100 after
            // it make 101 steps, about 663.64, checked to two places.
            Assert.Equal(700 - 0.36f * 101, (float)game["storyText"], 2);
            Assert.True((bool)Driver.Of(game["storyFX"], "playing"));

            // B leaves at once, stops the narration and redraws the tabs.
            screen = game.Run("Buttons.B\n");
            Assert.Equal("Menu", game["gameState"]);
            Assert.False((bool)Driver.Of(game["storyFX"], "playing"));
            Assert.Contains("+Menus\\StoryTab", screen);

            // The highlight is still on Story, so Enter reopens it after the same 120 frames.
            game.Run("Keys.Enter\n120\n");
            Assert.Equal("Story", game["gameState"]);
        }

        [Fact]
        public void ControlsOpensAndBOrEscapePutsTheTabBackInItsSlot()
        {
            using Driver game = new Driver();
            game.ToMenu();

            // Down, an idle frame and Down again reach index 3, and after A and the 120-frame
            // slide the last thing drawn is the controls page.
            string screen = game.Run("Keys.Down\n\nKeys.Down\nButtons.A\n120\n");
            Assert.EndsWith("+Menus\\Controls\n", screen);

            game.Run("Buttons.B\n");
            Assert.Equal("Menu", game["gameState"]);
            // Leaving puts the Controls tab back at (600, 520), whether B or Escape is used.
            Assert.Equal(new Vector2(600, 520), game["controlTabPos"]);

            game.Run("Buttons.A\n120\n");
            Assert.Equal("Controls", game["gameState"]);
            game.Run("Keys.Escape\n");
            Assert.Equal("Menu", game["gameState"]);
            Assert.Equal(new Vector2(600, 520), game["controlTabPos"]);
        }

        [Fact]
        public void QuitEndsTheProgramAfterTheSlideOut()
        {
            using Driver game = new Driver();
            game.ToMenu();

            // Up from the first tab wraps to Quit, and 120 frames after A the game returns from
            // Run, so it never reads the Start line that follows.
            game.Run("Keys.Up\nButtons.A\n119\n\nButtons.Start\n");

            // The line left unread on standard input shows the frame on which the game stopped.
            Assert.Equal("Buttons.Start\n", Console.In.ReadToEnd());
        }

        [Fact]
        public void RaceLaunchesWithXAndTheRocketsClimbUnderTheCamera()
        {
            using Driver game = new Driver();
            game.ToMenu();

            // The highlight is on Race, so A and 130 frames bring up the planet, the rocket with
            // its five gauges and the launch prompt.
            string screen = game.Run("Buttons.A\n130\n");
            Assert.Contains("+Planets\\planet1", screen);
            Assert.Contains("+Rockets\\Rocket V1 +\"Fuel \" +\"Ammo \" +\"Boost \" +\"Speed \" +\"Progress \"", screen);
            Assert.Contains("+Buttons\\XButton +\"Launch\"", screen);
            // Saved to measure how far the planet moves while the rocket climbs.
            float planetY = game.Planet.Y;

            screen = game.Run("Buttons.X\n");
            Assert.Contains("-\"Launch\" +Rockets\\Flames\\Fire00", screen);
            Assert.True((bool)game["blastoff"]);
            // The screen shake lasts 240 frames, and the launch frame already counted one of them
            // off.
            Assert.Equal(240 - 1, ((ScreenShake)game["screenShake"]).duration);
            Assert.Equal(0, game["blastOffFX"]);
            Assert.Equal("Music Tracks\\Going to Mars", Playing());

            // Steering with the stick sets pad one's left motor to 5 through the vibration stub.
            game.Run("Buttons.LeftThumbstickRight\n");
            Assert.Equal(5f, Driver.Of(typeof(GamePad), "leftMotor"));
            // The launch frame, this frame and 239 more make 241 frames of climb: the rocket's y
            // falls 12 a frame from 625, the planet's y falls 7 a frame, and the camera's y is the
            // negated rocket y plus 100, with x at -640.
            game.Run("239 Buttons.LeftThumbstickRight\n");
            Rockets rocket = game.Rocket;
            Assert.Equal(625 - 12 * 241, rocket.position.Y);
            Assert.True(rocket.position.X > 640 && rocket.rotation > 0.3f);
            Assert.Equal(planetY - 7 * 241, game.Planet.Y);
            Assert.Equal(new Vector2(-640, -(rocket.position.Y - 100)), ((Camera2D)game["camera"]).Position);
            // Over the same 241 frames, each rival must have climbed more than 5 × 241 pixels.
            foreach (EnemyRockets rival in (IEnumerable)game["enemyRocketList"])
                Assert.True(rival.position.Y < 625 - 5 * 241);

            // Ten frames of stick left turn the rocket's positive rotation negative.
            game.Run("10 Buttons.LeftThumbstickLeft\n");
            Assert.True(game.Rocket.rotation < 0);
        }

        [Fact]
        public void ShootingFiresWhileAmmoLastsAtTheBulletInterval()
        {
            using Driver game = new Driver();
            game.ToRace();
            game.Run("20\n");

            // Twenty-five frames of held A leave 3 shots, so shots are spaced out rather than
            // fired every frame.
            game.Run("25 Buttons.A\n");
            Assert.Equal(3, game.Rocket.ammo);

            // After an idle frame, 42 frames of Space leave 1 shot, so Space fires as A does.
            game.Run("\n42 Keys.Space\n");
            Assert.Equal(1, game.Rocket.ammo);

            // Once ammo reaches 0 the bullet list stops growing, however long A is held.
            game.Run("100 Buttons.A\n");
            Assert.Equal(0, game.Rocket.ammo);
            int bullets = ((IList)game["bulletList"]).Count;
            game.Run("30 Buttons.A\n");
            Assert.True(((IList)game["bulletList"]).Count <= bullets);
        }

        [Fact]
        public void BoostSpendsOneForSpeedFifteenAndAFuelPickupIsCollected()
        {
            using Driver game = new Driver();
            game.ToRace();
            game.Rocket.fuel = 1000;
            object fuel = game.Place("Fuel", "fuelList", game.Rocket.position);

            // In one frame B spends one boost, leaving 2, and sets speed 15, while the fuel under
            // the rocket is taken from its list; 1000 plus the pickup, less the frame's burn,
            // comes to 1999.
            game.Run("Buttons.B\n");

            Assert.Equal(2, game.Rocket.boost);
            Assert.Equal(15, game.Rocket.speed);
            Assert.Equal(1999, game.Rocket.fuel);
            Assert.False(((IList)game["fuelList"]).Contains(fuel));
        }

        [Fact]
        public void AnObstacleHitExplodesAndSlowsTheRocketWhileItFlickers()
        {
            using Driver game = new Driver();
            game.ToRace();
            Vector2 at = game.Rocket.position;
            // An asteroid 99 pixels straight above the rocket hits on the next frame.
            object asteroid = game.Place("Asteroid", "asteroidList", new Vector2(at.X, at.Y - 99));

            string screen = game.Run("\n");
            Assert.Contains("+Explosion\\Explosion00", screen);
            Assert.False(((IList)game["asteroidList"]).Contains(asteroid));
            Assert.Equal(game.Rocket.noFuelSpeed, game.Rocket.speed);

            // For the next 20 frames the rocket's alpha takes only the values 150 and 255, and the
            // speed stays slowed.
            HashSet<byte> alphas = new HashSet<byte>();
            for (int frame = 0; frame < 20; frame++)
            {
                game.Run("\n");
                alphas.Add(game.Rocket.color.A);
            }
            Assert.Equal(new HashSet<byte> { 150, 255 }, alphas);
            Assert.Equal(game.Rocket.noFuelSpeed, game.Rocket.speed);

            // Another 280 frames, 301 after the hit, end the slowdown and leave the rocket opaque.
            game.Run("280\n");
            Assert.Equal(game.Rocket.normalSpeed, game.Rocket.speed);
            Assert.Equal(255, game.Rocket.color.A);
        }

        [Fact]
        public void PauseResumesRestartsOrLeavesForTheMenu()
        {
            using Driver game = new Driver();
            game.ToRace();
            game.Run("100\n");

            // Start opens the pause menu with its four choices, and A continues the race.
            string screen = game.Run("Buttons.Start\n");
            Assert.Contains("+\"[ A ]           Continue Game\" +\"[ B ]           Restart Level\" " +
                "+\"[ Y ]            Restart Game\" +\"[ Back ]   Menu\"", screen);
            game.Run("Buttons.A\n");
            Assert.Equal("Started", game["gameState"]);

            // Restart Level keeps the race screen but takes back the launch and puts the rocket at
            // (640, 625).
            game.Run("Buttons.Start\nButtons.B\n");
            Assert.Equal("Started", game["gameState"]);
            Assert.False((bool)game["blastoff"]);
            Assert.Equal(new Vector2(640, 625), game.Rocket.position);

            // Level and wins are raised first so the test can see Restart Game reset them, along
            // with the refilled pickups and the 9 astronauts.
            game["Level"] = 2;
            game.Rocket.wins = 1;
            game["enemyRaceWins"] = 1;
            game.Run("Buttons.Start\nButtons.Y\n");
            Assert.Equal(1, game["Level"]);
            Assert.Equal(0, game.Rocket.wins);
            Assert.Equal(0, game["enemyRaceWins"]);
            Assert.NotEmpty((IList)game["ammoList"]);
            Assert.Equal(9, ((IList)game["astronautList"]).Count);

            // Back on the pause menu leaves for the menu.
            game.Run("Buttons.Start\nButtons.Back\n");
            Assert.Equal("Menu", game["gameState"]);
            // Back also leaves the unlaunched race screen without pausing.
            game.Run("Buttons.A\n130\nButtons.Back\n");
            Assert.Equal("Menu", game["gameState"]);
        }

        [Fact]
        public void ReachingThePlanetInATrialStartsTheNextLevel()
        {
            using Driver game = new Driver();
            game.ToRace();
            game.Run("100\n");
            // The rival is left 10,000 short of the planet while the rocket is put on it.
            game.Rival.position.Y = -50000;
            game.Planet = new Vector2(650, -60000);
            game.Rocket.position.Y = -60000;

            // A trial copy skips the stats page: on the next frame level 2 is already waiting to
            // launch.
            string screen = game.Run("\n");
            Assert.Equal(2, game["Level"]);
            Assert.Equal("Started", game["gameState"]);
            // Level 2 is drawn on the moon ground with its own background objects and still has 3
            // rivals.
            screen += game.Run("Buttons.X\n");

            Assert.Contains("+BackGrounds\\Ground_Moon", screen);
            Assert.Contains("+Background Objects\\greenMan +Background Objects\\UFO", screen);
            Assert.Equal(3, ((IList)game["enemyRocketList"]).Count);
        }

        [Fact]
        public void ABoughtCopyShowsTheStatsPageAndAStartsTheNextLevel()
        {
            using Driver game = new Driver(bought: true);
            game.ToRace();
            game.Rocket.position.Y = game.Planet.Y;

            // The rocket arrived first, so the page shows one level won for the player and one
            // lost for the rivals, with the whole race not yet won.
            string screen = game.Run("\n");

            Assert.Contains("+Backgrounds\\StatsPage +\"Level Wins : 1\" +\"Level Losses : 0\" " +
                "+\"Opposition Level Wins : 0\" +\"Opposition Level Losses: 1\" +\"Whole Race Won? : False\"", screen);
            Assert.Equal("Music Tracks\\StatsMusic", Playing());
            game.Run("Buttons.A\n");
            Assert.Equal(2, game["Level"]);
            Assert.Equal("Started", game["gameState"]);
        }

        [Fact]
        public void AfterLevelSevenTheVictoryOrDefeatVideoPlaysThenTheMenuReturns()
        {
            using Driver game = new Driver(bought: true);
            game.ToRace();
            game.Rocket.position.Y = game.Planet.Y;
            game.Run("\n");
            // With Level set to 7 on the stats page, A ends the game instead of starting a level.
            game["Level"] = 7;

            // A 1-to-0 record leads to the victory video, and the music is stopped while it plays.
            string screen = game.Run("Buttons.A\n\n");
            Assert.Equal("End", game["gameState"]);
            Assert.Contains("+Video\\Victory", screen);
            Assert.Null(Driver.Of(typeof(MediaPlayer), "playing"));

            // The end state lasts for 1199 more frames and gives way to the menu on the next one,
            // with level, wins and pickups reset.
            game.Run("1199\n");
            Assert.Equal("End", game["gameState"]);
            game.Run("\n");
            Assert.Equal("Menu", game["gameState"]);
            Assert.Equal(1, game["Level"]);
            Assert.Equal(0, game.Rocket.wins);
            Assert.NotEmpty((IList)game["fuelList"]);

            // At 2 wins each, the tie leads to the defeat video; the state is set straight to the
            // stats page to reach it.
            game.Rocket.wins = 2;
            game["enemyRaceWins"] = 2;
            game["Level"] = 7;
            game["gameState"] = "Stats";
            Assert.Contains("+Video\\defeated", game.Run("Buttons.A\n\n"));
            // After 1200 frames the defeat video also returns to the menu.
            game.Run("1200\n");
            Assert.Equal("Menu", game["gameState"]);
        }
    }
}
