using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using LD32___Attempt_two;
using Game = LD32___Attempt_two.Game;

namespace LD32.Tests
{
    /// <summary>Each test gets a game of its own, disposed after it.</summary>
    public abstract class GameTest : IDisposable
    {
        internal readonly TestGame game = new TestGame();

        public void Dispose()
        {
            game.Dispose();
        }
    }

    /// <summary>
    /// The program's Game, started and loaded by one real frame, then driven frame by frame with
    /// the keys held as Keyboard.GetState reads them.
    /// </summary>
    class TestGame : Game
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public TestGame()
        {
            // A disposed game shuts MonoGame's sound down and leaves it marked as started; marking it
            // not started lets this game's sounds start it again.
            var state = typeof(SoundEffect).GetField("_systemState", BindingFlags.NonPublic | BindingFlags.Static);
            state.SetValue(null, Enum.ToObject(state.FieldType, 0));
            Game.ran = new Random(1);
            try
            {
                RunOneFrame();
            }
            catch
            {
                // A game left open breaks the next one's window.
                Dispose();
                throw;
            }
        }

        public void Frame(double ms, params Keys[] held)
        {
            // Each game's SDL platform hands Keyboard a list of its own, which its key events fill.
            var keys = (List<Keys>)typeof(Keyboard).GetField("_keys", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            keys.Clear();
            keys.AddRange(held);
            Update(new GameTime(TimeSpan.Zero, TimeSpan.FromMilliseconds(ms)));
        }

        public T Get<T>(string field)
        {
            return (T)typeof(Game).GetField(field, Private).GetValue(this);
        }

        /// <summary>A private field of one of the game's objects, read where the game keeps it.</summary>
        public static T Field<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Private).GetValue(owner);
        }

        public Player Player { get { return Get<Player>("player"); } }
        public World World { get { return Get<World>("world"); } }
        public List<Egg> Eggs { get { return Get<List<Egg>>("eggs"); } }
    }
}
