/*
 * Checks how World updates the level without any player input: things and birds scroll left and
 * are replaced once they leave, extra birds join on a shrinking interval, and later birds are
 * faster. Update is called directly with a length in ms or through a whole game frame.
 */
using System.Linq;
using Xunit;
using LD32___Attempt_two;

namespace LD32.Tests
{
    public class WorldTests : GameTest
    {
        [Fact]
        public void ThingsAndBirdsScrollLeftAndAreReplacedWhenTheyLeave()
        {
            var world = game.World;
            var thing = world.things[0];
            var bird = world.birds[0];
            var thingX = thing.pos.X;
            var birdX = bird.pos.X;
            game.Frame(16);
            // A thing moves exactly SCROLL_AMOUNT per ms; a bird only has to move left, since its
            // speed is its own.
            Assert.Equal(thingX + Game.SCROLL_AMOUNT * 16, thing.pos.X, 3);
            Assert.True(bird.pos.X < birdX);

            thing.pos.X = -1000;
            bird.pos.X = -1000;
            game.Frame(0);
            Assert.DoesNotContain(thing, world.things);
            Assert.DoesNotContain(bird, world.birds);
            Assert.Equal(16, world.things.Count);
            Assert.Equal(2, world.birds.Count);
            // Replacements go at the end of each list and start at or beyond the right edge of the
            // screen.
            Assert.True(world.things[15].pos.X >= Game.ScreenWidth && world.birds[1].pos.X >= Game.ScreenWidth);
        }

        [Fact]
        public void ABirdJoinsOnAShrinkingIntervalUpToSixteen()
        {
            var world = game.World;
            world.Update(3200);
            Assert.Equal(3, world.birds.Count);
            var interval = TestGame.Field<float>(world, "reqBirdTime");
            // After one interval a third bird has joined, and the next interval is a little
            // shorter than 3200.
            Assert.InRange(interval, 3185f, 3199f);
            world.Update(interval - 1);
            Assert.Equal(3, world.birds.Count);
            world.Update(1);
            Assert.Equal(4, world.birds.Count);
            for (int i = 0; i < 200; i++)
                world.Update(500);
            // After 100 s of play, birds stop joining at 16.
            Assert.Equal(16, world.birds.Count);
        }

        [Fact]
        public void NewBirdsGetFasterOverARun()
        {
            var world = game.World;
            // MonoGame caps a frame at 500 ms.
            for (int i = 0; i < 200; i++)
                world.Update(500);
            world.birds.Clear();
            for (int i = 0; i < 100; i++)
                world.MakeBird();
            // The average over 100 new birds smooths out each bird's random speed.
            Assert.True(world.birds.Average(b => b.vel.X) < Game.SCROLL_AMOUNT - 0.1f);
        }
    }
}
