/*
 * Runs one frame of the game. It reads the controlling gamepad and the keyboard, then steps a
 * state machine held as strings in gameState (Video, Trial, StartPage, Menu, Story, Controls,
 * Started, Pause, Stats, End). Each block tests gameState in turn, so a block further down can act
 * on a state set earlier in the same frame. Presses that must count once are found by comparing
 * this frame's input with lastPadState and LastKeyState, which are saved at the very end. During a
 * race (Started, after blastoff) it moves the planet, hazards, pickups, rival rockets and bullets,
 * and it removes hit objects through delete lists that are applied after each loop; the race ends
 * when the player or a rival climbs to the planet's Y. Most transitions set curtainColor's alpha
 * to 255, the top of the method lowers it by one per frame, and each level is set up by reset(),
 * the spawn helpers and three rival rockets that are rebuilt on every restart.
 */
#region Using Statements
using System;
using System.Collections.Generic;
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
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {        
        /// <summary>
        /// Called once per frame by the XNA game loop. Nothing here scales by gameTime, which is
        /// only passed on to base.Update, so every speed, rate and timer below counts frames: a
        /// speed of 11 means 11 pixels per frame, and an interval of 60 means 60 calls of this
        /// method.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {
            // Only the pad chosen on the start page is read here, and menu, pause and race input
            // all come from this one state. The start page polls all four pads itself, and when it
            // changes ControllingPlayer1 the new pad is first read here on the next frame.
            GamePadState currentGamePadState = GamePad.GetState(ControllingPlayer1);
            // The keyboard is a second input path. It is used only for menu Up/Down, Enter on the
            // story tab, Escape on the controls page and Space to fire, but it is read every frame
            // so that LastKeyState stays current.
            KeyboardState currentKeyState = Keyboard.GetState();

            // Runs in every state and before any block below writes new vibration values, so
            // values set by the blastoff or boost steps are first seen by it on the next frame.
            updateVibration();

            // The curtain alpha is a byte that transitions set to 255 and that this step lowers by
            // one per frame, so a full fade takes 255 frames. The guard stops it at 0, because
            // decrementing a byte at 0 would wrap to 255 in unchecked arithmetic and bring the
            // curtain back.
            if (curtainColor.A > 0)
            {
                --curtainColor.A;
            }
            // The HUD widths mirror the player's stats at the top of every frame in every state,
            // and during flight they are written again after pickups and spending. speedWidth is
            // copied only once blastoff is set, so before launch it keeps the value a restart
            // wrote, rocket.normalSpeed.
            fuelWidth = rocket.fuel;
            ammoWidth = rocket.ammo;
            if (blastoff)
            {
                speedWidth = rocket.speed;
            }
            boostWidth = rocket.boost;
            // This is a two-flag trigger for the menu track. MenuMusic is raised on every frame
            // the menu shows, and MenuMusicSwitch is raised by the Back and B handlers that return
            // to the menu. Play is issued only when both are set, and both are cleared right
            // after, so the song starts once per return instead of restarting on every frame.
            if (MenuMusic)
            {
                if (MenuMusicSwitch == 1)
                {
                    MediaPlayer.Play(MenuIntro);
                    MenuMusic = false;
                    MenuMusicSwitch = 0;
                }
            }
            // Intro video state. The curtain is forced fully clear on every frame so the fade does
            // not cover the video, and turnOffVideo is a one-shot latch so that Play is called
            // once and not on every frame.
            if (gameState == "Video")
            {
                curtainColor.A = 0;

                if (turnOffVideo == 1)
                {
                    videoPlayer.Play(GameIntro);
                    turnOffVideo = 0;
                }
                // videoTimer counts the frames of the video. Once it passes videoInterval the
                // video is paused and the game moves on, with the curtain at 255 so the next
                // screen fades in. The timer is cleared because the Trial screen reuses it.
                ++videoTimer;

                if (videoTimer > videoInterval)
                {
                    // Exactly one of these two branches runs, chosen by trial mode: a trial build
                    // shows the Trial screen first, and a full build goes straight to the start
                    // page.
                    if (Guide.IsTrialMode)
                    {
                        videoPlayer.Pause();
                        gameState = "Trial";
                        curtainColor.A = 255;
                        videoTimer = 0;
                    }
                     if (!Guide.IsTrialMode)
                    {   
                        videoPlayer.Pause();
                        gameState = "StartPage";
                        curtainColor.A = 255;
                        videoTimer = 0;
                    }
                }
            }
            if (gameState == "StartPage")
            {
                // Every pad is polled here, not just ControllingPlayer1, so any controller can
                // claim the game with Start. The loop does not stop at the first press: if two
                // pads press Start on the same frame, the higher index is kept as
                // ControllingPlayer1 and FXboost plays once for each of them.
                for (PlayerIndex p = PlayerIndex.One; p <= PlayerIndex.Four; ++p)
                {
                    if (GamePad.GetState(p).Buttons.Start == ButtonState.Pressed)
                    {
                        ControllingPlayer1 = p;
                        playersSelected = 1;
                        gameState = "Menu";
                        curtainColor.A = 255;
                        FXboost.Play();
                    }
                }
            }
            if (gameState == "Trial")
            {
                // The Trial screen reuses videoTimer and videoInterval, so it stays up for the
                // same number of frames as the intro video before it hands over to the start page.
                // The video branch cleared the timer on the way in.
                ++videoTimer;

                if (videoTimer > videoInterval)
                {
                    gameState = "StartPage";
                    curtainColor.A = 255;
                    videoTimer = 0;
                }
            }
            if (Guide.IsTrialMode)
            {
                // In a trial build only levels 1 to 3 can be played. Finishing level 3 raises
                // Level to 4 in the trial finish checks further down. On the next frame this test,
                // which runs whatever the state, sends the game back to the menu at level 1 with
                // every score cleared and the first level rebuilt.
                if (Level > 3)
                {
                    Level = 1;
                    reset();
                    blastoff = false;
                    screenShake.isActive = false;
                    rocket.wins = 0;
                    rocket.losses = 0;
                    enemyRaceLosses = 0;
                    enemyRaceWins = 0;
                    gameState = "Menu";
                    fuelWidth = rocket.fuelStatic;
                    ammoWidth = rocket.ammoStatic;
                    speedWidth = rocket.normalSpeed;
                    boostWidth = rocket.boostStatic;
                    enemyRocket.color.A = 255;
                    rocket.color.A = 255;
                    backFadeTimer = 0;
                    curtainColor.A = 255;
                    starFieldColor.A = 0;
                    // Setting RocketRaceSong to the level queues the race music, which the music
                    // block plays once when the race state next runs and then clears to 0.
                    // spawnNewObjects asks the spawn block to fill the level, but that block only
                    // has branches for levels 2 to 7.
                    RocketRaceSong = Level;
                    spawnNewObjects = true;
                    // Three rival rockets are rebuilt and added to enemyRocketList. They are
                    // numbered 1 to 3 because the AI, collision, fuel and arrow code all choose
                    // per-rival behaviour by number. Rival 1 keeps the position EnemyRockets is
                    // constructed with, and rivals 2 and 3 start at X 300 and X 500 on Y 625, with
                    // speeds 11, 12 and 13. The enemyRocket field is left holding rival 3.
                    enemyRocket = new EnemyRockets();
                    enemyRocket.speed = 11;
                    enemyRocket.number = 1;
                    enemyRocketList.Add(enemyRocket);
                    enemyRocket = new EnemyRockets();
                    enemyRocket.position.X = 300;
                    enemyRocket.position.Y = 625;
                    enemyRocket.color = Color.SlateGray;
                    enemyRocket.speed = 12;
                    enemyRocket.number = 2;
                    enemyRocketList.Add(enemyRocket);
                    enemyRocket = new EnemyRockets();
                    enemyRocket.position.X = 500;
                    enemyRocket.position.Y = 625;
                    enemyRocket.color = Color.PaleVioletRed;
                    enemyRocket.speed = 13;
                    enemyRocket.number = 3;
                    enemyRocketList.Add(enemyRocket);
                    // Level was set to 1 just above, so this block runs and spawns the first
                    // level's pickups and hazards here: the helpers get 40 for ammo, boost and
                    // fuel, 30 for asteroids, 10 for astronauts and 6 for satellites. The race
                    // spawn block has no branch for level 1.
                    if (Level == 1)
                    {
                        spawnAmmo(40);
                        spawnBoost(40);
                        spawnFuel(40);
                        spawnAsteroid(30);
                        spawnAstronaut(10);
                        spawnSatelite(6);
                        curtainColor.A = 255;
                        starFieldColor.A = 0;
                    }
                }
            }
            // The ending plays for videoEndingInterval frames and then everything is reset to
            // level 1 and the menu, with the scores cleared. A tie shows the defeat video.
            if (gameState == "End")
            {
                // videoEndingTimer starts at 0, so the first End frame raises it to 1, which is
                // the value the Play checks below look for.
                ++videoEndingTimer;
                // The outcome depends on running totals over the whole run. rocket.wins counts
                // races the player reached the planet first, and enemyRaceWins counts races a
                // rival did; both are raised by the full-build finish checks in the race block.
                if (rocket.wins > enemyRaceWins)
                {
                    // Play restarts a video, so it is issued only on the first ending frame.
                    if (videoEndingTimer == 1)
                    {
                        videoPlayer.Play(victory);
                    }
                    // After videoEndingInterval frames the run is rebuilt at level 1 and sent back
                    // to the menu. Apart from the video, this branch differs from the defeat
                    // branch only in re-arming the four menu tab sound latches to 1; both rebuild
                    // rival 3 with speed 10.
                    if (videoEndingTimer > videoEndingInterval)
                    {
                        videoPlayer.Pause();
                        videoEndingTimer = 0;
                        Level = 1;
                        reset();
                        rocket.wins = 0;
                        rocket.losses = 0;
                        enemyRaceLosses = 0;
                        enemyRaceWins = 0;
                        curtainColor.A = 255;
                        // The ending leaves starFieldColor's alpha at 255, while the restarts from
                        // the pause screen and the trial limit clear it to 0.
                        starFieldColor.A = 255;
                        raceFXTabSelected = 1;
                        storyFXTabSelected = 1;
                        controlFXTabSelected = 1;
                        quitFXTabSelected = 1;
                        // A selected menu tab slides right by 12 pixels per frame and is left past
                        // X 1500. The starting column at X 600 is restored here before the menu
                        // shows again: Y 280, 400, 520 and 640 for race, story, controls and quit.
                        raceTabPos = new Vector2(600, 280);
                        storyTabPos = new Vector2(600, 400);
                        controlTabPos = new Vector2(600, 520);
                        quitTabPos = new Vector2(600, 640);
                        enemyRocket = new EnemyRockets();
                        enemyRocket.speed = 11;
                        enemyRocket.number = 1;
                        enemyRocketList.Add(enemyRocket);
                        enemyRocket = new EnemyRockets();
                        enemyRocket.position.X = 300;
                        enemyRocket.position.Y = 625;
                        enemyRocket.color = Color.SlateGray;
                        enemyRocket.speed = 12;
                        enemyRocket.number = 2;
                        enemyRocketList.Add(enemyRocket);
                        enemyRocket = new EnemyRockets();
                        enemyRocket.position.X = 500;
                        enemyRocket.position.Y = 625;
                        enemyRocket.color = Color.PaleVioletRed;
                        enemyRocket.speed = 10;
                        enemyRocket.number = 3;
                        enemyRocketList.Add(enemyRocket);
                        // Level 1 objects are spawned here because the race spawn block does not
                        // handle level 1.
                        spawnAmmo(40);
                        spawnBoost(40);
                        spawnFuel(40);
                        spawnAsteroid(30);
                        spawnAstronaut(10);
                        spawnSatelite(6);
                        gameState = "Menu";
                    }
                }
                else
                {
                    if (videoEndingTimer == 1)
                    {
                        videoPlayer.Play(defeat);
                    }
                    if (videoEndingTimer > videoEndingInterval)
                    {
                        videoPlayer.Pause();
                        videoEndingTimer = 0;
                        Level = 1;
                        reset();
                        rocket.wins = 0;
                        rocket.losses = 0;
                        enemyRaceLosses = 0;
                        enemyRaceWins = 0;
                        curtainColor.A = 255;
                        starFieldColor.A = 255;
                        raceTabPos = new Vector2(600, 280);
                        storyTabPos = new Vector2(600, 400);
                        controlTabPos = new Vector2(600, 520);
                        quitTabPos = new Vector2(600, 640);
                        enemyRocket = new EnemyRockets();
                        enemyRocket.speed = 11;
                        enemyRocket.number = 1;
                        enemyRocketList.Add(enemyRocket);
                        enemyRocket = new EnemyRockets();
                        enemyRocket.position.X = 300;
                        enemyRocket.position.Y = 625;
                        enemyRocket.color = Color.SlateGray;
                        enemyRocket.speed = 12;
                        enemyRocket.number = 2;
                        enemyRocketList.Add(enemyRocket);
                        enemyRocket = new EnemyRockets();
                        enemyRocket.position.X = 500;
                        enemyRocket.position.Y = 625;
                        enemyRocket.color = Color.PaleVioletRed;
                        enemyRocket.speed = 10;
                        enemyRocket.number = 3;
                        enemyRocketList.Add(enemyRocket);
                        // Level 1 objects are spawned here because the race spawn block does not
                        // handle level 1.
                        spawnAmmo(40);
                        spawnBoost(40);
                        spawnFuel(40);
                        spawnAsteroid(30);
                        spawnAstronaut(10);
                        spawnSatelite(6);
                        gameState = "Menu";
                    }
                }
            }
            if (gameState == "Menu")
            {
                // Raised on every menu frame so the music trigger at the top of the method is
                // armed while the menu shows. On its own it plays nothing until a return handler
                // also sets MenuMusicSwitch.
                MenuMusic = true;
                // Menu movement is edge-triggered: a direction counts only on the frame it goes
                // down after being up on the previous frame, so holding the stick or D-pad for 30
                // frames moves the highlight one step. The stick, the D-pad and the Up/Down keys
                // each move MenuIndex by one, and only the keys play FXclick.
                if (currentGamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && lastPadState.IsButtonUp(Buttons.LeftThumbstickDown))
                {
                    ++MenuIndex;
                }
                if (currentGamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && lastPadState.IsButtonUp(Buttons.LeftThumbstickUp))
                {
                    --MenuIndex;
                }
                if (currentGamePadState.IsButtonDown(Buttons.DPadDown) && lastPadState.IsButtonUp(Buttons.DPadDown))
                {
                    ++MenuIndex;
                }
                if (currentGamePadState.IsButtonDown(Buttons.DPadUp) && lastPadState.IsButtonUp(Buttons.DPadUp))
                {
                    --MenuIndex;
                }
                if (currentKeyState.IsKeyDown(Keys.Up) && LastKeyState.IsKeyUp(Keys.Up))
                {
                    --MenuIndex;
                    FXclick.Play();
                }
                if (currentKeyState.IsKeyDown(Keys.Down) && LastKeyState.IsKeyUp(Keys.Down))
                {
                    ++MenuIndex;
                    FXclick.Play();
                }
                // MenuIndex runs from 1 to 4 (race, story, controls, quit) and wraps around.
                // Stepping down from 4 gives 5, which becomes 1, and stepping up from 1 gives 0,
                // which becomes 4.
                if (MenuIndex == 5)
                {
                    MenuIndex = 1;
                }
                if (MenuIndex == 0)
                {
                    MenuIndex = 4;
                }
                // The highlighted tab gets scale 1 and the other three get 0.8. Each branch writes
                // all four scales, so no earlier highlight is left behind.
                if (MenuIndex == 1)
                {
                    RaceTabScale = 1;
                    StoryTabScale = 0.8f;
                    ControlTabScale = 0.8f;
                    QuitTabScale = 0.8f;
                }
                if (MenuIndex == 2)
                {
                    StoryTabScale = 1;
                    ControlTabScale = 0.8f;
                    QuitTabScale = 0.8f;
                    RaceTabScale = 0.8f;
                }
                if (MenuIndex == 3)
                {
                    StoryTabScale = 0.8f;
                    ControlTabScale = 1;
                    QuitTabScale = 0.8f;
                    RaceTabScale = 0.8f;
                }
                if (MenuIndex == 4)
                {
                    StoryTabScale = 0.8f;
                    ControlTabScale = 0.8f;
                    QuitTabScale = 1;
                    RaceTabScale = 0.8f;
                }
                // Selection uses IsButtonDown rather than an edge test; holding A just sets the
                // same flag again on each frame. Choosing the race also queues the race music for
                // the current Level.
                if (MenuIndex == 1 && currentGamePadState.IsButtonDown(Buttons.A))
                {
                    RocketRaceSong = Level;
                    RaceTabSelected = true;
                }
                if (MenuIndex == 2 && currentGamePadState.IsButtonDown(Buttons.A))
                {
                    storyTabSelected = true;
                }
                if (MenuIndex == 3 && currentGamePadState.IsButtonDown(Buttons.A))
                {
                    controlTabSelected = true;
                }
                if (MenuIndex == 4 && currentGamePadState.IsButtonDown(Buttons.A))
                {
                    quitTabSelected = true;
                }
                // A selected tab plays FXboost once, guarded by its sound latch, and slides right
                // 12 pixels per frame. The state changes only when the tab has passed X 1500 and
                // MenuChangeTimer has passed MenuChangeInterval. From X 600 the slide needs 76
                // frames (600 + 76 × 12 = 1512), so whichever of the two conditions is met later
                // sets the delay.
                if (RaceTabSelected)
                {
                    ++MenuChangeTimer;
                    if (raceFXTabSelected == 1)
                    {
                        FXboost.Play();
                        raceFXTabSelected = 0;
                    }
                    raceTabPos.X = raceTabPos.X + 12;
                    if (raceTabPos.X > 1500)
                    {
                        if (MenuChangeTimer > MenuChangeInterval)
                        {
                            curtainColor.A = 255;
                            gameState = "Started";
                            MenuChangeTimer = 0;
                            RaceTabSelected = false;
                        }
                    }
                }
                // The Enter key can select only the story tab; the other tabs are chosen with A on
                // the pad.
                if (MenuIndex == 2 && currentKeyState.IsKeyDown(Keys.Enter))
                {
                    storyTabSelected = true;
                }
                // Same slide-and-wait as the race tab, ending on the Story page. The Story page's
                // B handler puts the tab back and re-arms storyFXTabSelected.
                if (storyTabSelected)
                {
                    ++MenuChangeTimer;
                    if (storyFXTabSelected == 1)
                    {
                        FXboost.Play();
                        storyFXTabSelected = 0;
                    }
                    storyTabPos.X = storyTabPos.X + 12;
                    if (storyTabPos.X > 1500)
                    {
                        if (MenuChangeTimer > MenuChangeInterval)
                        {
                            curtainColor.A = 255;
                            gameState = "Story";
                            MenuChangeTimer = 0;
                            storyTabSelected = false;
                        }
                    }
                }
                // Same slide-and-wait, ending on the Controls page. Both ways out of that page, B
                // on the pad and Escape on the keyboard, restore this tab's position and sound
                // latch.
                if (controlTabSelected)
                {
                    ++MenuChangeTimer;
                    if (controlFXTabSelected == 1)
                    {
                        FXboost.Play();
                        controlFXTabSelected = 0;
                    }
                    controlTabPos.X = controlTabPos.X + 12;
                    if (controlTabPos.X > 1500)
                    {
                        if (MenuChangeTimer > MenuChangeInterval)
                        {
                            curtainColor.A = 255;
                            gameState = "Controls";
                            MenuChangeTimer = 0;
                            controlTabSelected = false;
                        }
                    }
                }
                // The quit tab runs the same slide before it calls Exit, so the sound and the
                // animation play out first. Exit only asks the game loop to end, so the statements
                // after it still run on this frame.
                if (quitTabSelected)
                {
                    ++MenuChangeTimer;
                    if (quitFXTabSelected == 1)
                    {
                        FXboost.Play();
                        quitFXTabSelected = 0;
                    }
                    quitTabPos.X = quitTabPos.X + 12;
                    if (quitTabPos.X > 1500)
                    {
                        if (MenuChangeTimer > MenuChangeInterval)
                        {
                            curtainColor.A = 255;
                            this.Exit();
                            MenuChangeTimer = 0;
                            quitTabSelected = false;
                        }
                    }
                }
            }
            if (gameState == "Story")
            {
                // B leaves the story page on its press edge. The narration is stopped and
                // narrationTimer is cleared so it plays again on the next visit, the story tab
                // goes back to X 600, Y 400 with its sound re-armed, and MenuMusicSwitch restarts
                // the menu track.
                if (currentGamePadState.IsButtonDown(Buttons.B) && lastPadState.IsButtonUp(Buttons.B))
                {
                    storyFX.Stop();
                    narrationTimer = 0;
                    curtainColor.A = 255;
                    MenuMusicSwitch = 1;
                    storyTabPos = new Vector2(600, 400);
                    storyFXTabSelected = 1;
                    gameState = "Menu";
                }
            }
            if (gameState == "Controls")
            {
                // B on the pad leaves the controls page; the Escape handler further down does the
                // same for the keyboard. Both put the controls tab back at X 600, Y 520 and re-arm
                // its sound latch.
                if (currentGamePadState.IsButtonDown(Buttons.B) && lastPadState.IsButtonUp(Buttons.B))
                {
                    curtainColor.A = 255;
                    controlTabPos = new Vector2(600, 520);
                    controlFXTabSelected = 1;
                    gameState = "Menu";
                }
            }
            if (gameState == "Started")
            {
                // On level 1 a shooting hint cycles. shootHintTimer counts frames while the hint
                // is hidden until it passes shootHintInterval, then shootHintTimer2 counts while
                // it shows until it passes shootHintInterval2, and then both reset and the cycle
                // repeats. Firing with A during flight hides the hint and zeroes the first timer,
                // which restarts the hidden phase.
                if (Level == 1)
                {
                    if (!shootHint)
                    {
                        shootHintTimer++;
                        if (shootHintTimer > shootHintInterval)
                        {
                            shootHint = true;
                        }
                    }
                    if (shootHint)
                    {
                        shootHintTimer2++;
                        if (shootHintTimer2 > shootHintInterval2)
                        {
                            shootHint = false;
                            shootHintTimer2 = 0;
                            shootHintTimer = 0;
                        }
                    }
                }
                // Start pauses on its press edge. The race block further down tests gameState
                // again, so switching to Pause here stops all race movement from this same frame
                // on.
                if (currentGamePadState.IsButtonDown(Buttons.Start) && lastPadState.IsButtonUp(Buttons.Start))
                {
                    gameState = "Pause";
                }
                // Back leaves the race for the menu without calling reset() or clearing scores. It
                // re-arms the menu music, the race tab position and the race tab's sound latch. As
                // with Pause, the race block below is skipped on this frame.
                if (currentGamePadState.IsButtonDown(Buttons.Back) && lastPadState.IsButtonUp(Buttons.Back))
                {
                    MenuMusicSwitch = 1;
                    raceTabPos = new Vector2(600, 280);
                    raceFXTabSelected = 1;
                    gameState = "Menu";
                }
            }

            //Pause
            if (gameState == "Pause")
            {
                // Back on the pause screen returns to the menu in the same way as Back during a
                // race, and leaves the level and scores untouched.
                if (currentGamePadState.IsButtonDown(Buttons.Back) && lastPadState.IsButtonUp(Buttons.Back))
                {
                    MenuMusicSwitch = 1;
                    raceTabPos = new Vector2(600, 280);
                    raceFXTabSelected = 1;
                    gameState = "Menu";
                }
                // B restarts the current level. Level and the win and loss counters are kept,
                // reset() is called, launch and screen shake are cleared, the HUD widths return to
                // the rocket's static maximums, and both the race music and the spawn block are
                // queued. The three rivals are rebuilt with speeds 11, 12 and 13.
                if (currentGamePadState.IsButtonDown(Buttons.B) && lastPadState.IsButtonUp(Buttons.B))
                {
                    reset();
                    blastoff = false;
                    screenShake.isActive = false;
                    gameState = "Started";
                    fuelWidth = rocket.fuelStatic;
                    ammoWidth = rocket.ammoStatic;
                    speedWidth = rocket.normalSpeed;
                    boostWidth = rocket.boostStatic;
                    enemyRocket.color.A = 255;
                    rocket.color.A = 255;
                    backFadeTimer = 0;
                    curtainColor.A = 255;
                    starFieldColor.A = 0;
                    RocketRaceSong = Level;
                    spawnNewObjects = true;
                    enemyRocket = new EnemyRockets();
                    enemyRocket.speed = 11;
                    enemyRocket.number = 1;
                    enemyRocketList.Add(enemyRocket);
                    enemyRocket = new EnemyRockets();
                    enemyRocket.position.X = 300;
                    enemyRocket.position.Y = 625;
                    enemyRocket.color = Color.SlateGray;
                    enemyRocket.speed = 12;
                    enemyRocket.number = 2;
                    enemyRocketList.Add(enemyRocket);
                    enemyRocket = new EnemyRockets();
                    enemyRocket.position.X = 500;
                    enemyRocket.position.Y = 625;
                    enemyRocket.color = Color.PaleVioletRed;
                    enemyRocket.speed = 13;
                    enemyRocket.number = 3;
                    enemyRocketList.Add(enemyRocket);                    
                }
                // A resumes the race. Nothing else is reset, so blastoff and every timer carry on
                // from where the pause left them; only the curtain alpha is raised to 255 and the
                // star field alpha cleared to 0.
                if (currentGamePadState.IsButtonDown(Buttons.A) && lastPadState.IsButtonUp(Buttons.A))
                {
                    gameState = "Started";
                    curtainColor.A = 255;
                    starFieldColor.A = 0;
                }
                // Y restarts the whole run from level 1 with every score cleared, like the
                // trial-mode limit, but it goes straight into a race and not to the menu. Level is
                // 1 when the test below is reached, so the level 1 objects are spawned here.
                if (currentGamePadState.IsButtonDown(Buttons.Y) && lastPadState.IsButtonUp(Buttons.Y))
                {
                    Level = 1;
                    reset();
                    blastoff = false;
                    screenShake.isActive = false;
                    rocket.wins = 0;
                    rocket.losses = 0;
                    enemyRaceLosses = 0;
                    enemyRaceWins = 0;
                    gameState = "Started";
                    fuelWidth = rocket.fuelStatic;
                    ammoWidth = rocket.ammoStatic;
                    speedWidth = rocket.normalSpeed;
                    boostWidth = rocket.boostStatic;
                    enemyRocket.color.A = 255;
                    rocket.color.A = 255;
                    backFadeTimer = 0;
                    curtainColor.A = 255;
                    starFieldColor.A = 0;
                    RocketRaceSong = Level;
                    spawnNewObjects = true;
                    enemyRocket = new EnemyRockets();
                    enemyRocket.speed = 11;
                    enemyRocket.number = 1;
                    enemyRocketList.Add(enemyRocket);
                    enemyRocket = new EnemyRockets();
                    enemyRocket.position.X = 300;
                    enemyRocket.position.Y = 625;
                    enemyRocket.color = Color.SlateGray;
                    enemyRocket.speed = 12;
                    enemyRocket.number = 2;
                    enemyRocketList.Add(enemyRocket);
                    enemyRocket = new EnemyRockets();
                    enemyRocket.position.X = 500;
                    enemyRocket.position.Y = 625;
                    enemyRocket.color = Color.PaleVioletRed;
                    enemyRocket.speed = 13;
                    enemyRocket.number = 3;
                    enemyRocketList.Add(enemyRocket);
                    if (Level == 1)
                    {
                        spawnAmmo(40);
                        spawnBoost(40);
                        spawnFuel(40);
                        spawnAsteroid(30);
                        spawnAstronaut(10);
                        spawnSatelite(6);
                        curtainColor.A = 255;
                        starFieldColor.A = 0;
                    }
                }   
            }

            //Controls page
            if (gameState == "Controls")
            {
                // Escape is tested with IsKeyDown alone. After its first frame the state is Menu,
                // so holding the key has no further effect here.
                if (currentKeyState.IsKeyDown(Keys.Escape))
                {
                    curtainColor.A = 255;
                    controlTabPos = new Vector2(600, 520);
                    controlFXTabSelected = 1;
                    gameState = "Menu";
                }
            }
            
            //Story page
            if (gameState == "Story")
            {
                // While the story page shows, storyText falls by 0.36 per frame, which is 36 over
                // 100 frames. storyFX.Play is called on each frame until narrationTimer reaches
                // narrationInterval, and from then on Stop is called on each frame.
                storyText = storyText - 0.36f;
                narrationTimer++;
                if (narrationTimer < narrationInterval)
                {
                    storyFX.Play();
                }
                else
                {
                    storyFX.Stop();
                }
            }

            //Stats Page
            if (!Guide.IsTrialMode)
            {
                // The results screen is reached only in a full build, where a finished race sets
                // gameState to Stats. A, on its press edge, moves on to the next level; reset()
                // runs before Level is raised here.
                if (gameState == "Stats")
                {
                    if (currentGamePadState.IsButtonDown(Buttons.A) && lastPadState.IsButtonUp(Buttons.A))
                    {
                        reset();
                        Level++;
                        // Level 8 follows the seventh race and ends the run: the curtain is
                        // raised, the state becomes End, and the stats music started at the finish
                        // is stopped.
                        if (Level == 8)
                        {
                            curtainColor.A = 255;
                            gameState = "End";
                            MediaPlayer.Stop();
                        }
                        // Levels 2 to 7 start at once with the HUD reset. On the next race frame
                        // the music block plays the track and the spawn block fills the level, and
                        // the rocket then waits for X to launch.
                        if (Level <= 7)
                        {
                            gameState = "Started";
                            fuelWidth = rocket.fuelStatic;
                            ammoWidth = rocket.ammoStatic;
                            speedWidth = rocket.normalSpeed;
                            boostWidth = rocket.boostStatic;
                            enemyRocket.color.A = 255;
                            rocket.color.A = 255;
                            backFadeTimer = 0;
                            curtainColor.A = 255;
                            starFieldColor.A = 0;
                            RocketRaceSong = Level;
                            spawnNewObjects = true;
                        }
                    }
                }
            }

            //Gameplay

            //Music
            if (gameState == "Started")
            {
                // RocketRaceSong is a one-shot request. Any value from 1 to 7 plays the Mars track
                // and is then cleared to 0, so the song starts once per race and not on every
                // frame; 0 and any other value leave the music alone. Each of the seven levels
                // plays the same track.
                if (RocketRaceSong == 1)
                {
                    MediaPlayer.Play(Mars);
                    RocketRaceSong = 0;
                }
                if (RocketRaceSong == 2)
                {
                    MediaPlayer.Play(Mars);
                    RocketRaceSong = 0;
                }
                if (RocketRaceSong == 3)
                {
                    MediaPlayer.Play(Mars);
                    RocketRaceSong = 0;
                }
                if (RocketRaceSong == 4)
                {
                    MediaPlayer.Play(Mars);
                    RocketRaceSong = 0;
                }
                if (RocketRaceSong == 5)
                {
                    MediaPlayer.Play(Mars);
                    RocketRaceSong = 0;
                }
                if (RocketRaceSong == 6)
                {
                    MediaPlayer.Play(Mars);
                    RocketRaceSong = 0;
                }
                if (RocketRaceSong == 7)
                {
                    MediaPlayer.Play(Mars);
                    RocketRaceSong = 0;
                }

                //Blastoff
                if (currentGamePadState.IsButtonDown(Buttons.X) && !blastoff)
                {
                    // X launches the rocket whether held or tapped, but only while blastoff is
                    // false, so the shake and the vibration values are set once per race. The
                    // shake gets duration 240 and strength 5, vibration.player1D gets 180 and both
                    // motor values get 5, and FXrocket plays only while blastOffFX is 1.
                    blastoff = true;
                    screenShake.duration = 240;
                    screenShake.strength = 5;
                    screenShake.isActive = true;
                    vibration.player1D = 180;
                    vibration.player1L = 5;
                    vibration.player1R = 5;
                    if (blastOffFX == 1)
                    {
                        FXrocket.Play();
                        blastOffFX = 0;
                    }
                }

                if (!Guide.IsTrialMode)
                {
                    // raceWon is recomputed on each race frame in a full build from the running
                    // totals. It is true only when the player has more race wins than the rivals,
                    // for example 4 to 3; a 3 to 3 tie gives false.
                    if (rocket.wins > enemyRaceWins)
                    {
                        raceWon = true;
                    }
                    else
                    {
                        raceWon = false;
                    }
                }

                //Spawn
                if (spawnNewObjects)
                {
                    // Runs once after a restart or level change sets spawnNewObjects, and the flag
                    // is cleared at the end. Level 2 spawns UFOs, pickups, asteroids and green
                    // men; levels 3 to 5 spawn pickups, asteroids and comets; levels 6 and 7 add
                    // UFOs. The pickup argument drops from 35 on levels 2 and 3 to 30, then 20,
                    // then 15 (20 for fuel) on level 7. Each level also adds three rivals with
                    // speeds 11, 12 and 10.
                    curtainColor.A = 255;
                    if (Level == 2)
                    {
                        spawnUFO(9);
                        spawnAmmo(35);
                        spawnBoost(35);
                        spawnFuel(35);
                        spawnAsteroid(30);
                        spawnGreenMan(12);
                        enemyRocket = new EnemyRockets();
                        enemyRocket.speed = 11;
                        enemyRocket.number = 1;
                        enemyRocketList.Add(enemyRocket);
                        enemyRocket = new EnemyRockets();
                        enemyRocket.position.X = 300;
                        enemyRocket.position.Y = 625;
                        enemyRocket.color = Color.SlateGray;
                        enemyRocket.speed = 12;
                        enemyRocket.number = 2;
                        enemyRocketList.Add(enemyRocket);
                        enemyRocket = new EnemyRockets();
                        enemyRocket.position.X = 500;
                        enemyRocket.position.Y = 625;
                        enemyRocket.color = Color.PaleVioletRed;
                        enemyRocket.speed = 10;
                        enemyRocket.number = 3;
                        enemyRocketList.Add(enemyRocket);
                    }
                    if (Level == 3)
                    {
                        spawnAmmo(35);
                        spawnBoost(35);
                        spawnFuel(35);
                        spawnAsteroid(20);
                        spawnComet(20);
                        enemyRocket = new EnemyRockets();
                        enemyRocket.speed = 11;
                        enemyRocket.number = 1;
                        enemyRocketList.Add(enemyRocket);
                        enemyRocket = new EnemyRockets();
                        enemyRocket.position.X = 300;
                        enemyRocket.position.Y = 625;
                        enemyRocket.color = Color.SlateGray;
                        enemyRocket.speed = 12;
                        enemyRocket.number = 2;
                        enemyRocketList.Add(enemyRocket);
                        enemyRocket = new EnemyRockets();
                        enemyRocket.position.X = 500;
                        enemyRocket.position.Y = 625;
                        enemyRocket.color = Color.PaleVioletRed;
                        enemyRocket.speed = 10;
                        enemyRocket.number = 3;
                        enemyRocketList.Add(enemyRocket);
                    }

                    if (Level == 4)
                    {
                        // Levels 4 to 7 also clear the star field alpha when they spawn, so the
                        // background step fades it in again as the rocket climbs.
                        starFieldColor.A = 0;
                        spawnAmmo(30);
                        spawnBoost(30);
                        spawnFuel(30);
                        spawnAsteroid(20);
                        spawnComet(20);
                        enemyRocket = new EnemyRockets();
                        enemyRocket.speed = 11;
                        enemyRocket.number = 1;
                        enemyRocketList.Add(enemyRocket);
                        enemyRocket = new EnemyRockets();
                        enemyRocket.position.X = 300;
                        enemyRocket.position.Y = 625;
                        enemyRocket.color = Color.SlateGray;
                        enemyRocket.speed = 12;
                        enemyRocket.number = 2;
                        enemyRocketList.Add(enemyRocket);
                        enemyRocket = new EnemyRockets();
                        enemyRocket.position.X = 500;
                        enemyRocket.position.Y = 625;
                        enemyRocket.color = Color.PaleVioletRed;
                        enemyRocket.speed = 10;
                        enemyRocket.number = 3;
                        enemyRocketList.Add(enemyRocket);
                    }
                    if (Level == 5)
                    {
                        starFieldColor.A = 0;
                        spawnAmmo(30);
                        spawnBoost(30);
                        spawnFuel(30);
                        spawnAsteroid(35);
                        spawnComet(20);
                        enemyRocket = new EnemyRockets();
                        enemyRocket.speed = 11;
                        enemyRocket.number = 1;
                        enemyRocketList.Add(enemyRocket);
                        enemyRocket = new EnemyRockets();
                        enemyRocket.position.X = 300;
                        enemyRocket.position.Y = 625;
                        enemyRocket.color = Color.SlateGray;
                        enemyRocket.speed = 12;
                        enemyRocket.number = 2;
                        enemyRocketList.Add(enemyRocket);
                        enemyRocket = new EnemyRockets();
                        enemyRocket.position.X = 500;
                        enemyRocket.position.Y = 625;
                        enemyRocket.color = Color.PaleVioletRed;
                        enemyRocket.speed = 10;
                        enemyRocket.number = 3;
                        enemyRocketList.Add(enemyRocket);
                    }
                    if (Level == 6)
                    {
                        spawnAmmo(20);
                        spawnBoost(20);
                        spawnFuel(20);
                        spawnAsteroid(30);
                        spawnComet(15);
                        spawnUFO(9);
                        enemyRocket = new EnemyRockets();
                        enemyRocket.speed = 11;
                        enemyRocket.number = 1;
                        enemyRocketList.Add(enemyRocket);
                        enemyRocket = new EnemyRockets();
                        enemyRocket.position.X = 300;
                        enemyRocket.position.Y = 625;
                        enemyRocket.color = Color.SlateGray;
                        enemyRocket.speed = 12;
                        enemyRocket.number = 2;
                        enemyRocketList.Add(enemyRocket);
                        enemyRocket = new EnemyRockets();
                        enemyRocket.position.X = 500;
                        enemyRocket.position.Y = 625;
                        enemyRocket.color = Color.PaleVioletRed;
                        enemyRocket.speed = 10;
                        enemyRocket.number = 3;
                        enemyRocketList.Add(enemyRocket);
                        curtainColor.A = 255;
                        starFieldColor.A = 0;
                    }

                    if (Level == 7)
                    {
                        spawnAmmo(15);
                        spawnBoost(15);
                        spawnFuel(20);
                        spawnAsteroid(30);
                        spawnComet(15);
                        spawnUFO(9);
                        enemyRocket = new EnemyRockets();
                        enemyRocket.speed = 11;
                        enemyRocket.number = 1;
                        enemyRocketList.Add(enemyRocket);
                        enemyRocket = new EnemyRockets();
                        enemyRocket.position.X = 300;
                        enemyRocket.position.Y = 625;
                        enemyRocket.color = Color.SlateGray;
                        enemyRocket.speed = 12;
                        enemyRocket.number = 2;
                        enemyRocketList.Add(enemyRocket);
                        enemyRocket = new EnemyRockets();
                        enemyRocket.position.X = 500;
                        enemyRocket.position.Y = 625;
                        enemyRocket.color = Color.PaleVioletRed;
                        enemyRocket.speed = 10;
                        enemyRocket.number = 3;
                        enemyRocketList.Add(enemyRocket);
                        curtainColor.A = 255;
                        starFieldColor.A = 0;
                    }
                    // Cleared after the level branches so the spawn happens once. Until a
                    // transition sets the flag again, this block does nothing.
                    spawnNewObjects = false;
                }

                //Win/Loss
                if (Guide.IsTrialMode)
                {
                    // Trial-mode finish. The race ends when the player's Y is at or above the
                    // planet's, because smaller Y is higher and everything climbs by subtracting
                    // its speed. Level is raised before reset(); levels 2 and 3 restart at once,
                    // while Level 4 leaves the state as Started, and the trial limit at the top of
                    // the next frame sends the game to the menu. Trial races count no wins or
                    // losses.
                    if (rocket.position.Y <= planet.position.Y)
                    {
                        Level++;
                        reset();
                        if (Level <= 3)
                        {
                            gameState = "Started";
                            fuelWidth = rocket.fuelStatic;
                            ammoWidth = rocket.ammoStatic;
                            speedWidth = rocket.normalSpeed;
                            boostWidth = rocket.boostStatic;
                            enemyRocket.color.A = 255;
                            rocket.color.A = 255;
                            backFadeTimer = 0;
                            curtainColor.A = 255;
                            starFieldColor.A = 0;
                            RocketRaceSong = Level;
                            spawnNewObjects = true;
                        }
                        curtainColor.A = 255;
                        // blastoff is cleared whatever the new level is, so the next race waits
                        // for X again.
                        blastoff = false;
                    }
                }

                if (!Guide.IsTrialMode)
                {
                    // In a full build, reaching the planet first counts as a win: the player's
                    // wins and the rivals' losses each rise by one, the stats music starts, and
                    // spawnNewObjects is set ready for the next level. Clearing blastoff here also
                    // skips the whole flight block for the rest of this frame.
                    if (rocket.position.Y <= planet.position.Y)
                    {
                        gameState = "Stats";
                        curtainColor.A = 255;
                        blastoff = false;
                        rocket.wins++;
                        enemyRaceLosses++;
                        MediaPlayer.Play(StatsMusic);
                        spawnNewObjects = true;
                    }
                }

                //Multiple racer win
                if (Guide.IsTrialMode)
                {
                    // In trial mode a rival that reaches the planet also advances the level,
                    // exactly as the player's finish does. The rivals are looked up by number with
                    // FindAll, one number per loop.
                    foreach (EnemyRockets rival in enemyRocketList.FindAll(e => e.number == 1))
                    {
                        if (rival.position.Y <= planet.position.Y)
                        {
                            Level++;
                            reset();
                            if (Level <= 3)
                            {
                                gameState = "Started";
                                fuelWidth = rocket.fuelStatic;
                                ammoWidth = rocket.ammoStatic;
                                speedWidth = rocket.normalSpeed;
                                boostWidth = rocket.boostStatic;
                                enemyRocket.color.A = 255;
                                rocket.color.A = 255;
                                backFadeTimer = 0;
                                curtainColor.A = 255;
                                starFieldColor.A = 0;
                                RocketRaceSong = Level;
                                spawnNewObjects = true;
                            }
                            curtainColor.A = 255;
                            blastoff = false;
                        }
                    }
                    foreach (EnemyRockets rival in enemyRocketList.FindAll(e => e.number == 2))
                    {
                        if (rival.position.Y <= planet.position.Y)
                        {
                            Level++;
                            reset();
                            if (Level <= 3)
                            {
                                gameState = "Started";
                                fuelWidth = rocket.fuelStatic;
                                ammoWidth = rocket.ammoStatic;
                                speedWidth = rocket.normalSpeed;
                                boostWidth = rocket.boostStatic;
                                enemyRocket.color.A = 255;
                                rocket.color.A = 255;
                                backFadeTimer = 0;
                                curtainColor.A = 255;
                                starFieldColor.A = 0;
                                RocketRaceSong = Level;
                                spawnNewObjects = true;
                            }
                            curtainColor.A = 255;
                            blastoff = false;
                        }
                    }
                    foreach (EnemyRockets rival in enemyRocketList.FindAll(e => e.number == 3))
                    {
                        if (rival.position.Y <= planet.position.Y)
                        {
                            Level++;
                            reset();
                            if (Level <= 3)
                            {
                                gameState = "Started";
                                fuelWidth = rocket.fuelStatic;
                                ammoWidth = rocket.ammoStatic;
                                speedWidth = rocket.normalSpeed;
                                boostWidth = rocket.boostStatic;
                                enemyRocket.color.A = 255;
                                rocket.color.A = 255;
                                backFadeTimer = 0;
                                curtainColor.A = 255;
                                starFieldColor.A = 0;
                                RocketRaceSong = Level;
                                spawnNewObjects = true;
                            }
                            curtainColor.A = 255;
                            blastoff = false;
                        }
                    }
                    foreach (EnemyRockets rival in enemyRocketList.FindAll(e => e.number == 4))
                    {
                        if (rival.position.Y <= planet.position.Y)
                        {
                            Level++;
                            reset();
                            if (Level <= 3)
                            {
                                gameState = "Started";
                                fuelWidth = rocket.fuelStatic;
                                ammoWidth = rocket.ammoStatic;
                                speedWidth = rocket.normalSpeed;
                                boostWidth = rocket.boostStatic;
                                enemyRocket.color.A = 255;
                                rocket.color.A = 255;
                                backFadeTimer = 0;
                                curtainColor.A = 255;
                                starFieldColor.A = 0;
                                RocketRaceSong = Level;
                                spawnNewObjects = true;
                            }
                            curtainColor.A = 255;
                            blastoff = false;
                        }
                    }
                }

                if (!Guide.IsTrialMode)
                {
                    // In a full build the race is lost once any rival in enemyRocketList is at or
                    // above the planet's Y. The rivals' wins and the player's losses rise by one,
                    // the stats music starts, and the next level is queued for spawning.
                    if (enemyRocketList.Exists(e => e.position.Y <= planet.position.Y))
                    {
                        gameState = "Stats";
                        curtainColor.A = 255;
                        enemyRaceWins++;
                        rocket.losses++;
                        blastoff = false;
                        MediaPlayer.Play(StatsMusic);
                        spawnNewObjects = true;
                    }
                }

                //ON ROCKET BLASTOFF
                if (blastoff)
                {
                    //PLANET MOVEMENT
                    planet.position.Y = planet.position.Y - planet.speed;

                    //BOOSTER PICKUP
                    foreach (Boost b in boostList)
                    {
                        // A boost within 80 pixels of the rocket's position is collected.
                        // Collected boosts go into boostDeleteList and are removed in a second
                        // loop, because a List cannot be changed while foreach is enumerating it.
                        // Several boosts collected on one frame still add only one charge, since
                        // booster is a single flag.
                        if (Vector2.Distance(rocket.position, b.position) < 80)
                        {
                            booster = true;
                            FXpickup.Play();
                            boostDeleteList.Add(b);
                        }
                    }

                    foreach (Boost b in boostDeleteList)
                    {
                        boostList.Remove(b);
                    }

                    if (booster == true)
                    {
                        rocket.boost++;
                        booster = false;
                    }
                    // Speed is reset to normalSpeed on every flight frame. The boost, empty-tank
                    // and hit steps further down overwrite it afterwards, so the speed used for
                    // movement comes from whichever of them ran last; for example, a boosting
                    // rocket that is also hit ends the frame at noFuelSpeed.
                    if (!booster)
                    {
                        rocket.speed = rocket.normalSpeed;
                    }

                    //USE BOOST
                    if (currentGamePadState.IsButtonDown(Buttons.B) && lastPadState.IsButtonUp(Buttons.B) && rocket.boost > 0)
                    {
                        // B spends one boost charge on its press edge, only when a charge is left
                        // and no boost is running. It sets a short shake (duration 150, strength
                        // 2) and vibration values. boostTime then holds the speed at 15 for
                        // boostInterval + 1 frames, counting the press frame: the timer is raised
                        // before it is tested, so with boostInterval 60 the 61st frame is the last
                        // one at 15.
                        if (!boostTime)
                        {
                            rocket.boost--;
                            FXboost.Play();
                            screenShake.duration = 150;
                            screenShake.strength = 2;
                            screenShake.isActive = true;
                            vibration.player1D = 60;
                            vibration.player1L = 3;
                            vibration.player1R = 3;
                            boostTime = true;
                        }
                    }
                    if (boostTime)
                    {
                        boostTimer++;
                        rocket.speed = 15;
                        if (boostTimer > boostInterval)
                        {
                            boostTime = false;
                            boostTimer = 0;
                        }
                    }

                    //OBSTACLE HIT
                    foreach (Asteroid a in asteroidList)
                    {
                        // A hazard within 100 pixels of the player explodes: the explosion flag,
                        // sound and position are set, and the hazard is queued for removal. It
                        // also raises EnemyBulletHit, the same flag an enemy bullet raises, so a
                        // crash slows the player and starts the immunity blink just as being shot
                        // does. Comets, UFOs and satellites use the same 100-pixel test below.
                        if (Vector2.Distance(a.position, rocket.position) < 100)
                        {
                            explosion = true;
                            FXexplosion.Play();
                            ExplosionPos = a.position;
                            EnemyBulletHit = true;
                            asteroidDeleteList.Add(a);
                        }
                    }

                    // Hazards strike rivals too. Each rival is matched by number to its own hit
                    // flag (bulletHit, bulletHit2, bulletHit3), which are the flags the bullet
                    // collision block uses, so a rival that touches a hazard is slowed as if shot.
                    // A hazard touching two rivals is queued twice, and the second Remove finds
                    // nothing and returns false.
                    foreach (Asteroid a in asteroidList)
                    {
                        foreach (EnemyRockets r in enemyRocketList)
                        {
                            if (r.number == 1)
                            {
                                if (Vector2.Distance(a.position, r.position) < 100)
                                {
                                    explosion = true;
                                    FXexplosion.Play();
                                    ExplosionPos = a.position;
                                    bulletHit = true;
                                    asteroidDeleteList.Add(a);
                                }
                            }
                            if (r.number == 2)
                            {
                                if (Vector2.Distance(a.position, r.position) < 100)
                                {
                                    explosion = true;
                                    FXexplosion.Play();
                                    ExplosionPos = a.position;
                                    bulletHit2 = true;
                                    asteroidDeleteList.Add(a);
                                }
                            }
                            if (r.number == 3)
                            {
                                if (Vector2.Distance(a.position, r.position) < 100)
                                {
                                    explosion = true;
                                    FXexplosion.Play();
                                    ExplosionPos = a.position;
                                    bulletHit3 = true;
                                    asteroidDeleteList.Add(a);
                                }
                            }
                        }
                    }

                    foreach (Comet c in cometList)
                    {
                        if (Vector2.Distance(c.position, rocket.position) < 100)
                        {
                            explosion = true;
                            FXexplosion.Play();
                            ExplosionPos = c.position;
                            EnemyBulletHit = true;
                            cometDeleteList.Add(c);
                        }
                    }

                    foreach (Comet c in cometList)
                    {
                        foreach (EnemyRockets r in enemyRocketList)
                        {
                            if (r.number == 1)
                            {
                                if (Vector2.Distance(c.position, r.position) < 100)
                                {
                                    explosion = true;
                                    FXexplosion.Play();
                                    ExplosionPos = c.position;
                                    bulletHit = true;
                                    cometDeleteList.Add(c);
                                }
                            }
                            if (r.number == 2)
                            {
                                if (Vector2.Distance(c.position, r.position) < 100)
                                {
                                    explosion = true;
                                    FXexplosion.Play();
                                    ExplosionPos = c.position;
                                    bulletHit2 = true;
                                    cometDeleteList.Add(c);
                                }
                            }
                            if (r.number == 3)
                            {
                                if (Vector2.Distance(c.position, r.position) < 100)
                                {
                                    explosion = true;
                                    FXexplosion.Play();
                                    ExplosionPos = c.position;
                                    bulletHit3 = true;
                                    cometDeleteList.Add(c);
                                }
                            }
                        }
                    }


                    foreach (UFO u in ufoList)
                    {
                        if (Vector2.Distance(u.position, rocket.position) < 100)
                        {
                            explosion = true;
                            FXexplosion.Play();
                            ExplosionPos = u.position;
                            EnemyBulletHit = true;
                            ufoDeleteList.Add(u);
                        }
                    }

                    foreach (UFO u in ufoList)
                    {
                        foreach (EnemyRockets r in enemyRocketList)
                        {
                            if (r.number == 1)
                            {
                                if (Vector2.Distance(u.position, r.position) < 100)
                                {
                                    explosion = true;
                                    FXexplosion.Play();
                                    ExplosionPos = u.position;
                                    bulletHit = true;
                                    ufoDeleteList.Add(u);
                                }
                            }
                            if (r.number == 2)
                            {
                                if (Vector2.Distance(u.position, r.position) < 100)
                                {
                                    explosion = true;
                                    FXexplosion.Play();
                                    ExplosionPos = u.position;
                                    bulletHit2 = true;
                                    ufoDeleteList.Add(u);
                                }
                            }
                            if (r.number == 3)
                            {
                                if (Vector2.Distance(u.position, r.position) < 100)
                                {
                                    explosion = true;
                                    FXexplosion.Play();
                                    ExplosionPos = u.position;
                                    bulletHit3 = true;
                                    ufoDeleteList.Add(u);
                                }
                            }
                        }
                    }

                    foreach (Satelite s in sateliteList)
                    {
                        if (Vector2.Distance(s.position, rocket.position) < 100)
                        {
                            explosion = true;
                            FXexplosion.Play();
                            ExplosionPos = s.position;
                            EnemyBulletHit = true;
                            sateliteDeleteList.Add(s);
                        }
                    }

                    foreach (Satelite s in sateliteList)
                    {
                        foreach (EnemyRockets r in enemyRocketList)
                        {
                            if (r.number == 1)
                            {
                                if (Vector2.Distance(s.position, r.position) < 100)
                                {
                                    explosion = true;
                                    FXexplosion.Play();
                                    ExplosionPos = s.position;
                                    bulletHit = true;
                                    sateliteDeleteList.Add(s);
                                }
                            }
                            if (r.number == 2)
                            {
                                if (Vector2.Distance(s.position, r.position) < 100)
                                {
                                    explosion = true;
                                    FXexplosion.Play();
                                    ExplosionPos = s.position;
                                    bulletHit2 = true;
                                    sateliteDeleteList.Add(s);
                                }
                            }
                            if (r.number == 3)
                            {
                                if (Vector2.Distance(s.position, r.position) < 100)
                                {
                                    explosion = true;
                                    FXexplosion.Play();
                                    ExplosionPos = s.position;
                                    bulletHit3 = true;
                                    sateliteDeleteList.Add(s);
                                }
                            }
                        }
                    }

                    //EXPLOSION ANIMATION
                    if (explosion)
                    {
                        // explosionCounter advances one step per flight frame while an explosion
                        // shows. Reaching 97 ends the explosion and sets the counter back to 2, so
                        // a later explosion lasts 95 frames (the counter goes from 3 to 97). A new
                        // hit during an explosion does not restart the count.
                        explosionCounter++;
                        if (explosionCounter >= 97)
                        {
                            explosionCounter = 2;
                            explosion = false;
                        }
                    }


                    //REMOVE OBSTACLES
                    foreach (Asteroid a in asteroidDeleteList)
                    {
                        // Hazards queued by the collision loops are removed here, after all
                        // enumeration of these lists has finished. The same delete lists are
                        // applied again after the bullet collisions, where entries already removed
                        // are skipped by Remove.
                        asteroidList.Remove(a);
                    }

                    foreach (Comet c in cometDeleteList)
                    {
                        cometList.Remove(c);
                    }

                    foreach (Satelite s in sateliteDeleteList)
                    {
                        sateliteList.Remove(s);
                    }

                    foreach (UFO u in ufoDeleteList)
                    {
                        ufoList.Remove(u);
                    }

                    //PICKUP ROTATION
                    foreach (Fuel f in fuelList)
                    {
                        // Pickups spin by 0.1 radians per frame, which is a full turn in about 63
                        // frames (2π / 0.1).
                        f.rotation = f.rotation + 0.1f;
                    }

                    foreach (Ammo a in ammoList)
                    {
                        a.rotation = a.rotation + 0.1f;
                    }

                    foreach (Boost b in boostList)
                    {
                        b.rotation = b.rotation + 0.1f;
                    }

                    //PLAYER PICKUPS
                    foreach (Ammo a in ammoList)
                    {
                        // Each ammo pickup within 80 pixels gives 5 rounds. The total is capped to
                        // ammoStatic further down, after the HUD width has been copied.
                        if (Vector2.Distance(rocket.position, a.position) < 80)
                        {
                            rocket.ammo = rocket.ammo + 5;
                            FXpickup.Play();
                            ammoDeleteList.Add(a);
                        }
                    }

                    foreach (Ammo a in ammoDeleteList)
                    {
                        ammoList.Remove(a);
                    }

                    foreach (Fuel f in fuelList)
                    {
                        if (Vector2.Distance(rocket.position, f.position) < 80)
                        {
                            // A fuel pickup adds 1000 and restores the player's flame alpha to
                            // 255. The low-fuel step fades that alpha again once fuel drops to 500
                            // or below.
                            flames1.A = 255;
                            FXpickup.Play();
                            rocket.fuel = rocket.fuel + 1000;
                            if (rocket.fuel <= 0)
                            {
                                FXboost.Play();
                            }
                            fuelDeleteList.Add(f);
                        }
                    }

                    foreach (Fuel f in fuelDeleteList)
                    {
                        fuelList.Remove(f);
                    }

                    //OBSTACLE MOVEMENT
                    foreach (Asteroid a in asteroidList)
                    {
                        // Hazards move up by their own speed on each frame (Y decreases) and turn
                        // slowly: 0.03 radians per frame for asteroids, 0.02 for astronauts, 0.005
                        // for green men, 0.007 for UFOs and 0.009 for satellites.
                        a.position.Y = a.position.Y - a.speed;
                        a.rotation = a.rotation + 0.03f;
                    }

                    foreach (Astronaut a in astronautList)
                    {
                        a.position.Y = a.position.Y - a.speed;
                        a.rotation = a.rotation + 0.02f;
                    }

                    foreach (GreenMan g in greenManList)
                    {
                        g.position.Y = g.position.Y - g.speed;
                        g.rotation = g.rotation + 0.005f;
                    }

                    foreach (UFO u in ufoList)
                    {
                        u.position.Y = u.position.Y - u.speed;
                        u.rotation = u.rotation + 0.007f;
                    }

                    foreach (Satelite s in sateliteList)
                    {
                        s.position.Y = s.position.Y - s.speed;
                        s.rotation = s.rotation + 0.009f;
                    }

                    // cometCounter climbs by one per flight frame and wraps from 91 back to 61, so
                    // once it first reaches 91 it loops through the 30 values from 61 to 90.
                    cometCounter++;
                    if (cometCounter >= 91)
                    {
                        cometCounter = 61;
                    }

                    //ENEMY PICKUPS
                    foreach (Ammo a in ammoList)
                    {
                        // Rival pickups are measured from the enemyRocket field, which holds the
                        // rival built most recently (number 3 after any of the rebuild blocks),
                        // and not from each rival in the list.
                        if (Vector2.Distance(enemyRocket.position, a.position) < 80)
                        {
                            FXpickup.Play();
                            ammoDeleteList.Add(a);
                        }
                    }

                    foreach (Ammo a in ammoDeleteList)
                    {
                        ammoList.Remove(a);
                    }

                    foreach (Fuel f in fuelList)
                    {
                        // A fuel pickup by that rival adds 1500 fuel to every rival in
                        // enemyRocketList and sets the rival flame alpha, which all rivals share,
                        // to 255; FXpickup plays once per rival.
                        if (Vector2.Distance(enemyRocket.position, f.position) < 80)
                        {
                            foreach (EnemyRockets r in enemyRocketList)
                            {
                                flames2.A = 255;
                                FXpickup.Play();
                                r.fuel = r.fuel + 1500;
                                if (r.fuel == 0)
                                {
                                    FXboost.Play();
                                }
                            }
                            fuelDeleteList.Add(f);
                        }
                    }

                    foreach (Fuel f in fuelDeleteList)
                    {
                        fuelList.Remove(f);
                    }

                    foreach (Boost b in boostList)
                    {
                        if (Vector2.Distance(enemyRocket.position, b.position) < 80)
                        {
                            // A boost pickup by that rival starts a boost for all rivals, which
                            // the enemyBooster block below carries out.
                            enemyBooster = true;
                            FXboost.Play();
                            boostDeleteList.Add(b);
                        }
                    }

                    foreach (Boost b in boostDeleteList)
                    {
                        boostList.Remove(b);
                    }

                    //ENEMY BOOSTER
                    if (enemyBooster == true)
                    {
                        // While enemyBooster is set, every rival runs at its boostSpeed.
                        // enemyBoostTimer is raised here and again later in the frame, so it gains
                        // two on each boosting frame; once it passes enemyBoostInterval all rivals
                        // drop back to normalSpeed and the boost ends.
                        enemyBoostTimer++;
                        foreach (EnemyRockets r in enemyRocketList)
                        {
                            r.speed = r.boostSpeed;
                        }
                    }

                    foreach (EnemyRockets r in enemyRocketList)
                    {
                        if (Vector2.Distance(rocket.position, r.position) < 150)
                        {
                            proximityAlert = true;
                        }
                        else
                        {
                            proximityAlert = false;
                        }
                    }

                    foreach (EnemyRockets r in enemyRocketList)
                    {
                        if (enemyBoostTimer > enemyBoostInterval)
                        {
                            r.speed = r.normalSpeed;
                        }
                    }
                    if (enemyBoostTimer > enemyBoostInterval)
                    {
                        enemyBooster = false;
                        enemyBoostTimer = 0;
                    }

                    //PICKUP MOVEMENT
                    foreach (Ammo a in ammoList)
                    {
                        // Pickups move up by their own speed on each frame, the same way as the
                        // hazards.
                        a.position.Y = a.position.Y - a.speed;
                    }

                    foreach (Fuel f in fuelList)
                    {
                        f.position.Y = f.position.Y - f.speed;
                    }

                    foreach (Boost b in boostList)
                    {
                        b.position.Y = b.position.Y - b.speed;
                    }

                    // The bars are refreshed here so they show this frame's pickups. speedWidth
                    // takes the speed chosen so far by the boost step; changes made later in the
                    // frame by an empty tank or a hit show on the next frame.
                    fuelWidth = rocket.fuel;
                    ammoWidth = rocket.ammo;
                    speedWidth = rocket.speed;
                    boostWidth = rocket.boost;

                    // The stats are capped at their static maximums, so ammo, fuel and boost
                    // charges cannot build up past them from frame to frame. For example, if
                    // ammoStatic were 20, a rocket with 18 rounds that picks up 5 would be held at
                    // 20 here.
                    if (rocket.fuel > rocket.fuelStatic)
                    {
                        rocket.fuel = rocket.fuelStatic;
                    }

                    if (rocket.ammo > rocket.ammoStatic)
                    {
                        rocket.ammo = rocket.ammoStatic;
                    }

                    if (rocket.boost > rocket.boostStatic)
                    {
                        rocket.boost = rocket.boostStatic;
                    }

                    //ENEMY AI
                    foreach (EnemyRockets r in enemyRocketList)
                    {
                        // Rivals are first held between X 100 and X 1200 and then steered. Each
                        // rule that applies moves a rival 4 pixels along X: toward the single
                        // fuel, ammo and boost objects held in fields, and away from the asteroid
                        // and the level's own hazard (satellite on level 1, UFO on level 2, comet
                        // on level 3). The rules add up: a rival at X 400 with fuel at X 600 and
                        // the asteroid at X 300, both in range, moves 8 pixels right. A rule moves
                        // nothing when the rival is level with its target.
                        if (r.position.X >= 1200)
                        {
                            r.position.X = 1200;
                        }
                        if (r.position.X <= 100)
                        {
                            r.position.X = 100;
                        }
                        // The range of each attraction sets a rival's preference. Rival 1 follows
                        // fuel within 800 pixels, ammo within 2000 and boost within 4000. Every
                        // rival avoids the asteroid and the level hazard within 2000.
                        if (r.number == 1)
                        {
                            if (Vector2.Distance(r.position, fuel.position) < 800)
                            {
                                if (r.position.X < fuel.position.X)
                                {
                                    r.position.X = r.position.X + 4;
                                }
                                if (r.position.X > fuel.position.X)
                                {
                                    r.position.X = r.position.X - 4;
                                }
                            }
                            if (Vector2.Distance(r.position, ammo.position) < 2000)
                            {
                                if (r.position.X < ammo.position.X)
                                {
                                    r.position.X = r.position.X + 4;
                                }
                                if (r.position.X > ammo.position.X)
                                {
                                    r.position.X = r.position.X - 4;
                                }
                            }
                            if (Vector2.Distance(r.position, boost.position) < 4000)
                            {
                                if (r.position.X < boost.position.X)
                                {
                                    r.position.X = r.position.X + 4;
                                }
                                if (r.position.X > boost.position.X)
                                {
                                    r.position.X = r.position.X - 4;
                                }
                            }
                            if (Vector2.Distance(r.position, asteroid.position) < 2000)
                            {
                                if (r.position.X > asteroid.position.X)
                                {
                                    r.position.X = r.position.X + 4;
                                }
                                if (r.position.X < asteroid.position.X)
                                {
                                    r.position.X = r.position.X - 4;
                                }
                            }
                            if (Level == 2)
                            {
                                if (Vector2.Distance(r.position, ufo.position) < 2000)
                                {
                                    if (r.position.X > ufo.position.X)
                                    {
                                        r.position.X = r.position.X + 4;
                                    }
                                    if (r.position.X < ufo.position.X)
                                    {
                                        r.position.X = r.position.X - 4;
                                    }
                                }
                            }
                            if (Level == 1)
                            {
                                if (Vector2.Distance(r.position, satelite.position) < 2000)
                                {
                                    if (r.position.X > satelite.position.X)
                                    {
                                        r.position.X = r.position.X + 4;
                                    }
                                    if (r.position.X < satelite.position.X)
                                    {
                                        r.position.X = r.position.X - 4;
                                    }
                                }

                            }
                            if (Level == 3)
                            {
                                if (Vector2.Distance(r.position, comet.position) < 2000)
                                {
                                    if (r.position.X > comet.position.X)
                                    {
                                        r.position.X = r.position.X + 4;
                                    }
                                    if (r.position.X < comet.position.X)
                                    {
                                        r.position.X = r.position.X - 4;
                                    }
                                }
                            }
                        }
                        // Rival 2 differs from rival 1 only in its attraction ranges: fuel within
                        // 4000, ammo within 1200 and boost within 800.
                        if (r.number == 2)
                        {
                            if (Vector2.Distance(r.position, fuel.position) < 4000)
                            {
                                if (r.position.X < fuel.position.X)
                                {
                                    r.position.X = r.position.X + 4;
                                }
                                if (r.position.X > fuel.position.X)
                                {
                                    r.position.X = r.position.X - 4;
                                }
                            }
                            if (Vector2.Distance(r.position, ammo.position) < 1200)
                            {
                                if (r.position.X < ammo.position.X)
                                {
                                    r.position.X = r.position.X + 4;
                                }
                                if (r.position.X > ammo.position.X)
                                {
                                    r.position.X = r.position.X - 4;
                                }
                            }
                            if (Vector2.Distance(r.position, boost.position) < 800)
                            {
                                if (r.position.X < boost.position.X)
                                {
                                    r.position.X = r.position.X + 4;
                                }
                                if (r.position.X > boost.position.X)
                                {
                                    r.position.X = r.position.X - 4;
                                }
                            }
                            if (Vector2.Distance(r.position, asteroid.position) < 2000)
                            {
                                if (r.position.X > asteroid.position.X)
                                {
                                    r.position.X = r.position.X + 4;
                                }
                                if (r.position.X < asteroid.position.X)
                                {
                                    r.position.X = r.position.X - 4;
                                }
                            }
                            if (Level == 2)
                            {
                                if (Vector2.Distance(r.position, ufo.position) < 2000)
                                {
                                    if (r.position.X > ufo.position.X)
                                    {
                                        r.position.X = r.position.X + 4;
                                    }
                                    if (r.position.X < ufo.position.X)
                                    {
                                        r.position.X = r.position.X - 4;
                                    }
                                }
                            }
                            if (Level == 1)
                            {
                                if (Vector2.Distance(r.position, satelite.position) < 2000)
                                {
                                    if (r.position.X > satelite.position.X)
                                    {
                                        r.position.X = r.position.X + 4;
                                    }
                                    if (r.position.X < satelite.position.X)
                                    {
                                        r.position.X = r.position.X - 4;
                                    }
                                }
                            }
                            if (Level == 3)
                            {
                                if (Vector2.Distance(r.position, comet.position) < 2000)
                                {
                                    if (r.position.X > comet.position.X)
                                    {
                                        r.position.X = r.position.X + 4;
                                    }
                                    if (r.position.X < comet.position.X)
                                    {
                                        r.position.X = r.position.X - 4;
                                    }
                                }
                            }
                        }
                        // Rival 3 differs only in its attraction ranges as well: fuel within 800,
                        // ammo within 4000 and boost within 2000.
                        if (r.number == 3)
                        {
                            if (Vector2.Distance(r.position, fuel.position) < 800)
                            {
                                if (r.position.X < fuel.position.X)
                                {
                                    r.position.X = r.position.X + 4;
                                }
                                if (r.position.X > fuel.position.X)
                                {
                                    r.position.X = r.position.X - 4;
                                }
                            }
                            if (Vector2.Distance(r.position, ammo.position) < 4000)
                            {
                                if (r.position.X < ammo.position.X)
                                {
                                    r.position.X = r.position.X + 4;
                                }
                                if (r.position.X > ammo.position.X)
                                {
                                    r.position.X = r.position.X - 4;
                                }
                            }
                            if (Vector2.Distance(r.position, boost.position) < 2000)
                            {
                                if (r.position.X < boost.position.X)
                                {
                                    r.position.X = r.position.X + 4;
                                }
                                if (r.position.X > boost.position.X)
                                {
                                    r.position.X = r.position.X - 4;
                                }
                            }
                            if (Vector2.Distance(r.position, asteroid.position) < 2000)
                            {
                                if (r.position.X > asteroid.position.X)
                                {
                                    r.position.X = r.position.X + 4;
                                }
                                if (r.position.X < asteroid.position.X)
                                {
                                    r.position.X = r.position.X - 4;
                                }
                            }
                            if (Level == 2)
                            {
                                if (Vector2.Distance(r.position, ufo.position) < 2000)
                                {
                                    if (r.position.X > ufo.position.X)
                                    {
                                        r.position.X = r.position.X + 4;
                                    }
                                    if (r.position.X < ufo.position.X)
                                    {
                                        r.position.X = r.position.X - 4;
                                    }
                                }
                            }
                            if (Level == 1)
                            {
                                if (Vector2.Distance(r.position, satelite.position) < 2000)
                                {
                                    if (r.position.X > satelite.position.X)
                                    {
                                        r.position.X = r.position.X + 4;
                                    }
                                    if (r.position.X < satelite.position.X)
                                    {
                                        r.position.X = r.position.X - 4;
                                    }
                                }
                            }
                            if (Level == 3)
                            {
                                if (Vector2.Distance(r.position, comet.position) < 2000)
                                {
                                    if (r.position.X > comet.position.X)
                                    {
                                        r.position.X = r.position.X + 4;
                                    }
                                    if (r.position.X < comet.position.X)
                                    {
                                        r.position.X = r.position.X - 4;
                                    }
                                }
                            }
                        }
                    }

                    //ROCKET FUEL CONSUMPTION & SPEED
                    if (rocket.fuel > 1)
                    {
                        // The player's tank drains by one unit per flight frame but stops at 1, so
                        // consumption alone never takes it to 0. From 500 down, the flame alpha
                        // fades one step per frame to a floor of 2, and at 5 or less the speed is
                        // forced to noFuelSpeed; a tank at 500 gets there after 495 frames.
                        rocket.fuel = rocket.fuel - 1;
                    }
                    if (rocket.fuel <= 500)
                    {
                        if (flames1.A > 2)
                            flames1.A -= 1;
                    }
                    if (rocket.fuel <= 5)
                    {
                        rocket.speed = rocket.noFuelSpeed;
                    }

                    //ENEMY FUEL CONSUMPTION
                    foreach (EnemyRockets r in enemyRocketList)
                    {
                        // Each rival drains its own fuel the same way. At 500 or below its speed
                        // also falls by one per frame until it reaches noFuelSpeed, so a rival at
                        // speed 12 with noFuelSpeed 6 slows over 6 frames. flames2 is one alpha
                        // value shared by all three rivals.
                        if (r.number == 1)
                        {
                            if (r.fuel > 1)
                            {
                                r.fuel = r.fuel - 1;
                            }
                            if (r.fuel <= 500)
                            {
                                if (flames2.A > 5)
                                    flames2.A -= 1;
                                if (r.speed > r.noFuelSpeed)
                                {
                                    r.speed = r.speed - 1;
                                }
                            }
                            if (r.fuel == 0)
                            {
                                r.speed = r.noFuelSpeed;
                            }
                            if (r.fuel > 500)
                            {
                                flames2.A = 255;
                            }

                        }
                        if (r.number == 2)
                        {
                            if (r.fuel > 1)
                            {
                                r.fuel = r.fuel - 1;
                            }
                            if (r.fuel <= 500)
                            {
                                if (flames2.A > 5)
                                    flames2.A -= 1;
                                if (r.speed > r.noFuelSpeed)
                                {
                                    r.speed = r.speed - 1;
                                }
                            }
                            if (r.fuel == 0)
                            {
                                r.speed = r.noFuelSpeed;
                            }
                            if (r.fuel > 500)
                            {
                                flames2.A = 255;
                            }
                        }
                        if (r.number == 3)
                        {
                            if (r.fuel > 1)
                            {
                                r.fuel = r.fuel - 1;
                            }
                            if (r.fuel <= 500)
                            {
                                if (flames2.A > 5)
                                    flames2.A -= 1;
                                if (r.speed > r.noFuelSpeed)
                                {
                                    r.speed = r.speed - 1;
                                }
                            }
                            if (r.fuel == 0)
                            {
                                r.speed = r.noFuelSpeed;
                            }
                            if (r.fuel > 500)
                            {
                                flames2.A = 255;
                            }
                        }
                    }
                    enemyBoostTimer++;
                    if (enemyBoostTimer > enemyBoostInterval)
                    {
                        // Outside a boost enemyBoostTimer still counts every frame. Once it passes
                        // enemyBoostInterval and the enemyRocket field's boost is above 0, a new
                        // rival boost starts and the timer is cleared.
                        if (enemyRocket.boost > 0)
                        {
                            enemyBooster = true;
                            enemyBoostTimer = 0;
                        }
                    }

                    //SHOOT BULLET
                    if (rocket.ammo <= 0)
                    {
                        // bulletFire follows the ammo count on each frame, and the bullet field's
                        // alpha is set to 255 whenever there is ammo; releasing A sets that alpha
                        // back to 0 further down.
                        bulletFire = false;
                    }

                    if (rocket.ammo > 0)
                    {
                        bulletFire = true;
                        bullet.color.A = 255;
                    }

                    if (bulletTimer > bulletInterval)
                    {
                        // Holding A fires repeatedly. A shot needs bulletTimer above
                        // bulletInterval and then sets it to 0, and the timer is raised after this
                        // test, so shots come every bulletInterval + 1 frames (every 11 frames for
                        // an interval of 10). Each shot uses one round, adds a new Bullet to
                        // bulletList, points the bullet field at it, and hides the level 1 hint.
                        if (currentGamePadState.IsButtonDown(Buttons.A) && rocket.ammo > 0)
                        {
                            shootHint = false;
                            shootHintTimer = 0;
                            fireButton = true;
                            FXgun.Play();
                            bullet = new Bullet();
                            bulletList.Add(bullet);
                            bulletTimer = 0;
                            rocket.ammo--;
                        }
                    }
                    // Releasing A clears fireButton, which stops the bullets' distance count, and
                    // hides the bullet field's sprite.
                    if (currentGamePadState.IsButtonUp(Buttons.A))
                    {
                        fireButton = false;
                        bullet.color.A = 0;
                    }
                    if (bulletTimer > bulletInterval)
                    {
                        // Space fires under the same rules. A shot by A on this frame has already
                        // set bulletTimer to 0, so pressing both fires only once.
                        if (currentKeyState.IsKeyDown(Keys.Space) && rocket.ammo > 0)
                        {
                            fireButton = true;
                            FXgun.Play();
                            bullet = new Bullet();
                            bulletList.Add(bullet);
                            bulletTimer = 0;
                            rocket.ammo--;
                        }
                    }

                    if (bulletFire)
                    {
                        bulletTimer++;
                        // While there is ammo, the Bullet held in the bullet field, which each
                        // shot points at the Bullet it has just added, is placed at the rocket's
                        // two muzzles: 40 pixels below its Y and 16 pixels to either side of its
                        // X, in position and position2.
                        bullet.position.Y = rocket.position.Y;
                        bullet.position.Y = bullet.position.Y + 40;
                        bullet.position.X = rocket.position.X;
                        bullet.position.X = bullet.position.X + 16;
                        bullet.position2.Y = rocket.position.Y;
                        bullet.position2.Y = bullet.position2.Y + 40;
                        bullet.position2.X = rocket.position.X;
                        bullet.position2.X = bullet.position2.X - 16;
                    }

                    foreach (Bullet b in bulletList)
                    {
                        // Every bullet climbs by cos(rotation) × speed per frame, which is its
                        // full speed when rotation is 0. Its distance counts up only while
                        // fireButton is set, and past 120 the bullet is queued for removal.
                        b.position.Y = b.position.Y - (float)Math.Cos(b.rotation) * b.speed;
                        b.position2.Y = b.position2.Y - (float)Math.Cos(b.rotation) * b.speed;
                        if (fireButton)
                        {
                            b.distance++;
                        }
                        if (b.distance > 120)
                        {
                            bulletDeleteList.Add(b);
                            b.distance = 0;
                            fireButton = false;
                        }
                    }

                    //BULLET COLLISION
                    foreach (EnemyRockets r in enemyRocketList)
                    {
                        // A player bullet whose position is within 60 pixels of a rival hits it.
                        // The bullet is queued for removal and the rival's own hit flag is raised;
                        // rivals 1, 2 and 3 each have their own flag, immunity timer and pair of
                        // blink timers.
                        if (r.number == 1)
                        {
                            if (!bulletHit)
                            {
                                r.color.A = 255;
                            }
                            foreach (Bullet b in bulletList)
                            {
                                if (Vector2.Distance(r.position, b.position) < 60)
                                {
                                    bulletHit = true;
                                    bulletDeleteList.Add(b);
                                }
                            }
                            // While its flag is set, the rival runs at noFuelSpeed, any rival
                            // boost is cancelled, and its immunity timer counts frames. Once the
                            // timer passes the rival's immunity interval, normalSpeed returns and
                            // the flag clears, so later bullets can hit it again.
                            if (bulletHit)
                            {
                                r.speed = r.noFuelSpeed;
                                enemyBooster = false;
                                enemyImmunityTimer++;
                                if (enemyImmunityTimer > enemyImmunityInterval)
                                {
                                    r.speed = r.normalSpeed;
                                    enemyImmunityTimer = 0;
                                    bulletHit = false;
                                }
                                // Two separate timers make the rival blink while hit. One drops
                                // its alpha to 150 each time it passes its interval, but only
                                // while immunity is still running, and the other restores 255 each
                                // time it passes the second interval. With intervals of 10 and 15,
                                // for example, the alpha dips at frames 11, 22 and 33 and is
                                // restored at 16 and 32, so the blink has an uneven rhythm.
                                enemyImmunityTransparencyTimer++;
                                enemyImmunityTransparencyTimer2++;
                                if (enemyImmunityTransparencyTimer > enemyImmunityTransparencyInterval && enemyImmunityTimer < enemyImmunityInterval)
                                {
                                    r.color.A = 150;
                                    enemyImmunityTransparencyTimer = 0;
                                }
                                if (enemyImmunityTransparencyTimer2 > enemyImmunityTransparencyInterval2)
                                {
                                    r.color.A = 255;
                                    enemyImmunityTransparencyTimer2 = 0;
                                }
                            }
                        }
                        // Rivals 2 and 3 repeat rival 1's logic with their own flags and timers,
                        // and they also restore full alpha on the frame their immunity ends.
                        if (r.number == 2)
                        {
                            if (!bulletHit2)
                            {
                                r.color.A = 255;
                            }
                            foreach (Bullet b in bulletList)
                            {
                                if (Vector2.Distance(r.position, b.position) < 60)
                                {
                                    bulletHit2 = true;
                                    bulletDeleteList.Add(b);
                                }
                            }
                            if (bulletHit2)
                            {
                                r.speed = r.noFuelSpeed;
                                enemyBooster = false;
                                enemyImmunityTimer2++;
                                if (enemyImmunityTimer2 > enemyImmunityInterval2)
                                {
                                    r.color.A = 255;
                                    r.speed = r.normalSpeed;
                                    enemyImmunityTimer2 = 0;
                                    bulletHit2 = false;
                                }
                                enemyImmunityTransparencyTimer3++;
                                enemyImmunityTransparencyTimer4++;
                                if (enemyImmunityTransparencyTimer3 > enemyImmunityTransparencyInterval3 && enemyImmunityTimer2 < enemyImmunityInterval2)
                                {
                                    r.color.A = 150;
                                    enemyImmunityTransparencyTimer3 = 0;
                                }
                                if (enemyImmunityTransparencyTimer4 > enemyImmunityTransparencyInterval4)
                                {
                                    r.color.A = 255;
                                    enemyImmunityTransparencyTimer4 = 0;
                                }
                            }
                        }
                        if (r.number == 3)
                        {
                            if (!bulletHit3)
                            {
                                r.color.A = 255;
                            }
                            foreach (Bullet b in bulletList)
                            {
                                if (Vector2.Distance(r.position, b.position) < 60)
                                {
                                    bulletHit3 = true;
                                    bulletDeleteList.Add(b);
                                }
                            }
                            if (bulletHit3)
                            {
                                r.speed = r.noFuelSpeed;
                                enemyBooster = false;
                                enemyImmunityTimer3++;
                                if (enemyImmunityTimer3 > enemyImmunityInterval3)
                                {
                                    r.color.A = 255;
                                    r.speed = r.normalSpeed;
                                    enemyImmunityTimer3 = 0;
                                    bulletHit3 = false;
                                }
                                enemyImmunityTransparencyTimer5++;
                                enemyImmunityTransparencyTimer6++;
                                if (enemyImmunityTransparencyTimer5 > enemyImmunityTransparencyInterval5 && enemyImmunityTimer3 < enemyImmunityInterval3)
                                {
                                    r.color.A = 150;
                                    enemyImmunityTransparencyTimer5 = 0;
                                }
                                if (enemyImmunityTransparencyTimer6 > enemyImmunityTransparencyInterval6)
                                {
                                    r.color.A = 255;
                                    enemyImmunityTransparencyTimer6 = 0;
                                }
                            }
                        }
                    }
                    foreach (Bullet b in bulletList)
                    {
                        // Bullets also destroy hazards within 100 pixels, and both the bullet and
                        // the hazard are queued. A bullet touching two hazards is queued twice,
                        // and the second Remove simply returns false.
                        foreach (Asteroid a in asteroidList)
                        {
                            if (Vector2.Distance(b.position, a.position) < 100)
                            {
                                explosion = true;
                                FXexplosion.Play();
                                ExplosionPos = a.position;
                                bulletDeleteList.Add(b);
                                asteroidDeleteList.Add(a);
                            }
                        }
                    }

                    foreach (Bullet b in bulletList)
                    {
                        foreach (Comet c in cometList)
                        {
                            if (Vector2.Distance(b.position, c.position) < 100)
                            {
                                explosion = true;
                                FXexplosion.Play();
                                ExplosionPos = c.position;
                                cometDeleteList.Add(c);
                                bulletDeleteList.Add(b);
                            }
                        }
                    }

                    foreach (Bullet b in bulletList)
                    {
                        foreach (Satelite s in sateliteList)
                        {
                            if (Vector2.Distance(b.position, s.position) < 100)
                            {
                                explosion = true;
                                FXexplosion.Play();
                                ExplosionPos = s.position;
                                sateliteDeleteList.Add(s);
                                bulletDeleteList.Add(b);
                            }
                        }
                    }

                    foreach (Bullet b in bulletList)
                    {
                        foreach (UFO u in ufoList)
                        {
                            if (Vector2.Distance(b.position, u.position) < 100)
                            {
                                explosion = true;
                                FXexplosion.Play();
                                ExplosionPos = u.position;
                                ufoDeleteList.Add(u);
                                bulletDeleteList.Add(b);
                            }
                        }
                    }

                    // The hazard delete lists are applied a second time, now including hazards hit
                    // by bullets; entries already removed earlier in the frame do nothing. Bullets
                    // are removed last because every collision loop above enumerates bulletList.
                    foreach (Asteroid a in asteroidDeleteList)
                    {
                        asteroidList.Remove(a);
                    }

                    foreach (Comet c in cometDeleteList)
                    {
                        cometList.Remove(c);
                    }

                    foreach (Satelite s in sateliteDeleteList)
                    {
                        sateliteList.Remove(s);
                    }

                    foreach (UFO u in ufoDeleteList)
                    {
                        ufoList.Remove(u);
                    }

                    foreach (Bullet b in bulletDeleteList)
                    {
                        bulletList.Remove(b);
                    }

                    //ENEMY BULLET
                    foreach (EnemyRockets r in enemyRocketList)
                    {
                        // enemyBulletFire, enemyBullet and enemyBulletTimer are shared by all
                        // rivals, so each rival in this loop can overwrite what the one before it
                        // set. A rival with no ammo clears the fire flag, and a cleared flag hides
                        // the shared bullet sprite.
                        if (r.ammo <= 0)
                        {
                            enemyBulletFire = false;
                        }
                        if (!enemyBulletFire)
                        {
                            enemyBullet.color.A = 0;
                        }
                        // A rival fires only when its X is strictly between the player's X and 50
                        // pixels to the right of it and it is below the player (larger Y). The
                        // shared timer advances once for each rival in that window with ammo, so
                        // two rivals in position make it count twice per frame. A shot needs the
                        // timer above enemyBulletInterval and costs that rival one round.
                        if (r.position.X > rocket.position.X && r.position.X < rocket.position.X + 50 && r.position.Y > rocket.position.Y)
                        {
                            if (r.ammo > 0)
                            {
                                enemyBulletFire = true;
                            }
                            else
                            {
                                enemyBulletFire = false;
                            }
                            if (enemyBulletFire)
                            {
                                if (r.ammo <= 0)
                                {
                                    enemyBulletFire = false;
                                }
                                enemyBullet.color.A = 255;
                                enemyBulletTimer++;
                                // The shared enemyBullet, which each rival shot points at the
                                // bullet it has just added, is placed at the firing rival's two
                                // muzzles, 40 pixels below it and 16 pixels to either side, the
                                // same layout as the player's gun.
                                enemyBullet.position.Y = r.position.Y;
                                enemyBullet.position.Y = enemyBullet.position.Y + 40;
                                enemyBullet.position.X = r.position.X;
                                enemyBullet.position.X = enemyBullet.position.X + 16;
                                enemyBullet.position2.Y = r.position.Y;
                                enemyBullet.position2.Y = enemyBullet.position2.Y + 40;
                                enemyBullet.position2.X = r.position.X;
                                enemyBullet.position2.X = enemyBullet.position2.X - 16;
                                if (enemyBulletTimer > enemyBulletInterval)
                                {
                                    if (r.ammo > 0)
                                    {
                                        FXenemyGun.Play();
                                        enemyBullet = new EnemyBullet();
                                        enemyBulletList.Add(enemyBullet);
                                        enemyBulletTimer = 0;
                                        r.ammo--;
                                    }
                                }
                            }
                        }
                    }
                    // Rival bullets are advanced once a frame, after every rival has had its turn
                    // to fire. They are removed at a distance count of 300 or on hitting the player.
                    foreach (EnemyBullet b in enemyBulletList)
                    {
                        b.position.Y = b.position.Y - (float)Math.Cos(b.rotation) * b.speed;
                        b.position2.Y = b.position2.Y - (float)Math.Cos(b.rotation) * b.speed;
                        b.distance++;
                        if (b.distance > 300)
                        {
                            enemyBulletDeleteList.Add(b);
                            b.distance = 0;
                        }
                        // The hit radius against the player is 120 pixels, twice the 60 used for
                        // the player's bullets against rivals. A hit raises EnemyBulletHit, the
                        // same flag a crash into a hazard raises.
                        if (Vector2.Distance(rocket.position, b.position) < 120)
                        {
                            EnemyBulletHit = true;
                            enemyBulletDeleteList.Add(b);
                        }
                    }
                    foreach (EnemyBullet b in enemyBulletDeleteList)
                    {
                        enemyBulletList.Remove(b);
                    }

                    // Without a hit, the player's rocket is made fully opaque on every frame,
                    // which clears any alpha left by the blink.
                    if (!EnemyBulletHit)
                    {
                        rocket.color.A = 255;
                    }
                    if (EnemyBulletHit)
                    {
                        // While hit, booster is cleared and the speed is forced to noFuelSpeed on
                        // each frame, and the same two-timer blink used for rivals runs on the
                        // player's alpha. immunityTimer ends the effect once it passes
                        // immunityInterval. Another hit in that time sets a flag that is already
                        // set, so it does not restart the timer.
                        booster = false;
                        rocket.speed = rocket.noFuelSpeed;
                        immunityTransparencyTimer++;
                        immunityTransparencyTimer2++;
                        if (immunityTransparencyTimer > immunityTransparencyInterval)
                        {
                            rocket.color.A = 150;
                            immunityTransparencyTimer = 0;
                        }
                        if (immunityTransparencyTimer2 > immunityTransparencyInterval2)
                        {
                            rocket.color.A = 255;
                            immunityTransparencyTimer2 = 0;
                        }
                        immunityTimer++;
                        if (immunityTimer > immunityInterval)
                        {
                            rocket.color.A = 255;
                            EnemyBulletHit = false;
                            rocket.speed = rocket.normalSpeed;
                            immunityTimer = 0;
                        }
                    }

                    //ROCKET MOVEMENT       
                    rocket.position.X = rocket.position.X + (float)Math.Sin(rocket.rotation) * rocket.speed;
                    // Tilt drives drift: on each frame the rocket moves sideways by sin(rotation)
                    // × speed, on top of the stick's fixed 4 pixels, and the flame position
                    // follows with its own angle. For example, at rotation 0.3 and speed 10 the
                    // drift adds about 2.96 pixels, since sin 0.3 is about 0.2955.
                    flamesPos.X = flamesPos.X + (float)Math.Sin(flamesRot1) * rocket.speed;

                    // The stick counts only beyond ±0.5. On each such frame the tilt moves 0.04
                    // radians while it is short of 0.3, so from 0 it goes 0.04, 0.08 … 0.28, about
                    // 0.32, and stops there. The tilt returns toward 0 by 0.04 per frame only when
                    // the stick reads exactly 0; a stick resting between 0 and 0.5 leaves it
                    // unchanged.
                    if (currentGamePadState.ThumbSticks.Left.X < -0.5f)
                    {
                        rocket.position.X = rocket.position.X - 4;
                        if (rocket.rotation > -0.3f)
                            rocket.rotation -= 0.04f;

                        flamesPos.X = flamesPos.X - 4;
                        if (flamesRot1 > -0.3f)
                            flamesRot1 -= 0.04f;
                    }
                    if (currentGamePadState.ThumbSticks.Left.X > 0.5f)
                    {
                        rocket.position.X = rocket.position.X + 4;
                        if (rocket.rotation < 0.3f)
                            rocket.rotation += 0.04f;

                        flamesPos.X = flamesPos.X + 4;
                        if (flamesRot1 < 0.3f)
                            flamesRot1 += 0.04f;
                    }
                    if (currentGamePadState.ThumbSticks.Left.X == 0)
                    {
                        if (rocket.rotation > 0)
                            rocket.rotation -= 0.04f;

                        if (rocket.rotation < 0)
                            rocket.rotation += 0.04f;

                        if (flamesRot1 > 0)
                            flamesRot1 -= 0.04f;

                        if (flamesRot1 < 0)
                            flamesRot1 += 0.04f;
                    }

                    // Each rival numbered 1 to 3 climbs by its own speed; a rival with any other
                    // number is not moved here.
                    foreach (EnemyRockets r in enemyRocketList)
                    {
                        if (r.number == 1)
                        {
                            r.position.Y = r.position.Y - r.speed;
                        }
                        if (r.number == 2)
                        {
                            r.position.Y = r.position.Y - r.speed;
                        }
                        if (r.number == 3)
                        {
                            r.position.Y = r.position.Y - r.speed;
                        }
                    }

                    // The rival flame position climbs at the speed of the rival held in the
                    // enemyRocket field.
                    flamesPos2.Y = flamesPos2.Y - enemyRocket.speed;

                    foreach (EnemyRockets r in enemyRocketList)
                    {
                        if (r.number == 1)
                        {
                            // While enemyNormalSpeed is set, each rival's boostSpeed and
                            // noFuelSpeed are overwritten with its current speed on every frame,
                            // so later assignments from them leave the speed where it is.
                            // flameChange is shared and advances once per rival, three per frame
                            // with three rivals, wrapping from 119 back to 50.
                            if (enemyNormalSpeed)
                            {
                                r.boostSpeed = r.speed;
                                r.noFuelSpeed = r.speed;

                            }
                            flameChange++;
                            if (flameChange >= 119)
                                flameChange = 50;
                            speedTimer++;
                            speedTimer = 0;
                        }
                        if (r.number == 2)
                        {
                            if (enemyNormalSpeed)
                            {
                                r.boostSpeed = r.speed;
                                r.noFuelSpeed = r.speed;

                            }
                            flameChange++;
                            if (flameChange >= 119)
                                flameChange = 50;
                            speedTimer++;
                            speedTimer = 0;
                        }
                        if (r.number == 3)
                        {
                            if (enemyNormalSpeed)
                            {
                                r.boostSpeed = r.speed;
                                r.noFuelSpeed = r.speed;

                            }
                            flameChange++;
                            if (flameChange >= 119)
                                flameChange = 50;
                            speedTimer++;
                            speedTimer = 0;
                        }
                    }
                    // This is the player's version of the same copy: with normalSpeed set,
                    // boostSpeed and noFuelSpeed take the speed just chosen for this frame.
                    if (normalSpeed)
                    {
                        rocket.boostSpeed = rocket.speed;
                        rocket.noFuelSpeed = rocket.speed;
                    }
                    // The rocket climbs by the frame's final speed, after the boost, empty-tank
                    // and hit steps have all run. Its Y shrinks as it climbs, which is why the
                    // finish tests compare it with the planet's Y using <=.
                    rocket.position.Y = rocket.position.Y - rocket.speed;

                    //BACKGROUND
                    if (Level == 1)
                    {
                        // Once the rocket climbs past a height set per level (100 pixels above
                        // starFieldPos on level 1, 300 pixels above that level's own star field
                        // position on levels 2 to 7), the star field's alpha rises by one per
                        // frame to 255, which takes 255 frames from 0.
                        if (rocket.position.Y < starFieldPos.Y - 100)
                        {
                            if (starFieldColor.A < 255)
                            {
                                starFieldColor.A += 1;
                            }
                        }
                    }
                    if (Level == 2)
                    {
                        if (rocket.position.Y < starFieldPos2.Y - 300)
                        {
                            if (starFieldColor.A < 255)
                            {
                                starFieldColor.A += 1;
                            }
                        }
                    }
                    if (Level == 3)
                    {
                        if (rocket.position.Y < starFieldPos3.Y - 300)
                        {
                            if (starFieldColor.A < 255)
                            {
                                starFieldColor.A += 1;
                            }
                        }
                    }
                    if (Level == 4)
                    {
                        // Level 4 also waits for backFadeTimer to pass backFadeInterval. The timer
                        // counts every level 4 flight frame and is set back to 0 by restarts and
                        // level changes, so the fade starts at the later of the height and the
                        // delay.
                        ++backFadeTimer;
                        if (rocket.position.Y < starFieldPos4.Y - 300)
                        {
                            if (backFadeTimer > backFadeInterval)
                            {
                                if (starFieldColor.A < 255)
                                {
                                    starFieldColor.A += 1;
                                }
                            }
                        }
                    }
                    if (Level == 5)
                    {
                        if (rocket.position.Y < starFieldPos5.Y - 300)
                        {
                            if (starFieldColor.A < 255)
                            {
                                starFieldColor.A += 1;
                            }
                        }
                    }
                    if (Level == 6)
                    {
                        if (rocket.position.Y < starFieldPos6.Y - 300)
                        {
                            if (starFieldColor.A < 255)
                            {
                                starFieldColor.A += 1;
                            }
                        }
                    }
                    if (Level == 7)
                    {
                        if (rocket.position.Y < starFieldPos7.Y - 300)
                        {
                            if (starFieldColor.A < 255)
                            {
                                starFieldColor.A += 1;
                            }
                        }
                    }

                    //BOUNDARIES
                    if (rocket.position.X < 5) rocket.position.X = 5;
                    // The player is held between X 5 and X 1200. The 50 to 1275 clamp below
                    // applies only to the rival in the enemyRocket field; the AI step holds every
                    // rival between 100 and 1200.
                    if (rocket.position.X > 1200) rocket.position.X = 1200;
                    if (enemyRocket.position.X < 50) enemyRocket.position.X = 50;
                    if (enemyRocket.position.X > 1275) enemyRocket.position.X = 1275;

                    //ARROW
                    foreach (EnemyRockets r in enemyRocketList)
                    {
                        // Each rival has an arrow with the same number that follows its X and
                        // copies its colour. A rival more than 600 pixels ahead puts the arrow at
                        // Y 100 with rotation 0. A rival more than 200 pixels behind puts it at Y
                        // 600 with rotation 3.01 radians, about 172 degrees from rotation 0. A
                        // rival level with the player or less than 600 ahead puts it at Y 600 with
                        // rotation 0. Between 0 and 200 pixels behind no case matches, and the
                        // arrow keeps its last placement.
                        foreach (Arrow a in arrowList)
                        {
                            if (a.number == 1 && r.number == 1)
                            {
                                a.position.X = r.position.X;
                                a.color = r.color;
                                if (r.position.Y < rocket.position.Y - 600)
                                {
                                    a.position.Y = 100;
                                    a.rotation = 0;
                                }
                                if (r.position.Y > rocket.position.Y + 200)
                                {
                                    a.position.Y = 600;
                                    a.rotation = 3.01f;
                                }
                                if (r.position.Y <= rocket.position.Y && r.position.Y > rocket.position.Y - 600)
                                {
                                    a.position.Y = 600;
                                    a.rotation = 0;
                                }
                            }
                            if (a.number == 2 && r.number == 2)
                            {
                                a.position.X = r.position.X;
                                a.color = r.color;
                                if (r.position.Y < rocket.position.Y - 600)
                                {
                                    a.position.Y = 100;
                                    a.rotation = 0;
                                }
                                if (r.position.Y > rocket.position.Y + 200)
                                {
                                    a.position.Y = 600;
                                    a.rotation = 3.01f;
                                }
                                if (r.position.Y <= rocket.position.Y && r.position.Y > rocket.position.Y - 600)
                                {
                                    a.position.Y = 600;
                                    a.rotation = 0;
                                }
                            }
                            if (a.number == 3 && r.number == 3)
                            {
                                a.position.X = r.position.X;
                                a.color = r.color;
                                if (r.position.Y < rocket.position.Y - 600)
                                {
                                    a.position.Y = 100;
                                    a.rotation = 0;
                                }
                                if (r.position.Y > rocket.position.Y + 200)
                                {
                                    a.position.Y = 600;
                                    a.rotation = 3.01f;
                                }
                                if (r.position.Y <= rocket.position.Y && r.position.Y > rocket.position.Y - 600)
                                {
                                    a.position.Y = 600;
                                    a.rotation = 0;
                                }
                            }
                        }
                    }
                }

                // Shake() and base.Update, which in XNA updates the game's components, run only on
                // frames that entered the race block. In the menus, the pause screen and the stats
                // screen neither the screen shake nor the components are updated.
                Shake();

                base.Update(gameTime);
            }
            // The previous-frame states are saved last, after every block has compared against
            // them. Saved any earlier, the edge tests after that point would see the same state
            // twice and miss presses. On the frame the start page changes controller, this saves
            // the old pad's state.
            lastPadState = currentGamePadState;
            LastKeyState = currentKeyState;
        }
    }
}
