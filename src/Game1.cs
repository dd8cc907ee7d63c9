/*
 * Sets up the game class's shared state as instance fields: content handles, entity lists, timer
 * and interval counters, screen positions, HUD strings and flags. Other methods of the partial
 * class can read and write all of these. The constructor creates the graphics device manager and
 * points content loading at the Content folder. Initialize then sizes the back buffer, switches
 * the display mode, registers a Camera2D component, and starts gamer services by hand so the
 * trial-mode flag can be read before base.Initialize runs. Field initializers run before the
 * constructor body, so every list and array below already exists when either method starts.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Rocket_Science
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// graphics is created in the constructor and used by Initialize to set the back-buffer
        /// size and display mode; spriteBatch holds null until it is assigned.
        /// </summary>
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;

        /// <summary>
        /// Eleven fonts, each null until assigned, so drawing text with one before it is set
        /// throws.
        /// </summary>
        SpriteFont fuelFont;
        SpriteFont ammoFont;
        SpriteFont progressFont;
        SpriteFont boostFont;
        SpriteFont speedFont;
        SpriteFont storyFont;
        SpriteFont StatsFont;
        SpriteFont statsFont2;
        SpriteFont startPageFont;
        SpriteFont PauseFont;
        SpriteFont BoostNowFont;

        /// <summary>
        /// The three videos and the player all start null.
        /// </summary>
        Video GameIntro;
        Video victory;
        Video defeat;
        VideoPlayer videoPlayer;

        /// <summary>
        /// The keyboard state starts as a default KeyboardState, with no keys down, until first
        /// assigned.
        /// </summary>
        KeyboardState LastKeyState;

        /// <summary>
        /// camera is created and registered as a component in Initialize; cameraPos starts at the
        /// zero vector.
        /// </summary>
        Camera2D camera;
        Vector2 cameraPos;

        /// <summary>
        /// Single references, one per entity type, each null until assigned; the same types also
        /// get lists below.
        /// </summary>
        Rockets rocket;
        EnemyRockets enemyRocket;
        Planet planet;
        Ammo ammo;
        Boost boost;
        Fuel fuel;
        Bullet bullet;
        EnemyBullet enemyBullet;
        Astronaut astronaut;
        Asteroid asteroid;
        Satelite satelite;
        GreenMan greenMan;
        UFO ufo;
        Comet comet;
        ScreenShake screenShake;
        Vibration vibration;
        Arrow arrow;


        /// <summary>
        /// Each entity type gets two lists of its own element type, all created empty by their
        /// initializers, so they can be iterated or added to straight away without null checks.
        /// </summary>
        List<Arrow> arrowList = new List<Arrow>();
        List<Arrow> arrowDeleteList = new List<Arrow>();

        List<Rockets> rocketList = new List<Rockets>();
        List<Rockets> rocketDeleteList = new List<Rockets>();

        List<EnemyRockets> enemyRocketList = new List<EnemyRockets>();
        List<EnemyRockets> enemyRocketDeleteList = new List<EnemyRockets>();

        List<Planet> planetList = new List<Planet>();
        List<Planet> planetDeleteList = new List<Planet>();

        List<Ammo> ammoList = new List<Ammo>();
        List<Ammo> ammoDeleteList = new List<Ammo>();

        List<Boost> boostList = new List<Boost>();
        List<Boost> boostDeleteList = new List<Boost>();

        List<Fuel> fuelList = new List<Fuel>();
        List<Fuel> fuelDeleteList = new List<Fuel>();

        List<Bullet> bulletList = new List<Bullet>();
        List<Bullet> bulletDeleteList = new List<Bullet>();

        List<EnemyBullet> enemyBulletList = new List<EnemyBullet>();
        List<EnemyBullet> enemyBulletDeleteList = new List<EnemyBullet>();

        List<Asteroid> asteroidList = new List<Asteroid>();
        List<Asteroid> asteroidDeleteList = new List<Asteroid>();

        List<Astronaut> astronautList = new List<Astronaut>();
        List<Astronaut> astronautDeleteList = new List<Astronaut>();

        List<Satelite> sateliteList = new List<Satelite>();
        List<Satelite> sateliteDeleteList = new List<Satelite>();

        List<GreenMan> greenManList = new List<GreenMan>();
        List<GreenMan> greenManDeleteList = new List<GreenMan>();

        List<UFO> ufoList = new List<UFO>();
        List<UFO> ufoDeleteList = new List<UFO>();

        List<Comet> cometList = new List<Comet>();
        List<Comet> cometDeleteList = new List<Comet>();

        /// <summary>
        /// Fixed-size texture arrays whose slots hold null until filled. Valid indices run from 0
        /// to 120 for the two 121-slot arrays, 0 to 97 for the explosion, and 0 to 9 for the rocket
        /// parts and planets; an index past the end throws IndexOutOfRangeException.
        /// </summary>
        Texture2D[] TEXflames = new Texture2D[121];
        Texture2D[] TEXexplosion = new Texture2D[98];
        Texture2D[] TEXcomet = new Texture2D[121];
        Texture2D[] TEXrocketTop = new Texture2D[10];
        Texture2D[] TEXrocketFuselage = new Texture2D[10];
        Texture2D[] TEXrocketBooster = new Texture2D[10];
        Texture2D[] TEXplanet = new Texture2D[10];
        /// <summary>
        /// One Random shared by the whole class. The default constructor seeds from the clock, so
        /// several instances created in quick succession can repeat each other's sequences; reusing
        /// one instance avoids that.
        /// </summary>
        Random randomizer = new Random();

        /// <summary>
        /// Single textures, each null until assigned.
        /// </summary>
        Texture2D TEXbButton;
        Texture2D TEXxButton;
        Texture2D TEXground;
        Texture2D TEXground_Moon;
        Texture2D TEXbeginning;
        Texture2D TEXskyBegin;
        Texture2D TEXsky;
        Texture2D TEXenterSpace;
        Texture2D TEXspace;
        Texture2D TEXshadow;
        Texture2D TEXcurtain;

        Texture2D TEXfrontMenu;
        Texture2D TEXControlsTab;
        Texture2D TEXStoryTab;
        Texture2D TEXQuitTab;
        Texture2D TEXRaceTab;
        Texture2D TEXarrow;
        Texture2D TEXmarsBack;
        Texture2D TEXstory;
        Texture2D TEXcontrols;
        Texture2D TEXammo;
        Texture2D TEXboost;
        Texture2D TEXfuel;
        Texture2D TEXastronaut1;
        Texture2D TEXastronaut2;
        Texture2D TEXasteroid;
        Texture2D TEXsatelite;
        Texture2D TEXgreenMan;
        Texture2D TEXufo;
        Texture2D TEXbullet;
        Texture2D TEXprogress;
        Texture2D TEXmarsSurface;
        Texture2D TEXmarsSkyFade;
        Texture2D TEXmarsSpace;
        Texture2D TEXtitanSurface;
        Texture2D TEXtitanSkyFade;
        Texture2D TEXtitanBack;
        Texture2D TEXstats;
        Texture2D TEXioSurface;
        Texture2D TEXtritonBack;
        Texture2D TEXmirandaBack;
        Texture2D TEXmirandaSurface;
        Texture2D TEXtritonSurface;
        Texture2D TEXplutoBack;
        Texture2D TEXabutton;
        Texture2D TEXtrial;

        /// <summary>
        /// Y grows downward on screen, so these layers climb upward: ground at -400, then -2000,
        /// -4000, -6000 and -8000, with a step of 2000 between each of the last four. spacePos is
        /// the exception at +18000, on the other side of the origin.
        /// </summary>
        Vector2 groundPos = new Vector2(0, -400);
        Vector2 beginningPos = new Vector2(0, -2000);
        Vector2 skyBeginPos = new Vector2(0, -4000);
        Vector2 skyPos = new Vector2(0, -6000);
        Vector2 enterSpacePos = new Vector2(0, -8000);
        Vector2 spacePos = new Vector2(0, 18000);
        Vector2 flamesPos = new Vector2(575, 622);
        Vector2 flamesPos2 = new Vector2(335, 622);
        Vector2 planetPos = new Vector2(300, -50000);
        /// <summary>
        /// HUD meter anchors share X 128 and step 40 in Y: fuel at 110, ammo 150, boost 190, speed
        /// 230 and progress 270.
        /// </summary>
        Vector2 FuelMeterPos = new Vector2(128, 110);
        Vector2 ammoMeterPos = new Vector2(128, 150);
        Vector2 boostMeterPos = new Vector2(128, 190);
        Vector2 speedMeterPos = new Vector2(128, 230);
        Vector2 progressMeterPos = new Vector2(128, 270);
        Vector2 starFieldPos = new Vector2(640, -12000);
        Vector2 starFieldPos2 = new Vector2(640, -4000);
        Vector2 starFieldPos3 = new Vector2(640, -7800);
        Vector2 starFieldPos4 = new Vector2(640, -4000);
        Vector2 starFieldPos5 = new Vector2(640, -4000);
        Vector2 starFieldPos6 = new Vector2(640, -4000);
        Vector2 starFieldPos7 = new Vector2(640, -2000);
        /// <summary>
        /// Each level's tiled backgrounds stack upward from (BackX, BackY), continuing its first
        /// tile at starFieldPos in 2000 steps, so BackX is the X of every starFieldPos.
        /// </summary>
        float BackX = 640;
        float BackY = 0;
        /// <summary>
        /// The Mars and Titan back origins hold (640, 2000), the same value as spaceOrig,
        /// IoBackOrig, mirandaBackOrig and plutoBackOrig further down.
        /// </summary>
        Vector2 marsBackOrigin = new Vector2(640, 2000);
        Vector2 titanBackOrigin = new Vector2(640, 2000);
        Vector2 MenuTabOrigin = new Vector2(250, 250);
        /// <summary>
        /// Menu tabs share X 600 and sit 120 apart in Y: race at 280, story 400, controls 520 and
        /// quit 640. All four tab scales start at 1.2.
        /// </summary>
        Vector2 raceTabPos = new Vector2(600, 280);
        Vector2 storyTabPos = new Vector2(600, 400);
        Vector2 controlTabPos = new Vector2(600, 520);
        Vector2 quitTabPos = new Vector2(600, 640);
        Vector2 spaceOrig = new Vector2(640, 2000);
        Vector2 ExplosionOrig = new Vector2(160, 120);
        Vector2 IoBackOrig = new Vector2(640, 2000);
        Vector2 mirandaBackOrig = new Vector2(640, 2000);
        Vector2 plutoBackOrig = new Vector2(640, 2000);
        Vector2 aButtonOrig = new Vector2(40, 40);
        /// <summary>
        /// The three arrows start identical: position (0, 600), origin (25, 25), scale 1 and
        /// rotation 0.
        /// </summary>
        Vector2 arrowPos = new Vector2(0, 600);
        Vector2 arrowPos2 = new Vector2(0, 600);
        Vector2 arrowPos3 = new Vector2(0, 600);
        Vector2 arrowOrig = new Vector2(25, 25);
        Vector2 arrowOrig2 = new Vector2(25, 25);
        Vector2 arrowOrig3 = new Vector2(25, 25);
        Vector2 startPageTEXorig = new Vector2(100, 100);
        Vector2 ExplosionPos;
        /// <summary>
        /// Flame tints start yellow and orange, and both flame rotations start at zero.
        /// </summary>
        Color flames1 = Color.Yellow;
        Color flames2 = Color.Orange;

        Color curtainColor = Color.White;
        Color starFieldColor = Color.White;

        float flamesRot1 = 0f;
        float flamesRot2 = 0f;

        float marsBackRot = 0f;
        float marsbackScale = 1f;
        float titanBackScale = 1f;
        float titanBackRot = 0f;
        float RaceTabScale = 1.2f;
        float StoryTabScale = 1.2f;
        float ControlTabScale = 1.2f;
        float QuitTabScale = 1.2f;
        float MenuTabRot = 0;
        float SpaceRot = 0;
        float SpaceScale = 1;
        float IobackScale = 1;
        float IobackRot = 0;
        float mirandaRot = 0;
        float mirandaScale = 1;
        float plutoRot = 0;
        float plutoScale = 1;
        float aButtonScale = 0.8f;
        float aButtonRotation = 0f;
        float arrowScale = 1;
        float arrowScale2 = 1;
        float arrowScale3 = 1;
        float arrowRot = 0;
        float arrowRot2 = 0f;
        float arrowRot3 = 0;
        float startTexRot = 0;
        float startTexScale = 1;

        /// <summary>
        /// The fuel, ammo and boost widths and the progress bar start at the field default of zero,
        /// the same value speedWidth sets explicitly.
        /// </summary>
        int fuelWidth;
        int ammoWidth;
        int boostWidth;
        int speedWidth = 0;
        int progressBar;
        
        /// <summary>
        /// Initialize reads these as the preferred back-buffer height and width, 768 by 1280, so
        /// changing them changes the requested resolution.
        /// </summary>
        int screenHeight = 768;
        int screenWidth = 1280;

        int speed = 1;
        int speed2 = 1;
        int speedTimer = 0;
        int speedInterval = 10;
        int flameChange = 50;
        int raceFXTabSelected = 1;
        int storyFXTabSelected = 1;
        int controlFXTabSelected = 1;
        int quitFXTabSelected = 1;

        /// <summary>
        /// Each timer starts at zero beside an interval of its own: ammo spawn 100, boost 500,
        /// bullets 20 for each side, immunity 300.
        /// </summary>
        int spawnAmmoTimer = 0;
        int spawnAmmoInterval = 100;
        int boostTimer = 0;
        int boostInterval = 500;
        int bulletTimer = 0;
        int bulletInterval = 20;
        int enemyBulletTimer = 0;
        int enemyBulletInterval = 20;
        int immunityTimer = 0;
        int immunityInterval = 300;
        int enemyImmunityTimer = 0;
        int enemyImmunityInterval = 300;
        int enemyImmunityTimer2 = 0;
        int enemyImmunityInterval2 = 300;
        int enemyImmunityTimer3 = 0;
        int enemyImmunityInterval3 = 300;
        /// <summary>
        /// Transparency timers come in pairs whose intervals alternate between 5 and 10. The player
        /// has one pair, and three more pairs carry the enemy prefix.
        /// </summary>
        int immunityTransparencyTimer = 0;
        int immunityTransparencyInterval = 5;
        int immunityTransparencyTimer2 = 0;
        int immunityTransparencyInterval2 = 10;
        int enemyImmunityTransparencyInterval = 5;
        int enemyImmunityTransparencyTimer = 0;
        int enemyImmunityTransparencyInterval2 = 10;
        int enemyImmunityTransparencyTimer2 = 0;
        int enemyImmunityTransparencyInterval3 = 5;
        int enemyImmunityTransparencyTimer3 = 0;
        int enemyImmunityTransparencyInterval4 = 10;
        int enemyImmunityTransparencyTimer4 = 0;
        int enemyImmunityTransparencyInterval5 = 5;
        int enemyImmunityTransparencyTimer5 = 0;
        int enemyImmunityTransparencyInterval6 = 10;
        int enemyImmunityTransparencyTimer6 = 0;
        int enemyBoostTimer = 0;
        int enemyBoostInterval = 600;
        int shootHintTimer = 0;
        int shootHintInterval = 1500;
        int shootHintTimer2 = 0;
        int shootHintInterval2 = 180;
        /// <summary>
        /// Several counters start at 1 rather than 0: blastOffFX, RocketRaceSong, planetChange,
        /// MenuIndex, MenuMusicSwitch and turnOffVideo. explosionCounter starts at 2 and
        /// cometCounter at 61.
        /// </summary>
        int blastOffFX = 1;
        int RocketRaceSong = 1;
        int rocketSongTimer = 0;
        int rocketSongInterval = 60;
        int planetChange = 1;
        int playersSelected = 0;
        int storyNarratorPlay = 0;
        int MenuIndex = 1;
        int MenuMusicSwitch = 1;
        int MenuChangeTimer = 0;
        int MenuChangeInterval = 120;
        int explosionCounter = 2;
        int cometCounter = 61;
        int turnOffVideo = 1;
        int videoTimer = 0;
        int videoInterval = 720;
        int enemyRaceLosses = 0;
        int enemyRaceWins = 0;
        int videoEndingTimer = 0;
        int videoEndingInterval = 1200;
        int backFadeTimer = 0;
        int backFadeInterval = 300;
        int Level = 1;
        int narrationTimer = 0;
        int narrationInterval = 5300;

        /// <summary>
        /// storyText is a number, not text: a float starting at 700.
        /// </summary>
        float storyText = 700;

        string fuelMeter = "Fuel ";
        string ammoMeter = "Ammo ";
        string boostMeter = "Boost ";
        string speedMeter = "Speed ";
        string progressMeter = "Progress ";
        /// <summary>
        /// gameState is a string, not an enum, and starts as "Video"; any comparison against it
        /// must match that text and its case exactly.
        /// </summary>
        string gameState = "Video";
        string rocketWins = "Level Wins : ";
        string rocketLosses = "Level Losses : ";
        string enemyWins = "Opposition Level Wins : ";
        string enemyLosses = "Opposition Level Losses: ";
        string win = "Whole Race Won? : ";
        string resume = "Press                to Continue ";
        string startPageText = "PRESS START";
        string restart = "[ B ]           Restart Level";
        string back = "[ Back ]   Menu";
        string Continue = "[ A ]           Continue Game";
        string restartGame = "[ Y ]            Restart Game";
        string BoostNow = "Boost";
        string LaunchNow = "Launch";
        string ShootNow = "Shoot";

        /// <summary>
        /// All flags start false except enemyLeftMove and bloom, which start true.
        /// </summary>
        bool blastoff = false;
        bool enemyBooster = false;
        bool booster = false;
        bool boostTime = false;
        bool shootHint = false;
        bool enemyLeftMove = true;
        bool enemyRightMove = false;
        bool bulletHit = false;
        bool bulletHit2 = false;
        bool bulletHit3 = false;
        bool EnemyBulletHit = false;
        bool bulletFire = false;
        bool enemyBulletFire = false;
        bool fireButton = false;
        bool fuelAI = false;
        bool ammoAI = false;
        bool boostAI = false;
        bool proximityAlert = false;
        bool normalSpeed = false;
        bool enemyNormalSpeed = false;
        bool spawnNewObjects = false;
        bool MenuMusic = false;
        bool RaceTabSelected = false;
        bool storyTabSelected = false;
        bool controlTabSelected = false;
        bool quitTabSelected = false;
        bool explosion = false;
        bool raceWon = false;
        bool bloom = true;

        /// <summary>
        /// ControllingPlayer1 holds PlayerIndex.One, the enum's zero value, until assigned;
        /// lastPadState starts as a default GamePadState.
        /// </summary>
        PlayerIndex ControllingPlayer1;
        GamePadState lastPadState;

        /// <summary>
        /// Sound effects, songs and the narration instance are all null until assigned.
        /// </summary>
        SoundEffect FXrocket;
        SoundEffect FXgun;
        SoundEffect FXboost;
        SoundEffect FXpickup;
        SoundEffect FXenemyGun;
        SoundEffect FXexplosion;
        SoundEffect FXclick;

        Song Mars;
        Song MenuIntro;
        Song StatsMusic;
        SoundEffect storyNarration;
        SoundEffectInstance storyFX;

        /// <summary>
        /// Initialize creates this component without adding it to Components, so the game loop does
        /// not update it on its own.
        /// </summary>
        GamerServicesComponent gamerServices;
        /// <summary>
        /// Bloom rendering resources are null until created. alphaFrame starts at 0, and Additive
        /// and HiRange start false.
        /// </summary>
        Effect bloomatic;
        DepthStencilBuffer rTargDepth;
        DepthStencilBuffer bloomDepth;
        RenderTarget2D rTarg;
        RenderTarget2D bloomTarg;
        double alphaFrame = 0;
        bool Additive;
        bool HiRange;

        /// <summary>
        /// The GraphicsDeviceManager is created here, before Initialize, because it registers
        /// itself with the game at construction. Initialize then changes its preferred settings.
        /// </summary>
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            // Content loads resolve asset names relative to this folder.
            Content.RootDirectory = "Content";
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            // These preferred sizes take effect only once ApplyChanges runs below.
            graphics.PreferredBackBufferHeight = screenHeight;
            graphics.PreferredBackBufferWidth = screenWidth;
            // ToggleFullScreen flips the current mode rather than setting it, so the result
            // depends on IsFullScreen at this point. A freshly created manager is windowed, so
            // this switches to full screen.
            graphics.ToggleFullScreen();
            graphics.ApplyChanges();

            // Adding the camera to Components before base.Initialize means base.Initialize
            // initializes it along with any other registered components.
            camera = new Camera2D(this, true);
            Components.Add(camera);
            // A hand-built GameTime that sets all four of its spans to 0.016 seconds, about one
            // frame at 60 frames per second. It exists only to drive the single manual
            // gamer-services update below.
            GameTime gameTime = new GameTime(TimeSpan.FromSeconds(0.016), TimeSpan.FromSeconds(0.016), TimeSpan.FromSeconds(0.016), TimeSpan.FromSeconds(0.016));

            // This component is not in Components, so base.Initialize will not initialize it;
            // Initialize and Update are therefore called directly. Guide members rely on gamer
            // services having started.
            gamerServices = new GamerServicesComponent(this);
            gamerServices.Initialize();

            gamerServices.Update(gameTime);
            // The trial flag is read only after gamer services have been initialized and updated
            // once above.
            bool isTrial = Guide.IsTrialMode;

            // This runs last, so it initializes the camera added above; the base startup then goes
            // on to load content.
            base.Initialize();
        }
    }
}
