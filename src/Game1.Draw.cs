/*
 * Renders one frame, choosing what to draw from the gameState string, the current Level and the
 * bloom flag. A first sprite batch runs under camera.Transform and, only in the "Started" state,
 * paints the level's tiled backdrop, its planets and surface, every object list, the rockets and
 * the explosion, with call order deciding what lies on top. A second batch has no transform and
 * draws screen-space layers: the HUD and hints while racing, or the full-screen page of the menu,
 * story, controls, stats, start, pause, trial, video and end states. With bloom on, both batches
 * land in rTarg, which is then shrunk through the bloomatic effect into bloomTarg and composited
 * back onto the back buffer with an additive glow. Positions, textures, frame counters and lists
 * are all fields of the partial class, shared across its files.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Rocket_Science
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Overrides the XNA Game.Draw that the framework calls each frame. The level tests and the
        /// gameState tests are separate if statements, not an else-if chain, so a Level outside 1
        /// to 7 just skips the backdrop, planets and surface while the object lists still draw. A
        /// gameState matching none of the tests leaves only the black clear, plus the bloom
        /// composite when bloom is on.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            // Holds the depth buffer in use on entry. The bloom path swaps in rTargDepth and later
            // bloomDepth, and this one is put back before the final composite so the back buffer
            // is drawn with the depth buffer it started with. When bloom is off this variable is
            // read by nothing.
            DepthStencilBuffer rTargOldDepth = GraphicsDevice.DepthStencilBuffer;

            // With bloom on, the whole scene and HUD are rendered into the off-screen target rTarg
            // instead of the screen, with rTargDepth as its depth buffer. XNA 3 needs the active
            // depth buffer to be at least as large as the render target, which is why each target
            // here gets its own.
            if (bloom)
            {
                GraphicsDevice.DepthStencilBuffer = rTargDepth;
                GraphicsDevice.SetRenderTarget(0, rTarg);
            }
            // Clears whatever target is now current: rTarg when bloom is on, the back buffer
            // otherwise. Black is what any state shows wherever its own drawing does not cover,
            // for example the Pause state, which draws only four lines of text.
            this.GraphicsDevice.Clear(Color.Black);
            // World-space batch. camera.Transform is applied to every sprite, so the positions
            // below are world coordinates and the camera matrix decides what lands on screen.
            // Deferred sorting, with every layer depth left at 0, keeps sprites in call order,
            // later ones on top, so the order of calls below is the stacking order. SaveState puts
            // back the device state from before Begin when End is called.
            spriteBatch.Begin(SpriteBlendMode.AlphaBlend,
                SpriteSortMode.Deferred,
                SaveStateMode.SaveState,
                camera.Transform);
            // Only the race state has a world to draw. In every other state this batch is begun
            // and ended with nothing in it, and the screen content comes entirely from the second
            // batch.
            if (gameState == "Started")
            {
                // Level 1 backdrop: 57 star-field tiles in one vertical column. Subtracting from
                // BackY stacks the tiles upward, because sprite Y grows downward. All of them
                // share starFieldColor, SpaceRot, spaceOrig and SpaceScale, so changing one of
                // those fields rotates, scales or tints the whole column at once.
                if (Level == 1)
                {
                    // Only this first tile takes its position from starFieldPos rather than from
                    // BackX and BackY, so it can be placed apart from the rest. The other 56 run
                    // from BackY - 14000 to BackY - 124000 in 2000-unit steps. Level 1's stack
                    // starts higher than the 6000 used by levels 2, 4, 5 and 6.
                    spriteBatch.Draw(TEXspace, starFieldPos, null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.None, 0);
                    // The tiles alternate between FlipVertically and None. A flipped tile directly
                    // above an unflipped one ends on the texture's top row, and the unflipped tile
                    // starts on that same row. So wherever two neighbours touch, they mirror each
                    // other and the seam shows no jump. Example: the tile at BackY - 16000 is
                    // unflipped and the one above it at BackY - 18000 is flipped.
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 14000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 16000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 18000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 20000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 22000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 24000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 26000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 28000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 30000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 32000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 34000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 36000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 38000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 40000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 42000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 44000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 46000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 48000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 50000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 52000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 54000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 56000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 58000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 60000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 62000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 64000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 66000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 68000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 70000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 72000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 74000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 76000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 78000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 80000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 82000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 84000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 86000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 88000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 90000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 92000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 94000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 96000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 98000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 100000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 102000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 104000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 106000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 108000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 110000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 112000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 114000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 116000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 118000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 120000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 122000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.FlipVertically, 0);
                    // The column ends at BackY - 124000 on an unflipped tile. Extending it means
                    // adding tiles that keep the 2000-unit step and continue the
                    // None/FlipVertically alternation. Otherwise the mirrored seams stop matching.
                    spriteBatch.Draw(TEXspace, new Vector2(BackX, BackY - 124000), null, starFieldColor, SpaceRot, spaceOrig, SpaceScale, SpriteEffects.None, 0);
                    // Level 1's foreground layers come after the star field and before the planet
                    // loop. Each is drawn at its own position field, untinted and unrotated.
                    // Within the group, later lines cover earlier ones, so TEXenterSpace is on top
                    // of the sky and ground images. Because the planets follow, planets overlap
                    // these layers, whereas levels 2 to 7 draw their surface after the planets.
                    spriteBatch.Draw(TEXground, groundPos, Color.White);
                    spriteBatch.Draw(TEXbeginning, beginningPos, Color.White);
                    spriteBatch.Draw(TEXskyBegin, skyBeginPos, Color.White);
                    spriteBatch.Draw(TEXsky, skyPos, Color.White);
                    spriteBatch.Draw(TEXenterSpace, enterSpacePos, Color.White);

                    // Every planet in planetList uses the same texture, TEXplanet[Level]; only the
                    // colour, rotation, origin and scale come from each Planet. Across the seven
                    // levels the array is read at indexes 1 to 7, so index 0 is never read in this
                    // method.
                    foreach (Planet p in planetList)
                    {
                        spriteBatch.Draw(TEXplanet[1], p.position, null, p.color, p.rotation, p.origin, p.scale, SpriteEffects.None, 0);
                    }
                }
                // Level 2 backdrop: the first tile is unflipped at starFieldPos2, then 56 tiles
                // run from BackY - 6000 to BackY - 116000 with alternating flips as in level 1.
                // All use the marsBack rotation, origin and scale fields. This column stops 8000
                // units short of level 1's top.
                if (Level == 2)
                {
                    spriteBatch.Draw(TEXmarsBack, starFieldPos2, null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 6000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 8000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 10000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 12000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 14000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 16000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 18000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 20000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 22000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 24000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 26000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 28000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 30000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 32000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 34000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 36000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 38000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 40000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 42000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 44000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 46000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 48000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 50000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 52000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 54000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 56000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 58000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 60000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 62000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 64000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 66000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 68000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 70000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 72000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 74000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 76000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 78000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 80000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 82000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 84000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 86000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 88000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 90000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 92000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 94000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 96000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 98000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 100000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 102000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 104000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 106000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 108000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 110000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 112000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 114000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsBack, new Vector2(BackX, BackY - 116000), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);

                    // Planets use TEXplanet[2]. TEXground_Moon then goes at the world origin (0,
                    // 0), after the planets, so it is drawn over them and over the backdrop.
                    foreach (Planet p in planetList)
                    {
                        spriteBatch.Draw(TEXplanet[2], p.position, null, p.color, p.rotation, p.origin, p.scale, SpriteEffects.None, 0);
                    }
                    spriteBatch.Draw(TEXground_Moon, new Vector2(0, 0), Color.White);
                }
                // Level 3 starts with TEXmarsSkyFade at BackY - 1800 in plain white, so
                // starFieldColor does not tint it. It comes before the space tiles, so any tile
                // that overlaps it covers it. Like the tiles, it uses the marsBack rotation,
                // origin and scale fields shared with level 2, so editing those fields changes
                // both levels.
                if (Level == 3)
                {
                    spriteBatch.Draw(TEXmarsSkyFade, new Vector2(BackX, BackY - 1800), null, Color.White, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    // The space tiles start flipped at starFieldPos3, then run from BackY - 9800
                    // to BackY - 119800 in 2000 steps, 56 tiles. Every offset ends in 800, so this
                    // grid sits 200 units off the even-thousand offsets that the other levels use.
                    spriteBatch.Draw(TEXmarsSpace, starFieldPos3, null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 9800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 11800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 13800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 15800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 17800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 19800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 21800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 23800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 25800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 27800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 29800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 31800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 33800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 35800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 37800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 39800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 41800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 43800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 45800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 47800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 49800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 51800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 53800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 55800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 57800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 59800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 61800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 63800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 65800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 67800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 69800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 71800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 73800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 75800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 77800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 79800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 81800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 83800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 85800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 87800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 89800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 91800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 93800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 95800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 97800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 99800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 101800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 103800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 105800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 107800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 109800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 111800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 113800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 115800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 117800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmarsSpace, new Vector2(BackX, BackY - 119800), null, starFieldColor, marsBackRot, marsBackOrigin, marsbackScale, SpriteEffects.FlipVertically, 0);

                    // TEXplanet[3] for the planets, then TEXmarsSurface at (0, 200). Because the
                    // surface is drawn after the planets, it overlaps any planet it meets.
                    foreach (Planet p in planetList)
                    {
                        spriteBatch.Draw(TEXplanet[3], p.position, null, p.color, p.rotation, p.origin, p.scale, SpriteEffects.None, 0);
                    }
                    spriteBatch.Draw(TEXmarsSurface, new Vector2(0, 200), Color.White);
                }
                // Level 4 draws TEXtritonBack at starFieldPos4, then 56 tiles from BackY - 6000 to
                // BackY - 116000. It uses the titanBack rotation, origin and scale fields, which
                // level 5 uses too. Changing titanBackRot, titanBackOrigin or titanBackScale
                // therefore alters both levels' backdrops together.
                if (Level == 4)
                {
                    spriteBatch.Draw(TEXtritonBack, starFieldPos4, null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 6000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 8000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 10000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 12000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 14000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 16000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 18000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 20000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 22000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 24000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 26000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 28000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 30000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 32000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 34000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 36000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 38000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 40000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 42000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 44000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 46000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 48000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 50000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 52000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 54000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 56000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 58000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 60000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 62000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 64000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 66000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 68000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 70000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 72000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 74000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 76000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 78000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 80000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 82000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 84000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 86000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 88000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 90000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 92000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 94000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 96000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 98000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 100000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 102000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 104000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 106000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 108000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 110000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 112000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 114000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtritonBack, new Vector2(BackX, BackY - 116000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);

                    // TEXplanet[4] for the planets, then TEXioSurface at (0, 290), drawn over
                    // them.
                    foreach (Planet p in planetList)
                    {
                        spriteBatch.Draw(TEXplanet[4], p.position, null, p.color, p.rotation, p.origin, p.scale, SpriteEffects.None, 0);
                    }
                    spriteBatch.Draw(TEXioSurface, new Vector2(0, 290), Color.White);
                }
                // Level 5: TEXtitanBack at starFieldPos5, then 60 tiles from BackY - 6000 up to
                // BackY - 124000, alternating flips and ending unflipped.
                if (Level == 5)
                {
                    spriteBatch.Draw(TEXtitanBack, starFieldPos5, null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 6000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 8000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 10000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 12000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 14000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 16000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 18000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 20000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 22000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 24000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 26000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 28000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 30000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 32000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 34000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 36000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 38000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 40000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 42000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 44000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 46000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 48000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 50000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 52000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 54000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 56000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 58000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 60000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 62000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 64000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 66000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 68000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 70000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 72000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 74000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 76000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 78000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 80000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 82000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 84000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 86000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 88000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 90000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 92000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 94000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 96000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 98000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 100000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 102000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 104000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 106000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 108000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 110000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 112000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 114000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 116000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 118000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 120000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 122000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXtitanBack, new Vector2(BackX, BackY - 124000), null, starFieldColor, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);
                    // Unlike level 3's fade, TEXtitanSkyFade comes after all the tiles, so where
                    // they overlap it lies on top of the column, untinted. BackX - 0 equals BackX.
                    spriteBatch.Draw(TEXtitanSkyFade, new Vector2(BackX - 0, BackY - 2000), null, Color.White, titanBackRot, titanBackOrigin, titanBackScale, SpriteEffects.None, 0);

                    // TEXplanet[5] for the planets, then TEXtitanSurface at the world origin,
                    // drawn over them.
                    foreach (Planet p in planetList)
                    {
                        spriteBatch.Draw(TEXplanet[5], p.position, null, p.color, p.rotation, p.origin, p.scale, SpriteEffects.None, 0);
                    }
                    spriteBatch.Draw(TEXtitanSurface, new Vector2(0, 0), Color.White);
                }
                // Level 6 reverses the flip phase. The first tile at starFieldPos6 is flipped and
                // the one at BackY - 6000 is not, and the alternation continues for 60 tiles up to
                // BackY - 124000. All use the miranda rotation, origin and scale fields, which no
                // other level reads.
                if (Level == 6)
                {
                    spriteBatch.Draw(TEXmirandaBack, starFieldPos6, null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 6000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 8000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 10000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 12000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 14000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 16000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 18000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 20000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 22000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 24000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 26000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 28000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 30000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 32000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 34000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 36000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 38000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 40000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 42000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 44000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 46000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 48000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 50000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 52000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 54000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 56000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 58000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 60000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 62000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 64000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 66000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 68000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 70000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 72000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 74000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 76000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 78000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 80000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 82000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 84000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 86000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 88000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 90000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 92000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 94000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 96000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 98000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 100000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 102000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 104000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 106000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 108000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 110000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 112000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 114000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 116000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 118000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 120000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 122000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXmirandaBack, new Vector2(BackX, BackY - 124000), null, starFieldColor, mirandaRot, mirandaBackOrig, mirandaScale, SpriteEffects.FlipVertically, 0);

                    // TEXplanet[6] for the planets, then TEXmirandaSurface at (0, 0), drawn over
                    // them.
                    foreach (Planet p in planetList)
                    {
                        spriteBatch.Draw(TEXplanet[6], p.position, null, p.color, p.rotation, p.origin, p.scale, SpriteEffects.None, 0);
                    }
                    spriteBatch.Draw(TEXmirandaSurface, new Vector2(0, 0), Color.White);
                }
                // Level 7's stack starts lowest of all. After starFieldPos7 the tiles begin at
                // BackY - 4000 and run to BackY - 124000, 61 tiles with the pluto rotation, origin
                // and scale fields. The last one, at BackY - 124000, is flipped.
                if (Level == 7)
                {
                    spriteBatch.Draw(TEXplutoBack, starFieldPos7, null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 4000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 6000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 8000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 10000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 12000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 14000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 16000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 18000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 20000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 22000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 24000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 26000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 28000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 30000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 32000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 34000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 36000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 38000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 40000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 42000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 44000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 46000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 48000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 50000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 52000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 54000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 56000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 58000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 60000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 62000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 64000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 66000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 68000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 70000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 72000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 74000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 76000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 78000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 80000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 82000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 84000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 86000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 88000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 90000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 92000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 94000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 96000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 98000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 100000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 102000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 104000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 106000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 108000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 110000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 112000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 114000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 116000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 118000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 120000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 122000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXplutoBack, new Vector2(BackX, BackY - 124000), null, starFieldColor, plutoRot, plutoBackOrig, plutoScale, SpriteEffects.FlipVertically, 0);

                    // TEXplanet[7] for the planets, then TEXtritonSurface at (0, 150), drawn over
                    // them.
                    foreach (Planet p in planetList)
                    {
                        spriteBatch.Draw(TEXplanet[7], p.position, null, p.color, p.rotation, p.origin, p.scale, SpriteEffects.None, 0);
                    }
                    spriteBatch.Draw(TEXtritonSurface, new Vector2(0, 150), Color.White);
                }
                // From here the drawing is the same for every level. The object lists are drawn in
                // a fixed order, asteroids lowest, then astronauts, green men, UFOs, satellites,
                // comets, pickups, enemy bullets and enemy rockets, so each group overlaps the
                // ones before it. An empty list simply draws nothing.
                foreach (Asteroid ast in asteroidList)
                {
                    // All asteroids share TEXasteroid; each Asteroid's own fields supply the
                    // position, tint, rotation, origin and scale. The explosion loop at the end of
                    // this block reads the same colour, rotation and scale fields.
                    spriteBatch.Draw(TEXasteroid, ast.position, null, ast.color, ast.rotation, ast.origin, ast.scale, SpriteEffects.None, 0);
                }
                foreach (Astronaut ast in astronautList)
                {
                    // Every astronaut uses TEXastronaut1, whatever the values of its other fields.
                    spriteBatch.Draw(TEXastronaut1, ast.position, null, ast.color, ast.rotation, ast.origin, ast.scale, SpriteEffects.None, 0);
                }
                foreach (GreenMan g in greenManList)
                {
                    spriteBatch.Draw(TEXgreenMan, g.position, null, g.color, g.rotation, g.origin, g.scale, SpriteEffects.None, 0);
                }
                foreach (UFO ufo in ufoList)
                {
                    spriteBatch.Draw(TEXufo, ufo.position, null, ufo.color, ufo.rotation, ufo.origin, ufo.scale, SpriteEffects.None, 0);
                }
                foreach (Satelite s in sateliteList)
                {
                    spriteBatch.Draw(TEXsatelite, s.position, null, s.color, s.rotation, s.origin, s.scale, SpriteEffects.None, 0);
                }
                // cometCounter is a single shared frame index, not one per comet, so every comet
                // shows the same frame of TEXcomet at the same moment. It has to stay within
                // TEXcomet's bounds, or the lookup throws during drawing.
                foreach (Comet c in cometList)
                {
                    spriteBatch.Draw(TEXcomet[cometCounter], c.position, null, c.color, c.rotation, c.origin, c.scale, SpriteEffects.None, 0);
                }
                // Fuel, ammo and boost items each use one texture per list and sit above comets
                // and below bullets in the stacking order.
                foreach (Fuel fuel in fuelList)
                {
                    spriteBatch.Draw(TEXfuel, fuel.position, null, fuel.color, fuel.rotation, fuel.origin, fuel.scale, SpriteEffects.None, 0);
                }
                foreach (Ammo a in ammoList)
                {
                    spriteBatch.Draw(TEXammo, a.position, null, a.color, a.rotation, a.origin, a.scale, SpriteEffects.None, 0);
                }
                foreach (Boost b in boostList)
                {
                    spriteBatch.Draw(TEXboost, b.position, null, b.color, b.rotation, b.origin, b.scale, SpriteEffects.None, 0);
                }
                // Each enemy bullet is drawn twice with TEXbullet, at position and at position2,
                // with the same colour, rotation, origin and scale for both copies. A list of 5
                // enemy bullets therefore makes 10 draws.
                foreach (EnemyBullet bul in enemyBulletList)
                {
                    spriteBatch.Draw(TEXbullet, bul.position, null, bul.color, bul.rotation, bul.origin, bul.scale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXbullet, bul.position2, null, bul.color, bul.rotation, bul.origin, bul.scale, SpriteEffects.None, 0);
                }
                // Enemy rockets are drawn before the player's shadow, flames and fuselage, so the
                // player's sprites overlap them.
                foreach (EnemyRockets r in enemyRocketList)
                {
                    // Before blastoff, each enemy rocket gets a shadow drawn just before its
                    // fuselage. The alpha of its color2 is forced to 150 every frame right before
                    // use, so the shadow always shows at 150/255, about 59% opacity under
                    // AlphaBlend, regardless of any other alpha written there.
                    if(blastoff==false)
                     {
                     r.color2.A = 150;
                     // The shadow uses origin (80, -145) at scale 0.3. A negative origin Y puts
                     // the anchor above the texture, so the image hangs below the rocket position:
                     // 145 × 0.3 = 43.5 units down before rotation. Its column 80 sits on the
                     // position, leaving 80 × 0.3 = 24 units of image to the left. flamesRot2
                     // turns it about that anchor.
                     spriteBatch.Draw(TEXshadow, r.position, null, r.color2, flamesRot2, new Vector2(80, -145), 0.3f, SpriteEffects.None, 0);
                     }

                    // TEXrocketFuselage[1] is used for every enemy rocket and for the player's
                    // rocket below, so the rockets differ only in colour, rotation, origin and
                    // scale. Each fuselage comes after its own shadow and so sits on top of it.
                    spriteBatch.Draw(TEXrocketFuselage[1], r.position, null, r.color, r.rotation, r.origin, r.scale, SpriteEffects.None, 0);
                }
                // The player's shadow uses the same origin, scale and flamesRot2 angle as the
                // enemy shadows, with rocket.color2 forced to alpha 150 in the same way. It is
                // drawn after every enemy fuselage, so it can lie across them.
                if (blastoff==false)
                 {
                 rocket.color2.A = 150;
                 spriteBatch.Draw(TEXshadow, rocket.position, null, rocket.color2, flamesRot2, new Vector2(80, -145), 0.3f, SpriteEffects.None, 0);
                 }
                // After blastoff, flames replace the shadows. All flames share one frame index,
                // flameChange, so they animate in step. Enemy flames come after the enemy
                // fuselages and so lie on top of them. The player's flame is drawn before the
                // player's fuselage, which then covers it.
                if (blastoff)
                {
                foreach (EnemyRockets r in enemyRocketList)
                {
                    // Enemy flames use tint flames2 and angle flamesRot2 with origin (103, -50) at
                    // scale 0.8, so the image starts 50 × 0.8 = 40 units below each rocket's
                    // position.
                    spriteBatch.Draw(TEXflames[flameChange], r.position, null, flames2, flamesRot2, new Vector2(103, -50), 0.8f, SpriteEffects.None, 0);
                }
                // The player's flame has its own tint, flames1, and angle, flamesRot1. Its origin
                // (103, -48) at scale 0.8 starts it 38.4 units below the position, 1.6 units
                // higher than the enemy flames.
                spriteBatch.Draw(TEXflames[flameChange], rocket.position, null, flames1, flamesRot1, new Vector2(103, -48), 0.8f, SpriteEffects.None, 0);
                }
                // Player bullets come after every flame and before the player's fuselage. Like
                // enemy bullets, each is drawn at both position and position2.
                foreach (Bullet bul in bulletList)
                {
                    spriteBatch.Draw(TEXbullet, bul.position, null, bul.color, bul.rotation, bul.origin, bul.scale, SpriteEffects.None, 0);
                    spriteBatch.Draw(TEXbullet, bul.position2, null, bul.color, bul.rotation, bul.origin, bul.scale, SpriteEffects.None, 0);
                }

                // The player's fuselage is the last rocket layer. It covers its own flame or
                // shadow, the player bullets and every enemy sprite drawn earlier.
                spriteBatch.Draw(TEXrocketFuselage[1], rocket.position, null, rocket.color, rocket.rotation, rocket.origin, rocket.scale, SpriteEffects.None, 0);
                // While explosion is set, the frame TEXexplosion[explosionCounter] is drawn once
                // per asteroid in asteroidList. Every copy goes at the single ExplosionPos with
                // ExplosionOrig, but with that asteroid's colour, rotation and scale. With 3
                // asteroids the frame is stacked 3 times on the same spot; with none, nothing
                // appears. explosionCounter must stay within TEXexplosion's bounds.
                if (explosion == true)
                {
                    foreach (Asteroid ast in asteroidList)
                    {
                        spriteBatch.Draw(TEXexplosion[explosionCounter], ExplosionPos, null, ast.color, ast.rotation, ExplosionOrig, ast.scale, SpriteEffects.None, 0);
                    }
                }
            }
            // Ending the world batch sends its deferred sprites to the current target in the order
            // they were queued.
            spriteBatch.End();
            // The parameterless Begin uses alpha blending and deferred order with no transform
            // matrix. Everything in this batch is therefore in screen pixels: HUD, hints, arrows,
            // menus and pages stay fixed while the camera moves, and they lie over the whole world
            // layer.
            spriteBatch.Begin();
            // Video state: the current videoPlayer frame is stretched to screenWidth + 50 by
            // screenHeight. The image is widened and its rightmost 50 pixels fall past the screen
            // edge; a 1280-wide screen gets a 1330-wide rectangle. No curtain is drawn in this
            // state.
            if (gameState == "Video")
            {
                
                spriteBatch.Draw(videoPlayer.GetTexture(), new Rectangle(0,0,screenWidth+50, screenHeight), Color.White);
                
            }
            // End state: the video frame fills exactly the screen, with the curtain over it.
            if (gameState == "End")
            {
                spriteBatch.Draw(videoPlayer.GetTexture(), new Rectangle(0, 0, screenWidth, screenHeight), Color.White);
                // TEXcurtain is stretched over the whole screen and tinted curtainColor. Under
                // AlphaBlend its alpha sets how much of what lies beneath it hides, nothing at 0
                // and everything at 255. In most states it is the last draw, so it covers that
                // state's text as well.
                spriteBatch.Draw(TEXcurtain, new Rectangle(0, 0, screenWidth, screenHeight), curtainColor);
            }
            if (gameState == "Started")
            {
                    // Straight-line distance from the player rocket to the single planet field,
                    // not to the planets in planetList. It is measured in world units and drives
                    // the green progress bar below.
                    float dPlanet = Vector2.Distance(rocket.position, planet.position);
                    // Five text readouts, each with its own font, string and position field. Their
                    // colours match the bars beside them: yellow fuel, blue ammo, red boost, white
                    // speed and green progress.
                    spriteBatch.DrawString(fuelFont, fuelMeter, FuelMeterPos, Color.Yellow);
                    spriteBatch.DrawString(ammoFont, ammoMeter, ammoMeterPos, Color.Blue);
                    spriteBatch.DrawString(boostFont, boostMeter, boostMeterPos, Color.Red);
                    spriteBatch.DrawString(speedFont, speedMeter, speedMeterPos, Color.White);
                    spriteBatch.DrawString(progressFont, progressMeter, progressMeterPos, Color.Green);
                    
                    // Every bar starts at x 255 and is 10 pixels tall, on rows 40 pixels apart
                    // from y 130 to y 290. The fuel width is fuelWidth / 35 in integer division,
                    // so 3500 gives 100 pixels and any value under 35 gives a zero-width bar.
                    spriteBatch.Draw(TEXprogress, new Rectangle(255, 130, fuelWidth / 35, 10), Color.Yellow);
                    // The next three bars scale up instead: ammoWidth × 23, boostWidth × 38 and
                    // speedWidth × 8 pixels. So an ammoWidth of 4 gives 92 pixels and a boostWidth
                    // of 2 gives 76.
                    spriteBatch.Draw(TEXprogress, new Rectangle(255, 170, ammoWidth * 23, 10), Color.Blue);
                    spriteBatch.Draw(TEXprogress, new Rectangle(255, 210, boostWidth * 38, 10), Color.Red);
                    spriteBatch.Draw(TEXprogress, new Rectangle(255, 250, speedWidth * 8, 10), Color.White);
                    // The cast applies to dPlanet before the division, so the truncated distance
                    // is divided as an integer: 35500.9 becomes 35500, and 35500 / 355 = 100
                    // pixels. The bar shrinks as the rocket nears the planet and is zero wide
                    // within 355 units of it.
                    spriteBatch.Draw(TEXprogress, new Rectangle(255, 290, (int)dPlanet / 355, 10), Color.Green);


                    // Arrows appear only after blastoff. Because they are in this untransformed
                    // batch, their positions are screen pixels, not world coordinates.
                    if (blastoff == true)
                    {
                        foreach (Arrow a in arrowList)
                        {
                            spriteBatch.Draw(TEXarrow, a.position, null, a.color, a.rotation, a.origin, a.scale, SpriteEffects.None, 0);
                        }
                    }

                    // Boost hint: the B button image and the BoostNow text. It needs blastoff,
                    // some boost left in rocket.boost, boostTime false and shootHint false. When
                    // shootHint is true on any level other than 1, neither this hint nor the shoot
                    // hint is drawn.
                    if (boostTime == false && blastoff == true && rocket.boost > 0 && shootHint == false)
                    {

                        spriteBatch.Draw(TEXbButton,new Vector2(900, 580), Color.White);
                        // BoostNowFont is used for all three hint strings, not only the boost one.
                        spriteBatch.DrawString(BoostNowFont, BoostNow, new Vector2(1000, 600), Color.Red);
                    }
                    // Before launch, the launch hint takes the same spot, so the shoot hint waits
                    // for the launch.
                    if (blastoff == false)
                    {


                        // Launch hint: the X button image and the LaunchNow text in blue, shown
                        // the whole time before blastoff, whatever the boost or shootHint values.
                        spriteBatch.Draw(TEXxButton, new Vector2(900, 580), Color.White);
                        spriteBatch.DrawString(BoostNowFont, LaunchNow, new Vector2(1000, 600), Color.Blue);
                    }
                    // Shoot hint: the A button and ShootNow in green, on level 1 only. All three
                    // hints share the button spot (900, 580) and the text spot (1000, 600), and at
                    // most one is drawn. The launch hint needs blastoff false, the other two need
                    // it true, and shootHint separates those two.
                    if(shootHint == true && Level == 1 && blastoff == true)
                    {
                        spriteBatch.Draw(TEXabutton,new Vector2(900, 580), Color.White);
                        spriteBatch.DrawString(BoostNowFont, ShootNow, new Vector2(1000 , 600), Color.Green);
                    }
                 // Drawn last in the race state, the curtain covers both the world from the first
                 // batch and the HUD and hints above it.
                 spriteBatch.Draw(TEXcurtain, new Rectangle(0, 0, screenWidth, screenHeight), curtainColor);
            }
            // Menu page: a background image at the origin, then four tab textures.
            if (gameState == "Menu")
            {
                spriteBatch.Draw(TEXfrontMenu, new Vector2(0, 0), Color.White);

                // The four tabs share MenuTabRot and MenuTabOrigin but each has its own position
                // and scale field, so one tab can be resized without touching the others. Since
                // they follow the background, the tabs sit on top of it.
                spriteBatch.Draw(TEXRaceTab, raceTabPos, null, Color.White, MenuTabRot, MenuTabOrigin, RaceTabScale, SpriteEffects.None, 0);
                spriteBatch.Draw(TEXStoryTab, storyTabPos, null, Color.White, MenuTabRot, MenuTabOrigin, StoryTabScale, SpriteEffects.None, 0);
                spriteBatch.Draw(TEXControlsTab, controlTabPos, null, Color.White, MenuTabRot, MenuTabOrigin, ControlTabScale, SpriteEffects.None, 0);
                spriteBatch.Draw(TEXQuitTab, quitTabPos, null, Color.White, MenuTabRot, MenuTabOrigin, QuitTabScale, SpriteEffects.None, 0);
                spriteBatch.Draw(TEXcurtain, new Rectangle(0, 0, screenWidth, screenHeight), curtainColor);
            }

            // Story page: every line is placed at x 200 and at storyText plus a fixed offset, so
            // changing storyText moves the whole block together. Lines within a paragraph are 50
            // apart and paragraphs 100 apart. Inserting a line means shifting the offsets of every
            // line after it.
            if (gameState == "Story")
            {
                
                spriteBatch.Draw(TEXstory, new Vector2(0, 0), Color.White);
                // With storyText at 0 the first line is at y 0 and the last at y 1200. With
                // storyText at -600 the block runs from y -600 to y 600, so lines with a negative
                // y are off the top of the screen.
                spriteBatch.DrawString(storyFont, "Welcome.", new Vector2(200, storyText), Color.White);
                spriteBatch.DrawString(storyFont, "The year is 2060", new Vector2(200, storyText + 100), Color.White);
                spriteBatch.DrawString(storyFont, "Private rocket companies have made space travel available, to the public.  ", new Vector2(200, storyText + 150), Color.White);
                spriteBatch.DrawString(storyFont, "Since the advent of civilian space travel,", new Vector2(200, storyText + 200), Color.White);
                spriteBatch.DrawString(storyFont, "man has extended his reach to all planets within the solar system. ", new Vector2(200, storyText + 250), Color.White);
                spriteBatch.DrawString(storyFont, "Robotic colonies have been established throughout the galaxy,  ", new Vector2(200, storyText + 300), Color.White);
                spriteBatch.DrawString(storyFont, "Human life exists on our red planet, mars and our very own moon. ", new Vector2(200, storyText + 350), Color.White);
                spriteBatch.DrawString(storyFont, "We as the human race have conquered the Galaxy.   ", new Vector2(200, storyText + 400), Color.White);
                spriteBatch.DrawString(storyFont, "Humanity has grown much confidence in space travel,", new Vector2(200, storyText + 500), Color.White);
                spriteBatch.DrawString(storyFont, "it has been decided to make a sport of it, flaunting our technological might. ", new Vector2(200, storyText + 550), Color.White);
                spriteBatch.DrawString(storyFont, "Every year  privately owned space companies ,  ", new Vector2(200, storyText + 650), Color.White);
                spriteBatch.DrawString(storyFont, "build and race their rockets across the galaxy.", new Vector2(200, storyText + 700), Color.White);
                spriteBatch.DrawString(storyFont, "This has become a  popular sport.", new Vector2(200, storyText + 750), Color.White);
                spriteBatch.DrawString(storyFont, "Government has invested large  cash rewards as prize for winning the space races.", new Vector2(200, storyText + 800), Color.White);
                spriteBatch.DrawString(storyFont, "Competition has proven to speed up the development of the space program. ", new Vector2(200, storyText + 850), Color.White);
                spriteBatch.DrawString(storyFont, "Allowing humanity to celebrate Advancement.", new Vector2(200, storyText + 900), Color.White);
                spriteBatch.DrawString(storyFont, "You have been selected amongst hundreds of skilled Racers,", new Vector2(200, storyText + 1000), Color.White);
                spriteBatch.DrawString(storyFont, "to race across the Galaxy.", new Vector2(200, storyText + 1050), Color.White);
                spriteBatch.DrawString(storyFont, "Beat the competing space teams and prove that your rocket is the fastest.", new Vector2(200, storyText + 1100), Color.White);
                spriteBatch.DrawString(storyFont, "Good luck and Godspeed.", new Vector2(200, storyText + 1200), Color.White);
                // Under the curtain, the story text and background are covered alike, according to
                // curtainColor's alpha.
                spriteBatch.Draw(TEXcurtain, new Rectangle(0, 0, screenWidth, screenHeight), curtainColor);

            }

            // Controls page: one image at the origin, with the curtain over it.
            if (gameState == "Controls")
            {
                spriteBatch.Draw(TEXcontrols, new Vector2(0, 0), Color.White);
                spriteBatch.Draw(TEXcurtain, new Rectangle(0, 0, screenWidth, screenHeight), curtainColor);
            }

            // Stats page: the stats image at the origin, then five lines at x 250 on rows 50
            // apart, from y 350 to y 550.
            if (gameState == "Stats")
            {
               
                spriteBatch.Draw(TEXstats,new Vector2(0,0), Color.White);
                // Each line passes the sum of two fields to DrawString, which only accepts text,
                // so this is string concatenation: the left field's text followed by the right
                // field's value. The player's figures come from the rocket object, the rival
                // figures from enemyRaceWins and enemyRaceLosses, and the last line from raceWon.
                spriteBatch.DrawString(StatsFont, rocketWins + rocket.wins, new Vector2(250, 350), Color.White);
                spriteBatch.DrawString(StatsFont, rocketLosses + rocket.losses, new Vector2(250, 400), Color.White);
                spriteBatch.DrawString(StatsFont, enemyWins + enemyRaceWins, new Vector2(250, 450), Color.White);
                spriteBatch.DrawString(StatsFont, enemyLosses + enemyRaceLosses, new Vector2(250, 500), Color.White);
                spriteBatch.DrawString(StatsFont, win + raceWon, new Vector2(250, 550), Color.White);
                // The A button sprite is drawn at (1000, 615), turned and sized about aButtonOrig
                // with its own rotation and scale fields. The resume text starts at (900, 600) in
                // a separate font, statsFont2.
                spriteBatch.Draw(TEXabutton, new Vector2(1000, 600 + 15), null, Color.White, aButtonRotation, aButtonOrig, aButtonScale, SpriteEffects.None, 0);
                spriteBatch.DrawString(statsFont2, resume, new Vector2(900, 600), Color.White);
                spriteBatch.Draw(TEXcurtain, new Rectangle(0, 0, screenWidth, screenHeight), curtainColor);
            }

            // Start page: the story background again, with startPageText drawn at (540, 360).
            // startTexRot and startTexScale turn and size the text about startPageTEXorig rather
            // than about its top-left corner.
            if (gameState == "StartPage")
            {

                spriteBatch.Draw(TEXstory, new Vector2(0, 0), Color.White);
                spriteBatch.DrawString(startPageFont, startPageText, new Vector2(540, 360), Color.White, startTexRot, startPageTEXorig, startTexScale, SpriteEffects.None, 0);
                spriteBatch.Draw(TEXcurtain, new Rectangle(0, 0, screenWidth, screenHeight), curtainColor);

            }

            // Pause draws four lines of text at x 480, 50 pixels apart, and no background or
            // curtain. The world batch is empty outside the race state, so the paused screen shows
            // these lines over the black clear.
            if (gameState == "Pause")
            {
                spriteBatch.DrawString(PauseFont, Continue, new Vector2(480, 300), Color.White);
                spriteBatch.DrawString(PauseFont, restart, new Vector2(480, 350), Color.White);
                spriteBatch.DrawString(PauseFont, restartGame, new Vector2(480, 400), Color.White);
                spriteBatch.DrawString(PauseFont, back, new Vector2(480, 450), Color.White);
            }

            // Trial page: one image at the origin, with the curtain over it.
            if (gameState == "Trial")
            {
                spriteBatch.Draw(TEXtrial, new Vector2(0, 0), Color.White);
                spriteBatch.Draw(TEXcurtain, new Rectangle(0, 0, screenWidth, screenHeight), curtainColor);
            }

            // Ends the screen-space batch. Without bloom this is the finished frame on the back
            // buffer; with bloom the frame so far sits in rTarg and is not yet visible.
            spriteBatch.End();

            // Bloom pass, part one. The finished frame in rTarg is drawn through the bloomatic
            // effect into the smaller bloomTarg, using bloomDepth. The source rectangle is
            // screenWidth by screenHeight and the destination is 256 by 256, so the glow is built at low
            // resolution.
            if (bloom)
            {
                // bloomDepth replaces rTargDepth while bloomTarg is current. In XNA 3, moving
                // render target 0 off rTarg resolves it, which is what lets rTarg.GetTexture()
                // below return the frame just drawn.
                GraphicsDevice.DepthStencilBuffer = bloomDepth;
                GraphicsDevice.SetRenderTarget(0, bloomTarg);
                // bloomTarg is cleared to black, then the shrunken frame is drawn over all 256 ×
                // 256 of it.
                this.GraphicsDevice.Clear(Color.Black);
                // The effect's inputs are set before it is begun. mag is fixed at 0.01 and hirange
                // comes from the HiRange field.
                bloomatic.Parameters["mag"].SetValue(.01f);
                // alpha follows cos(alphaFrame) × 0.2 + 0.2, which swings between 0 and 0.4.
                // alphaFrame 0 gives 0.4, π/2 gives 0.2 and π gives 0, so any change to alphaFrame
                // makes the value oscillate within that range.
                bloomatic.Parameters["alpha"].SetValue((float)(Math.Cos(alphaFrame) * 0.2 + 0.2));
                bloomatic.Parameters["hirange"].SetValue(HiRange);
                // The effect is begun around an Immediate-mode batch, so each sprite is sent the
                // moment Draw is called. Its first pass is begun after the batch's Begin, so the
                // pass's device settings replace those the batch applied. SpriteBlendMode.None
                // writes the effect's output straight into bloomTarg without blending it with the
                // black clear.
                bloomatic.Begin();
                spriteBatch.Begin(SpriteBlendMode.None, SpriteSortMode.Immediate, SaveStateMode.SaveState);
                // Only pass 0 of the current technique is applied; any further passes in that
                // technique are not run here.
                EffectPass pass = bloomatic.CurrentTechnique.Passes[0];
                pass.Begin();
                // Shrinks the screenWidth × screenHeight frame into 256 × 256. For a 1280 × 720
                // frame that is 5 source pixels per target pixel across and about 2.8 down, so the
                // glow is built coarse and comes out soft once stretched back up.
                spriteBatch.Draw(rTarg.GetTexture(), new Rectangle(0, 0, 256, 256), new Rectangle(0, 0, screenWidth, screenHeight), Color.White);
                // The pass, batch and effect end in reverse order of their Begin calls. SaveState
                // on this batch puts back the device state from before its Begin.
                pass.End();
                spriteBatch.End();
                bloomatic.End();
                // The depth buffer saved at the start is restored before anything is drawn to the
                // back buffer again.
                GraphicsDevice.DepthStencilBuffer = rTargOldDepth;
               
                // Setting target 0 to null returns drawing to the back buffer and, in XNA 3,
                // resolves bloomTarg, so its texture is readable in the additive draw below.
                GraphicsDevice.SetRenderTarget(0, null);
                spriteBatch.Begin();
                // Copies the finished frame 1:1, with source and destination both screenWidth ×
                // screenHeight, as the base layer under default alpha blending.
                spriteBatch.Draw(rTarg.GetTexture(), new Rectangle(0, 0, screenWidth, screenHeight), new Rectangle(0, 0, screenWidth, screenHeight), Color.White);
                spriteBatch.End();
               

                // Additive blending adds the glow to the base instead of replacing it, so it can
                // only brighten. A base channel of 0.5 plus a glow of 0.3 gives 0.8, and sums
                // above 1 clamp at 1. With no source rectangle, the whole 256 × 256 glow is
                // stretched over the full screen.
                spriteBatch.Begin(SpriteBlendMode.Additive);
                spriteBatch.Draw(bloomTarg.GetTexture(), new Rectangle(0, 0, screenWidth, screenHeight), Color.White);
                spriteBatch.End();
            }
            // Game.Draw then draws any drawable game components. Coming after the composite, they
            // go straight onto the back buffer with no bloom.
            base.Draw(gameTime);
        }
    }
}
