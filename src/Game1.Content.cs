/*
 * Loads every texture, font, sound, song, video and effect the game uses into Game1's fields, then
 * builds the render targets and depth buffers for the bloom pass. It next creates the vibration
 * and screen-shake helpers and seeds each object list with one starting entry. Three enemy rockets
 * get their own speeds and numbers, and three arrows are numbered 1 to 3. The current Level then
 * picks the star-field tint, and level 1 also resets the speed bar, scatters pickups and
 * background objects, and sets the curtain and star-field opacity.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace Rocket_Science
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Loads all the content that the game will use
        /// </summary>
        protected override void LoadContent()
        {
            // SpriteBatch needs the GraphicsDevice, which is ready by the time XNA calls
            // LoadContent, so it is created here rather than in the constructor.
            spriteBatch = new SpriteBatch(GraphicsDevice);
            TEXground = Content.Load<Texture2D>("Backgrounds\\Ground");   // Loads the ground texture
            TEXbeginning = Content.Load<Texture2D>("Backgrounds\\Beginning");    // Loads the background texture for the start of the game
            TEXskyBegin = Content.Load<Texture2D>("Backgrounds\\Sky fade out");
            TEXsky = Content.Load<Texture2D>("Backgrounds\\Sky");
            TEXenterSpace = Content.Load<Texture2D>("Backgrounds\\Entering Space");
            TEXspace = Content.Load<Texture2D>("Backgrounds\\space");
            TEXshadow = Content.Load<Texture2D>("Rockets\\shadow");
            TEXammo = Content.Load<Texture2D>("PowerUps\\Ammo");
            TEXboost = Content.Load<Texture2D>("PowerUps\\Boost");
            TEXfuel = Content.Load<Texture2D>("PowerUps\\Fuel");
            // Only index 1 of the fuselage array is filled here, so code reading TEXrocketFuselage
            // must not expect a texture at index 0.
            TEXrocketFuselage[1] = Content.Load<Texture2D>("Rockets\\Rocket V1");   // Loads the rocket texture
            TEXground_Moon = Content.Load<Texture2D>("BackGrounds\\Ground_Moon");
            TEXcurtain = Content.Load<Texture2D>("curtain");
            TEXmarsBack = Content.Load<Texture2D>("Backgrounds\\MarsBack");
            TEXstory = Content.Load<Texture2D>("Menus\\Story Page");
            TEXcontrols = Content.Load<Texture2D>("Menus\\Controls");
            TEXStoryTab = Content.Load<Texture2D>("Menus\\StoryTab");
            TEXQuitTab = Content.Load<Texture2D>("Menus\\QuitTab");
            TEXControlsTab = Content.Load<Texture2D>("Menus\\ControlsTab");
            TEXRaceTab = Content.Load<Texture2D>("Menus\\RaceTab");
            TEXxButton = Content.Load<Texture2D>("Buttons\\XButton");
            TEXbButton = Content.Load<Texture2D>("Buttons\\Bbutton");
            storyFont = Content.Load<SpriteFont>("Story");
            storyNarration = Content.Load<SoundEffect>("Music Tracks\\Rocket Racer Intro");
            // An instance, unlike the bare SoundEffect, can be played, paused and stopped later;
            // with IsLooped false the narration plays once and ends.
            storyFX = storyNarration.CreateInstance();
            storyFX.IsLooped = false;

            FXexplosion = Content.Load<SoundEffect>("SoundFX\\explosion-01");

            startPageFont = Content.Load<SpriteFont>("StartPage");

            PauseFont = Content.Load<SpriteFont>("PauseScreenFont");
            BoostNowFont = Content.Load<SpriteFont>("BoostNowFont");

            // Frame names come from the loop counter: i = 50 loads "Fire0050" and i = 120 loads
            // "Fire00120". TEXflames must hold at least 121 slots, and slots 0 to 49 stay null.
            for (int i = 50; i <= 120; i++)                                      // Loads all the different textures required for the flame animation
            {
                TEXflames[i] = Content.Load<Texture2D>("Rockets\\Flames\\Fire00" + i);
            }

            // Planets fill indices 1 to 7, so TEXplanet needs at least 8 slots and index 0 is left
            // empty.
            TEXplanet[1] = Content.Load<Texture2D>("Planets\\planet1");
            TEXplanet[2] = Content.Load<Texture2D>("Planets\\planet2");
            TEXplanet[3] = Content.Load<Texture2D>("Planets\\planet3");
            TEXplanet[4] = Content.Load<Texture2D>("Planets\\planet4");
            TEXplanet[5] = Content.Load<Texture2D>("Planets\\planet5");
            TEXplanet[6] = Content.Load<Texture2D>("Planets\\planet6");
            TEXplanet[7] = Content.Load<Texture2D>("Planets\\planet7");

            // Loads 96 frames, "Explosion0002" to "Explosion0097", into indices 2 to 97. The array
            // must hold at least 98 slots, and indices 0 and 1 stay null.
            for (int i = 2; i <= 97; i++)
            {
                TEXexplosion[i] = Content.Load<Texture2D>("Explosion\\Explosion00" + i);
            }

            // Loads 31 comet frames, "Comet0061" to "Comet0091", into indices 61 to 91, so
            // TEXcomet must hold at least 92 slots.
            for (int i = 61; i <= 91; i++)
            {
                TEXcomet[i] = Content.Load<Texture2D>("Comet\\Comet00" + i);
            }

            // All four HUD fonts load the same "Fuel" asset. ContentManager caches by asset name,
            // so they refer to one SpriteFont object.
            fuelFont = Content.Load<SpriteFont>("Fuel");
            ammoFont = Content.Load<SpriteFont>("Fuel");
            boostFont = Content.Load<SpriteFont>("Fuel");
            speedFont = Content.Load<SpriteFont>("Fuel");

            TEXbullet = Content.Load<Texture2D>("Ammo\\Bullet");

            TEXprogress = Content.Load<Texture2D>("Progress Bar\\Progress Bar");

            FXrocket = Content.Load<SoundEffect>("Rocket Sounds\\Rocket_Away");

            TEXasteroid = Content.Load<Texture2D>("Background Objects\\Asteroid");
            TEXastronaut1 = Content.Load<Texture2D>("Background Objects\\Astronaut1");
            TEXastronaut2 = Content.Load<Texture2D>("Background Objects\\Astronaut2");
            TEXsatelite = Content.Load<Texture2D>("Background Objects\\satelite");
            TEXgreenMan = Content.Load<Texture2D>("Background Objects\\greenMan");
            TEXufo = Content.Load<Texture2D>("Background Objects\\UFO");

            TEXfrontMenu = Content.Load<Texture2D>("Menus\\Rocket Racer");

            TEXmarsSurface = Content.Load<Texture2D>("BackGrounds\\Mars Surface");
            TEXmarsSkyFade = Content.Load<Texture2D>("BackGrounds\\Mars Sky fadeout");

            TEXtitanSkyFade = Content.Load<Texture2D>("BackGrounds\\TitanSkyFadeout");
            // Titan's background reuses the MarsBack asset, just as Triton, Mars space and Miranda
            // below share "Mars Space" and Pluto shares MarsBack; the cache loads each shared
            // asset once.
            TEXtitanBack = Content.Load<Texture2D>("BackGrounds\\MarsBack");

            TEXtritonBack = Content.Load<Texture2D>("BackGrounds\\Mars Space");

            TEXmarsSpace = Content.Load<Texture2D>("BackGrounds\\Mars Space");

            TEXtitanSurface = Content.Load<Texture2D>("BackGrounds\\Titan Surface");

            TEXioSurface = Content.Load<Texture2D>("BackGrounds\\IO Surface");
            TEXstats = Content.Load<Texture2D>("Backgrounds\\StatsPage");

            StatsFont = Content.Load<SpriteFont>("StatsFont");

            Mars = Content.Load<Song>("Music Tracks\\Going to Mars");

            FXgun = Content.Load<SoundEffect>("Bullet FX\\Gun");
            FXboost = Content.Load<SoundEffect>("Boost FX\\boost");
            FXpickup = Content.Load<SoundEffect>("Pickup FX\\pickup");
            FXenemyGun = Content.Load<SoundEffect>("Bullet FX\\EnemyGun");
            MenuIntro = Content.Load<Song>("Music Tracks\\MenuMusic");
            FXclick = Content.Load<SoundEffect>("SoundFX\\Switch");
            TEXmirandaSurface = Content.Load<Texture2D>("BackGrounds\\miranda Surface");
            TEXmirandaBack = Content.Load<Texture2D>("BackGrounds\\Mars Space");
            TEXtritonSurface = Content.Load<Texture2D>("BackGrounds\\Triton Surface");
            TEXplutoBack = Content.Load<Texture2D>("BackGrounds\\MarsBack");
            TEXabutton = Content.Load<Texture2D>("Buttons\\Abutton");
            StatsMusic = Content.Load<Song>("Music Tracks\\StatsMusic");
            // The three videos are played through the VideoPlayer created a few lines below.
            GameIntro = Content.Load<Video>("Video\\ZalraTo Intro");
            victory = Content.Load<Video>("Video\\Victory");
            defeat = Content.Load<Video>("Video\\defeated");
            TEXarrow = Content.Load<Texture2D>("Buttons\\Arrow");
            TEXtrial = Content.Load<Texture2D>("BackGrounds\\Trial Mode");
            videoPlayer = new VideoPlayer();
            statsFont2 = Content.Load<SpriteFont>("Resume");
            progressFont = Content.Load<SpriteFont>("ProgressFont");

            // Setting this once makes every Song later started through MediaPlayer (Mars,
            // MenuIntro, StatsMusic) loop until it is stopped.
            MediaPlayer.IsRepeating = true;


            // Create the RenderTarget that the scene will be drawn on
            rTarg = new RenderTarget2D(GraphicsDevice,
                                            screenWidth, 1024,       // width and height
                                            0,                      // number of mip levels to generate
                                            SurfaceFormat.Color,    // pixel format of the rendertarget
                                            GraphicsDevice.PresentationParameters.MultiSampleType,
                                            GraphicsDevice.PresentationParameters.MultiSampleQuality);

            // Create a depth stencil that will get applied to the primary rendertarget
            rTargDepth = new DepthStencilBuffer(GraphicsDevice,
                                                screenWidth, 1024,
                                                GraphicsDevice.DepthStencilBuffer.Format);

            // Create the RenderTarget that the blur will be drawn onto
            bloomTarg = new RenderTarget2D(GraphicsDevice,
                                                256, 256,
                                                0,
                                                SurfaceFormat.Color,
                                                GraphicsDevice.PresentationParameters.MultiSampleType,
                                                GraphicsDevice.PresentationParameters.MultiSampleQuality);

            // Create a depth stencil that will get applied to the bloomTarget
            bloomDepth = new DepthStencilBuffer(GraphicsDevice,
                                                  256, 256,
                                                  GraphicsDevice.DepthStencilBuffer.Format);

            // The render targets above are screenWidth by 1024 and 256 by 256, each with a depth
            // buffer of the same size. This effect is loaded after them, alongside the targets it
            // will be drawn with.
            bloomatic = Content.Load<Effect>("Bloom\\Bloomagic");

            //Starts the vibration

            vibration = new Vibration();

            //Starts the screenshake

            screenShake = new ScreenShake();

            // Each list starts with one entry, and the field keeps a reference to that same
            // object, so changes through either are seen by both.
            rocket = new Rockets();
            rocketList.Add(rocket);

            planet = new Planet();
            planetList.Add(planet);

            ammo = new Ammo();
            ammoList.Add(ammo);

            bullet = new Bullet();
            bulletList.Add(bullet);

            boost = new Boost();
            boostList.Add(boost);

            enemyBullet = new EnemyBullet();
            enemyBulletList.Add(enemyBullet);

            // The first enemy sets only speed and number and keeps whatever position and colour
            // EnemyRockets starts with. The other two are placed at X 300 and 500 on Y 625.
            enemyRocket = new EnemyRockets();
            enemyRocket.speed = 11;
            enemyRocket.number = 1;
            enemyRocketList.Add(enemyRocket);

            // The enemyRocket field is reassigned for each new rocket, so after this block it
            // points at number 3. The first two remain reachable only through enemyRocketList.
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
            // Speeds by number come out as 1 → 11, 2 → 12, 3 → 10, so rocket 2 is the fastest and
            // rocket 3 the slowest of the three.
            enemyRocket.speed = 10;
            enemyRocket.number = 3;
            enemyRocketList.Add(enemyRocket);

            // As with the enemies, the arrow field ends on the last arrow added, and list order
            // matches number order 1, 2, 3.
            arrow = new Arrow();
            arrow.number = 1;
            arrowList.Add(arrow);

            arrow = new Arrow();
            arrow.number = 2;
            arrowList.Add(arrow);

            arrow = new Arrow();
            arrow.number = 3;
            arrowList.Add(arrow);

            // Only levels 4 to 7 set a tint; any other Level leaves starFieldColor as it already
            // was.
            if (Level == 4) {
                starFieldColor = Color.Yellow;
            }
            if (Level == 5)
            {
                starFieldColor = Color.BlueViolet;
            }
            if (Level == 6)
            {
                starFieldColor = Color.Orange;
            }
            if (Level == 7)
            {
                starFieldColor = Color.Green;
            }
            // Level 1 setup runs only here, so these spawns and colour settings happen on this
            // LoadContent call only if Level is already 1.
            if (Level == 1)
            {
                speedWidth = 0;

                // Pickups and background objects are spawned in fixed amounts: 40 each of ammo,
                // boost and fuel, then 30 asteroids, 10 astronauts and 6 satellites.
                spawnAmmo(40);

                spawnBoost(40);

                spawnFuel(40);

                spawnAsteroid(30);
                spawnAstronaut(10);
                spawnSatelite(6);
                // Alpha is a byte, so 255 makes the curtain fully opaque and 0 makes the star
                // field fully transparent. Only alpha is changed, and starFieldColor keeps its
                // earlier RGB.
                curtainColor.A = 255;
                starFieldColor.A = 0;
            }

        }
        /// <summary>
        /// Assets loaded through Content belong to its ContentManager, and this override releases
        /// nothing itself.
        /// </summary>
        protected override void UnloadContent()
        {
        }
    }
}
