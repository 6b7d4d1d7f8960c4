/*
 * Checks how frame time drives motion and spawning: velocity grows with the exact frame length,
 * spawned birds stay clear of the grass, and a dropped egg is gone after it lands.
 */
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace LD32.Tests
{
    public class MotionTests : GameTest
    {
        [Fact]
        public void FrameTimeKeepsItsFraction()
        {
            var before = game.Player.vel.Y;
            game.Frame(16.5);
            // The half millisecond must count: the expected change is 0.0022 × 16.5 = 0.0363, not
            // the 0.0352 a 16 ms frame would give.
            Assert.Equal(0.0022f * 16.5f, game.Player.vel.Y - before, 5);
        }

        [Fact]
        public void EvilBirdsStayAboveTheGrass()
        {
            for (int i = 0; i < 200; i++)
                game.World.MakeBird();
            Assert.DoesNotContain(game.World.birds, b => b.pos.Y + b.Height > 352);
        }

        [Fact]
        public void LandedEggsAreRemoved()
        {
            // With nothing to hit, the egg can leave only by landing; 125 frames of 16 ms give it
            // 2000 ms.
            game.World.things.Clear();
            game.World.birds.Clear();
            game.Frame(16, Keys.Space);
            Assert.Single(game.Eggs);
            for (int i = 0; i < 125; i++)
                game.Frame(16);
            Assert.Empty(game.Eggs);
        }
    }
}
