/*
 * Plays the game through TestGame, one Update per Frame call with the listed keys held. Each test
 * checks one rule of a run: how it ends, egg drops, collisions, scoring, restarting, muting and
 * quitting. Private fields such as gameOver, score, deadBirds and Sound.mute are read by
 * reflection.
 */
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;
using LD32___Attempt_two;

namespace LD32.Tests
{
    public class PlayTests : GameTest
    {
        [Fact]
        public void UpLiftsBobAndFallingIntoTheGrassEndsTheRun()
        {
            // Emptying both lists means no collision can end the run before Bob falls into the
            // grass.
            game.World.birds.Clear();
            game.World.things.Clear();
            for (int i = 0; i < 5; i++)
                game.Frame(16, Keys.Up);
            Assert.True(game.Player.pos.Y < 60 && game.Player.vel.Y < 0);
            // The 200-frame limit (3200 ms) stops the loop if the run never ends.
            for (int i = 0; i < 200 && !game.Get<bool>("gameOver"); i++)
                game.Frame(16);
            Assert.True(game.Get<bool>("gameOver"));
            Assert.True(game.Player.pos.Y + 48 >= 480 - World.GRASS_DEPTH);
        }

        [Theory]
        [InlineData(-0.5f, true)]
        [InlineData(0f, false)]
        [InlineData(336.5f, false)]
        [InlineData(337f, true)]
        public void TheRunEndsAboveTheTopOrAtTheGrass(float y, bool ends)
        {
            // With zero velocity and a 0 ms frame, Bob stays where he is put, so only this
            // position decides the result. Bob is 48 tall, so at y 336.5 he keeps flying and at
            // 337 he touches the grass; y 0 is allowed and -0.5 is not.
            game.Player.pos = new Vector2(401, y);
            game.Player.vel = Vector2.Zero;
            game.Frame(0);
            Assert.Equal(ends, game.Get<bool>("gameOver"));
        }

        [Fact]
        public void SpaceDropsOneEggAPressAtBobsBellyWithHisVelocity()
        {
            game.Player.vel = new Vector2(0, 0.1f);
            game.Frame(0, Keys.Space);
            // Space is still held from the previous frame, so this frame drops no second egg.
            game.Frame(0, Keys.Space);
            var egg = Assert.Single(game.Eggs);
            Assert.Equal(game.Player.pos + new Vector2(20, 23), egg.pos);
            var y = egg.pos.Y;
            game.Frame(10);
            // Over 10 ms the egg falls 0.1 × 1.2 / 2 × 10 = 0.6.
            Assert.Equal(y + 0.1f * 1.2f / 2 * 10, egg.pos.Y, 4);
            // The frame before had no keys held, so this counts as a new press and drops a second
            // egg.
            game.Frame(0, Keys.Space);
            Assert.Equal(2, game.Eggs.Count);
        }

        [Fact]
        public void AnEggOnAnEvilBirdKillsItAndANewBirdComes()
        {
            var world = game.World;
            var bird = world.birds[0];
            game.Frame(0, Keys.Space);
            game.Eggs[0].pos = new Vector2(200, 200);
            bird.pos = new Vector2(195, 195);
            // The egg at (200, 200) overlaps the bird at (195, 195), so both are removed in this
            // frame.
            game.Frame(0);
            Assert.Empty(game.Eggs);
            Assert.DoesNotContain(bird, world.birds);
            // A replacement keeps the count at two, and hitting a bird adds nothing to the score.
            Assert.Equal(2, world.birds.Count);
            Assert.Equal(0u, game.Get<uint>("score"));
            var dead = Assert.Single(TestGame.Field<List<DeadBird>>(world, "deadBirds"));
            game.Frame(100);
            game.Frame(100);
            // Two 100 ms frames are enough for the dead bird to fall below where it was hit.
            Assert.True(TestGame.Field<Vector2>(dead, "pos").Y > 195);
        }

        // Eggs are tested against things only below y 295.
        [Theory]
        [InlineData(300f, true)]
        [InlineData(290f, false)]
        public void AnEggOnAThingBelow295ScoresAndANewThingComes(float y, bool hits)
        {
            var things = game.World.things;
            var thing = things[0];
            game.Frame(0, Keys.Space);
            game.Eggs[0].pos = new Vector2(200, y);
            thing.pos = new Vector2(195, y - 5);
            game.Frame(0);
            // At y 290 the boxes still overlap, but the thing stays and so does the egg, because
            // eggs are checked against things only further down.
            Assert.Equal(hits, !things.Contains(thing));
            // A hit thing is replaced, so the count stays 16.
            Assert.Equal(16, things.Count);
            Assert.Equal(hits ? 1u : 0u, game.Get<uint>("score"));
            Assert.Equal(hits ? 0 : 1, game.Eggs.Count);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void TouchingABirdOrAThingEndsTheRunAndBobTumbles(bool bird)
        {
            if (bird)
                game.World.birds[0].pos = game.Player.pos;
            else
                game.World.things[0].pos = game.Player.pos;
            game.Frame(0);
            Assert.True(game.Get<bool>("gameOver"));
            var dead = Assert.Single(TestGame.Field<List<DeadBird>>(game.World, "deadBirds"));
            // The dead bird drawn after the crash uses Bob's own texture.
            Assert.Same(game.Player.tex, TestGame.Field<Texture2D>(dead, "tex"));
        }

        // Bob's box is 96×48 and an egg's is 18×18 about its centre: boxes that only meet at an edge
        // don't touch.
        [Fact]
        public void CollisionBoxesTouchOnlyWhenTheyOverlap()
        {
            var birds = game.World.birds;
            game.Frame(0, Keys.Space);
            var egg = game.Eggs[0];
            egg.pos = new Vector2(200, 200);
            // The egg spans x 191 to 209, so a bird at x 209 only meets its edge; at 208 they
            // overlap.
            birds[1].pos = new Vector2(209, 195);
            game.Frame(0);
            Assert.Single(game.Eggs);
            birds[1].pos.X = 208;
            game.Frame(0);
            Assert.Empty(game.Eggs);

            // Bob's right edge is 96 past his position, so a bird there only meets it; one pixel
            // to the left counts as a hit.
            birds[0].pos = game.Player.pos + new Vector2(96, 0);
            game.Frame(0);
            Assert.False(game.Get<bool>("gameOver"));
            birds[0].pos.X -= 1;
            game.Frame(0);
            Assert.True(game.Get<bool>("gameOver"));
        }

        [Fact]
        public void RAfterGameOverStartsAFreshRun()
        {
            var world = game.World;
            game.Frame(0, Keys.Space);
            game.Eggs[0].pos = new Vector2(200, 300);
            world.things[0].pos = new Vector2(195, 295);
            game.Frame(0);
            // The frame before had no keys held, so this counts as a new press and drops a second
            // egg; the first one already scored 1 on the thing.
            game.Frame(0, Keys.Space);
            game.Eggs[0].pos = new Vector2(200, 100);
            world.MakeBird();
            world.birds[0].pos = game.Player.pos;
            // The run ends in this frame, and holding R in that same frame does not restart it.
            game.Frame(0, Keys.R);
            Assert.True(game.Get<bool>("gameOver"));
            Assert.Equal(1u, game.Get<uint>("score"));
            Assert.Single(game.Eggs);

            // R is still held, and now that the run is over it restarts the game.
            game.Frame(0, Keys.R);
            Assert.False(game.Get<bool>("gameOver"));
            Assert.Equal(0u, game.Get<uint>("score"));
            // The bird added by MakeBird is gone, and the new run has the starting counts and Bob
            // back at (401, 60).
            Assert.Equal(2, game.World.birds.Count);
            Assert.Equal(16, game.World.things.Count);
            Assert.Empty(game.Eggs);
            Assert.Equal(new Vector2(401, 60), game.Player.pos);
        }

        [Fact]
        public void MMutesAndUnmutesOncePerPress()
        {
            var mute = typeof(Sound).GetField("mute", BindingFlags.NonPublic | BindingFlags.Static);
            game.Frame(0, Keys.M);
            // Holding M over two frames toggles mute once.
            game.Frame(0, Keys.M);
            Assert.True((bool)mute.GetValue(null));
            game.Frame(0);
            // Releasing M for a frame makes the next press toggle mute back.
            game.Frame(0, Keys.M);
            Assert.False((bool)mute.GetValue(null));
        }

        [Fact]
        public void EscapeQuits()
        {
            game.Frame(0, Keys.Escape);
            Assert.True((bool)typeof(Microsoft.Xna.Framework.Game)
                .GetField("_shouldExit", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game));
        }
    }
}
