/*
 * A small side-scrolling game in which the player's bird flies over scrolling ground objects,
 * drops eggs on them for points, and dies on touching an enemy bird, a ground object, the top of
 * the screen or the grass. Each frame, Game.Update reads the keyboard, moves the player, spawns
 * eggs and runs every collision test, then advances the eggs and the World. World owns the ground
 * objects, live enemies and falling corpses, and replaces each removed object or enemy with a new
 * one off the right edge. All classes draw randomness from the one shared Game.ran. LoadContent
 * must run before Update, because it creates the player, the world and the sound table.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace LD32___Attempt_two
{
    /// <summary>
    /// For starting the games
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The using block disposes the game once Run returns, when the window closes or Exit
            // is called.
            using (Game program = new Game())
            {
                program.Run();
            }
        }
    }

    /// <summary>
    /// This is the main type for your game
    /// </summary>
	public class Game : Microsoft.Xna.Framework.Game
	{
        /// <summary>
        /// One generator shared by every class for positions, scales, speeds, spin and sound pitch,
        /// so it is never reseeded.
        /// </summary>
        public static Random ran = new Random();
		/// <summary>
		/// Added to a vertical velocity in pixels per millisecond, times the frame's milliseconds;
		/// eggs and corpses use it, while the player uses its own 0.0022.
		/// </summary>
		public const float GRAVITY = 0.00055f;
		/// <summary>
		/// Leftward pixels per millisecond; a 16.7 ms frame moves a ground object about 5 pixels.
		/// </summary>
		public const float SCROLL_AMOUNT = -0.301f;
		public const ushort ScreenWidth = 800, ScreenHeight = 480;


		GraphicsDeviceManager graphics;
		SpriteBatch spriteBatch;
		SpriteFont font, largeFont;
		Player player;
		World world;
		Texture2D eggTex;
		uint score;
		bool gameOver;

		/// <summary>
		/// Edge detectors, so holding Space or M acts once per press rather than every frame.
		/// </summary>
		private KeyPressed kspace = new KeyPressed(), km = new KeyPressed();


		List<Egg> eggs = new List<Egg> (50);

		public Game ()
		{
			graphics = new GraphicsDeviceManager (this);
			Content.RootDirectory = "Content";
			// With a variable step, every movement below is scaled by the elapsed milliseconds.
			IsFixedTimeStep = false;
		}

		protected override void Initialize ()
		{
			Window.Title = "Bob the different bird";
			base.Initialize ();
		}

		protected override void LoadContent ()
		{
			spriteBatch = new SpriteBatch (GraphicsDevice);
			font = Content.Load <SpriteFont> ("fant");
			largeFont = Content.Load <SpriteFont> ("largehn");
			player = new Player (Content.Load <Texture2D> ("bob"));
			eggTex = Content.Load <Texture2D> ("egg");
			// The grass is a solid green texture one screen wide and GRASS_DEPTH tall.
			world = new World (GenerateTexture (GraphicsDevice, ScreenWidth, World.GRASS_DEPTH, new Color (0, 150, 0, 255)), Content);
			// Sound.Play indexes the table filled here, so this must run before any sound plays.
			Sound.Load (Content);
		}

		protected override void UnloadContent ()
		{
		}

		protected override void Update (GameTime gameTime)
		{
			var deltaMS = (float)gameTime.ElapsedGameTime.TotalMilliseconds;

			var kstate = Keyboard.GetState ();

			if (kstate.IsKeyDown (Keys.Escape)) {
				Exit ();
			}

			// Pressed is called every frame, held or not, so it can see the key's release.
			if (km.Pressed (kstate.IsKeyDown (Keys.M))) {
				Sound.ToggleMute ();
			}

			if (gameOver) {
				// R is read directly, not edge-detected; Restart clears gameOver, so it runs only
				// once.
				if (kstate.IsKeyDown (Keys.R)) {
					Restart ();
				}
			} else {
				if (kstate.IsKeyDown (Keys.Up)) {
					// Thrust of 0.0044 per ms outweighs the 0.0022 gravity in Player.Update, so
					// holding Up gives a net upward pull of 0.0022 per ms.
					player.vel.Y -= 0.0044f * deltaMS;
				}


				if (kspace.Pressed (kstate.IsKeyDown (Keys.Space))) {
					// The egg starts at offset (20,23) from the player's top-left and gets 1.2
					// times the player's velocity; Egg then halves the vertical part and adds
					// scrolling.
					eggs.Add (new Egg (new Vector2 (player.pos.X + 20, player.pos.Y + 23), eggTex, player.vel * 1.2f));
				}

				for (int i = 0; i < world.birds.Count; i++) {
					// The player's box is 24×4 = 96 by 12×4 = 48 pixels, the scaled sprite frame.
					if (world.birds [i].Collides (player.pos, Player.BIRD_SIZE * 2 * Player.SCALE, Player.BIRD_SIZE * Player.SCALE)) {
						// The loop keeps going after a hit; GameOver ignores repeated calls.
						GameOver ();
					}
				}



				for (int i = 0; i < world.things.Count; i++) {
					if (world.things [i].Collides (player.pos, Player.BIRD_SIZE * 2 * Player.SCALE, Player.BIRD_SIZE * Player.SCALE)) {
						GameOver ();
					}
				}

				// After each RemoveAt the index is stepped back, so the egg that slides into the
				// slot is not skipped.
				for (int i = 0; i < eggs.Count; i++) {
					bool hitBird = false;
					for (int j = 0; j < world.birds.Count; j++) {
						if (eggs [i].Collides (world.birds [j].pos, world.birds [j].Width, world.birds [j].Height)) {
							// The corpse is made before RemoveAt because it reads the bird's scale
							// and position.
							world.AddDeadBird (world.birds [j].scale, world.birds [j].pos);
							world.birds.RemoveAt (j);
							eggs.RemoveAt (i--);
							// Each bird shot down is replaced at once, so hits do not thin out the
							// enemies.
							world.MakeBird ();
							Sound.Play ("hit");
							hitBird = true;
							break;
						}
					}
                    // hitBird stops the removed egg's slot from being read again; only eggs whose
                    // y exceeds 295 are tested against ground objects.
                    if (!hitBird && eggs[i].pos.Y > 295)
                    {
                        for (int j = 0; j < world.things.Count; j++)
                        {
                            if (eggs[i].Collides(world.things[j].pos, world.things[j].Width, world.things[j].Height))
                            {
                                world.things.RemoveAt(j);
                                eggs.RemoveAt(i--);
                                world.ConstructThing();
                                // Score counts ground objects hit, not birds.
                                score++;

                                Sound.PlayRandomExplosion();
                                break;
                            }
                        }
                    }
				}

				// The player moves after the collision tests, so those tests used the previous
				// frame's position.
				if (player.Update (deltaMS)) {
					GameOver ();
				}
			}




			// Eggs whose Update says they landed are removed.
			for (int i = 0; i < eggs.Count; i++) {
				// Eggs and the world keep updating after game over, so in-flight eggs land and the
				// player's corpse falls.
				if (eggs [i].Update (deltaMS)) {
					eggs.RemoveAt (i--);
				}
			}
			world.Update (deltaMS);

			base.Update (gameTime);
		}

		protected override void Draw (GameTime gameTime)
		{
			GraphicsDevice.Clear (Color.CornflowerBlue);

			// Deferred mode draws in call order, so later calls appear on top; PointClamp keeps
			// the scaled pixel art sharp.
			spriteBatch.Begin (SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null);
			world.Draw (spriteBatch);
			for (int i = 0; i < eggs.Count; i++) {
				eggs [i].Draw (spriteBatch);
			}
			// The live player is hidden on game over; its corpse in the world's dead-bird list is
			// drawn instead.
			if (gameOver) {
				spriteBatch.DrawString (largeFont, "Game over!", new Vector2 (130, 25), Color.Red);
				spriteBatch.DrawString (font, "Score: " + score, new Vector2 (350, 120), Color.White);
				spriteBatch.DrawString (font, "Press \"R\" to try again", new Vector2 (278, 300), Color.White);
			} else {
				player.Draw (spriteBatch);
				spriteBatch.DrawString (font, "Score: " + score, new Vector2 (20, 20), Color.White);
			}

			spriteBatch.End ();

			base.Draw (gameTime);
		}

		private void GameOver ()
		{
			// A frame can find several crashes at once; only the first ends the run.
			if (gameOver) {
				return;
			}
			// The corpse uses the player's texture at Player.SCALE and starts where the player
			// died.
			world.AddDeadPlayer (player.pos, player.tex);
			Sound.Play ("hit");
			// Clearing the detector means a Space key still held after restart counts as a new
			// press.
			kspace.Reset ();
			gameOver = true;
		}

		/// <summary>
		/// Eggs in flight are dropped with the old list, and the world and player are rebuilt to
		/// their starting state.
		/// </summary>
		private void Restart() {
			score = 0;
			gameOver = false;
			world.Restart ();
			eggs = new List<Egg> (50);
			player.BeAliveAgain ();
		}

		/// <summary>
		/// Fills a width×height array with one color and uploads it, giving a solid rectangle
		/// texture.
		/// </summary>
		public static Texture2D GenerateTexture (GraphicsDevice dev, int width, int height, Color color)
		{
			var tex = new Texture2D (dev, width, height);
			var data = new Color[width * height];
			for (int i = 0; i < data.Length; i++)
				data [i] = color;
			tex.SetData<Color> (data);
			return tex;
		}


	}

	internal class Player
	{

		/// <summary>
		/// Frames are 24×12 pixels stacked vertically, so a frame's top row is its index times
		/// BIRD_SIZE.
		/// </summary>
		public const byte BIRD_SIZE = 12, BIRD_FRAMES = 2;
		const ushort BIRD_ANIM_TIME = 216;
		public const byte SCALE = 4;
		public Texture2D tex;
		public Vector2 pos,
						 vel;
		float ftime;
		byte fframe;
		Rectangle rect = new Rectangle (0, 0, BIRD_SIZE * 2, BIRD_SIZE);
		bool fdir = true;


		public Player (Texture2D texture)
		{
			tex = texture;
			pos = new Vector2 (401, 60);
		}

		public void BeAliveAgain ()
		{
			pos = new Vector2 (401, 60);
			ftime = 0;
			fframe = 0;
			rect.Y = 0;
			fdir = true;
			vel = Vector2.Zero;
		}

		public bool Update (float delta)
		{
			// Every 216 ms the frame steps back and forth through 0,1,2,1,0, using rows 0, 12 and
			// 24; leftover time past 216 is discarded.
			if ((ftime += delta) >= BIRD_ANIM_TIME) {
				ftime = 0;
				if (fdir) {
					if (++fframe == BIRD_FRAMES) {
						fdir = false;
					}
				} else if (--fframe == 0) {
					fdir = true;
				}
				rect.Y = fframe * BIRD_SIZE;
			}

			//Create y motion 
			pos += vel * delta;
			// Death when the top goes above 0 or the bottom reaches 480 − 95 = 385; with a
			// 48-pixel height, that means pos.Y ≥ 337.
			if (pos.Y < 0 || pos.Y + BIRD_SIZE * SCALE >= Game.ScreenHeight - World.GRASS_DEPTH) {
				return true;
			}
			// Gravity is added after the bounds check, so it affects the next frame's move.
			vel.Y += 0.0022f * delta;
			return false;
		}

		public void Draw (SpriteBatch sb)
		{
			sb.Draw (tex, pos, rect, Color.White, 0, Vector2.Zero, SCALE, SpriteEffects.None, 0);
		}
	}

	internal class EvilBird
	{
		const byte BIRD_SIZE = 12, BIRD_FRAMES = 2;
		const ushort BIRD_ANIM_TIME = 216;


		private Texture2D tex;
		public float scale;

		public Vector2 pos, vel;
		float ftime;
		byte fframe;
		Rectangle rect = new Rectangle (0, 0, BIRD_SIZE * 2, BIRD_SIZE);
		bool fdir = true;

		public EvilBird (Texture2D texture, int x, float xVel)
		{
			tex = texture;
			// Scale ranges from 2.5 up to about 3.85.
			scale = 2.5f + (float) (Game.ran.NextDouble () * 1.3521f);
			// The bottom stays above y 353; at scale 3 the height is 36, so y falls in [0, 317).
			pos = new Vector2 (x, Game.ran.Next (0, 353 - (int)(BIRD_SIZE * scale)));
			vel = new Vector2 (xVel, 0);
		}

		public bool Update (float delta)
		{
			if ((ftime += delta) >= BIRD_ANIM_TIME) {
				ftime = 0;
				if (fdir) {
					if (++fframe == BIRD_FRAMES) {
						fdir = false;
					}
				} else if (--fframe == 0) {
					fdir = true;
				}
				rect.Y = fframe * BIRD_SIZE;
			}
			pos += vel * delta;
			// True once the bird's right edge has passed the left side of the screen.
			return pos.X + Width < 0;
		}

        public int Width
        {
            get { return (int)(scale * BIRD_SIZE * 2); }
        }

        public int Height
        {
            get { return (int)(scale * BIRD_SIZE); }
        }

		/// <summary>
		/// An axis-aligned box overlap; the strict comparisons mean boxes that only touch at an
		/// edge do not collide.
		/// </summary>
		public bool Collides (Vector2 t, int width, int height)
		{
			return t.X + width > pos.X && t.X < pos.X + Width && t.Y + height > pos.Y && t.Y < pos.Y + Height;
		}

		public void Draw (SpriteBatch sb)
		{
			sb.Draw (tex, pos, rect, Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
		}
	}

	internal class DeadBird
	{
		private float rot;
		private float rotInc;
		private float scale;
		private Vector2 pos, vel;
		private Texture2D tex;
		/// <summary>
		/// Uses the third sprite row (y = 24), the same row reached by the flap animation.
		/// </summary>
		private Rectangle rect = new Rectangle (0, Player.BIRD_SIZE * 2, Player.BIRD_SIZE * 2, Player.BIRD_SIZE);


		public DeadBird (float rotationInc, float _scale, Vector2 position, Texture2D texture)
		{
			rotInc = rotationInc;
			scale = _scale;
			pos = position;
			tex = texture;
			// Drifts left at 0.271 per ms, a little slower than the ground scrolls, then falls
			// under gravity.
			vel = new Vector2 (-0.271f, 0);
		}

		public bool Update (float delta)
		{
			pos += vel * delta;
			vel.Y += Game.GRAVITY * delta;
			// Rotation grows by a fixed step per frame, not scaled by delta.
			rot += rotInc;

            return pos.Y + tex.Width * scale >= Game.ScreenHeight;
		}

		public void Draw (SpriteBatch sb)
		{
			sb.Draw (tex, pos, rect, Color.White, rot, Vector2.Zero, scale, SpriteEffects.None, 0);
		}
	}

    internal class Thing
    {
        private float scale;
        private Texture2D tex;
        public Vector2 pos;



        public int Width
        {
            get { return (int)(tex.Width * scale); }
        }

        public int Height
        {
            get { return (int)(tex.Height * scale); }
        }

        public Thing(Texture2D texture, int x)
        {
            // Scale ranges from 2.7 up to 4.1.
            scale = 2.7f + (float)(Game.ran.NextDouble() * 1.4);
            // The bottom edge sits 10 to 84 pixels above the screen bottom, inside the 95-pixel
            // grass band.
            pos = new Vector2(x, Game.ScreenHeight - texture.Height * scale - Game.ran.Next(10, 85));
            tex = texture;
        }

        public bool Update(float delta)
        {
            // Moves left and, in the same expression, reports whether the right edge has passed x
            // 0.
            return (pos.X += Game.SCROLL_AMOUNT * delta) + tex.Width * scale < 0;
        }

        public void Draw(SpriteBatch sb)
        {
            sb.Draw(tex, pos, null, Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
        }

        public bool Collides(Vector2 t, int width, int height)
        {
            return t.X + width > pos.X && t.X < pos.X + Width && t.Y + height > pos.Y && t.Y < pos.Y + Height;
        }
    }

    internal class World
    {
        public const byte GRASS_DEPTH = 95;


        float time;
        float reqBirdTime = 3200;
        public List<Thing> things = new List<Thing> (50);
        public List<EvilBird> birds = new List<EvilBird> (100);
		List<DeadBird> deadBirds = new List<DeadBird> (32);
		Vector2 grassPos = new Vector2 (0, Game.ScreenHeight - World.GRASS_DEPTH);
		Texture2D grass, bird;
		Texture2D[] texThings;
		/// <summary>
		/// Starts at 0 and only decreases, so NextDouble × adddiff is zero or negative; after 60 s
		/// it is −0.18, letting new birds fly up to 0.18 px/ms faster.
		/// </summary>
		float adddiff;

        public World(Texture2D grassTexture, ContentManager c)
        {
            grass = grassTexture;
            texThings = new Texture2D[] { 
                c.Load <Texture2D> ("building"), c.Load <Texture2D> ("tree"), c.Load <Texture2D> ("shed")
            };
			bird = c.Load <Texture2D> ("evil bird");


			// The world starts with two enemies and 16 ground objects; Restart rebuilds the same.
			for (byte i = 0; i < 2; i++) {
				MakeBird ();
			}
            for (byte i = 0; i < 16; i++)
            {
                ConstructThing();
            }

        }

		public void Restart() {
			adddiff = 0;
			reqBirdTime = 3200;
			things = new List<Thing> (50);
			birds = new List<EvilBird> (100);
			deadBirds = new List<DeadBird> (32);
			for (byte i = 0; i < 2; i++) {
				MakeBird ();
			}
			for (byte i = 0; i < 16; i++) {
				ConstructThing ();
			}
		}

		public void AddDeadBird(float scale, Vector2 pos) {
			// Spin per frame is between 0.00001 and 0.01499 radians.
			deadBirds.Add (new DeadBird (Game.ran.Next (1, 1500) / 100000.0f, scale, pos, bird));
		}

		public void AddDeadPlayer(Vector2 pos, Texture2D tex) {
			deadBirds.Add (new DeadBird (Game.ran.Next (1, 1000) / 100000.0f, Player.SCALE, pos, tex));
		}

        public void ConstructThing()
        {
            // Picks one of the three textures and a start x from 800 to 1599, off the right edge.
            things.Add(new Thing(texThings[Game.ran.Next(0, texThings.Length)], Game.ScreenWidth + (int)(Game.ScreenWidth * Game.ran.NextDouble())));
        }
		public void MakeBird() {
			// Speed is the scroll rate ±100/1500 (±0.0667) plus the growing negative adddiff
			// share.
			birds.Add (new EvilBird (bird, Game.ScreenWidth + (int)(Game.ScreenWidth * Game.ran.NextDouble ()), Game.SCROLL_AMOUNT + ((Game.ran.Next(-100, 101) / 1500.0f)) + (float)(Game.ran.NextDouble() * adddiff)));
		}

        public void Update(float delta)
        {
            for (int i = 0; i < things.Count; i++)
            {
                if (things[i].Update(delta))
                {
                    things.RemoveAt(i--);
                    ConstructThing();
                }
            }
			// Enemies leaving the left edge are replaced, so their count holds steady.
			for (int i = 0; i < birds.Count; i++) {
				if (birds [i].Update (delta)) {
					birds.RemoveAt (i--);
					this.MakeBird ();
				}
			}
			for (int i = 0; i < deadBirds.Count; i++) {
				deadBirds [i].Update (delta);
			}
			// adddiff drops by 0.00000301 per millisecond, so newly spawned birds can fly faster
			// over time.
			adddiff -= 0.00000301f * delta;
            // Extra enemies are only added while fewer than 16 exist.
            if ((time += delta) >= reqBirdTime && birds.Count < 16)
            {
				// The interval shrinks by its own log base 2.25239: 3200 loses about 9.9, giving
				// roughly 3190.
				reqBirdTime -= (float)Math.Log (reqBirdTime, 2.25239f); //Makes game harder

                time = 0;
                this.MakeBird ();
            }
        }

        /// <summary>
        /// Grass first, then ground objects, corpses and live birds, so live enemies are drawn on
        /// top.
        /// </summary>
        public void Draw(SpriteBatch sb)
        {
			sb.Draw (grass, grassPos, Color.White);
            for (int i = 0; i < things.Count; i++)
            {
                things [i].Draw (sb);
            }
			for (int i = 0; i < deadBirds.Count; i++) {
				deadBirds [i].Draw (sb);
			}
			for (int i = 0; i < birds.Count; i++) {
				birds [i].Draw (sb);
			}
        }
    }

	internal class Egg
	{
		public const float EGGSCROLLAMOUNT = -0.287f;
		/// <summary>
		/// 4 × 0.75 = 3.
		/// </summary>
		private const float SCALE = Player.SCALE * 0.75f;
 
		public Vector2 pos;
		private Vector2 vel;
		private Texture2D tex;
		private float rot, inc;

		public Egg (Vector2 position, Texture2D texture, Vector2 velocity)
		{
			pos = position;
			tex = texture;
			rot = MathHelper.PiOver2;
			// Nested bounds pick a random ceiling: inner 5 gives 150, middle 70 gives 170, so inc
			// is below 170/100000 radians per ms.
			inc = (Game.ran.Next (1, 100 + Game.ran.Next (0, 100 + Game.ran.Next (0, 100) * 10))) / 100000.0f;
			// Horizontal speed is the thrower's plus −0.287 plus up to ±0.02 jitter; vertical
			// speed is halved.
			vel = new Vector2 (velocity.X + EGGSCROLLAMOUNT + (float)((Game.ran.NextDouble () - 0.5) / 25), velocity.Y / 2);
		}



		public bool Collides (Vector2 t, int width, int height)
		{

			// The hitbox is 18×18 pixels centred on pos.
			return t.X + width > pos.X - 9 && t.X < pos.X + 9 && t.Y + height > pos.Y - 9 && t.Y < pos.Y + 9;
		}

		public bool Update (float delta)
		{
			rot += inc * delta;
			pos += vel * delta;
			vel.Y += Game.GRAVITY * delta;
			// Lands once pos.Y − 21 ≥ 404, that is pos.Y ≥ 425.
			return pos.Y - 7 * SCALE >= 404;
		}

		public void Draw (SpriteBatch sb)
		{
			// Rotates about texel (3,4) at pos, so pos acts as the pivot that the centred hitbox
			// uses.
			sb.Draw (tex, pos, null, Color.White, rot, new Vector2 (3, 4), SCALE, SpriteEffects.None, 0);
		}
	}

    internal class KeyPressed
    {
        private bool prev;

        public void Reset()
        {
            prev = false;
        }

        /// <summary>
        /// True only on the first frame the key is down; it must be called every frame to see
        /// releases.
        /// </summary>
        public bool Pressed(bool down)
        {
            if (down)
            {
                if (!prev)
                {
                    prev = true;
                    return true;
                }
            }
            else if (prev)
            {
                prev = false;
            }
            return false;
        }
    }

    /// <summary>
    /// For simple playing and muting sound
    /// </summary>
    internal static class Sound
    {

        #region Private Members

        private static bool mute = false;

        private static IDictionary<string, SoundEffect> sounds = new Dictionary<string, SoundEffect>();

        #endregion

        /// <summary>
        /// Loads a sound
        /// </summary>
        /// <param name="c">the content manager to load the sound in</param>
        public static void Load(ContentManager c)
        {
            sounds["explosion0"] = c.Load <SoundEffect>("explosion");
            sounds["explosion1"] = c.Load<SoundEffect>("anotherexplosion");
            sounds["hit"] = c.Load <SoundEffect> ("hit");
        }

        /// <summary>
        /// Toggle boolean mute
        /// </summary>
        public static void ToggleMute()
        {
            mute = !mute;
        }

        /// <summary>
        /// Plays sound of specified name, unless muted
        /// </summary>
        /// <param name="name">indexer to name of sound to play</param>
        public static void Play(string name)
        {
			if (!mute) {
				// Pitch varies randomly between −0.2 and 0.2; the dictionary indexer throws for a
				// name not loaded.
				sounds [name].Play (1f, Game.ran.Next (-20, 21) / 100.0f, 0);
			}
        }

        public static void PlayRandomExplosion()
        {
            // Next(0,2) yields 0 or 1, matching the two explosion keys.
            Play("explosion" + Game.ran.Next(0, 2));
        }
    }
}
