/*
 * Checks the rules behind the jobs. HitBox decides overlaps for rectangles and circles. The plane
 * is held inside the field and scrolls the field instead of climbing past mid-field.
 * GameField.check places 144x32 spawn slots on alternating sides, scores them, keeps them by level
 * and drops blocks that leave the bottom. A hit sends the plane back to wait, and the last life
 * ends the game. Tests start a game through Game.Started and then set GameField's static fields
 * directly to reach each case.
 */
using System.Collections;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static SuperPlane.Tests.Game;

namespace SuperPlane.Tests
{
    // The rules that the jobs rest on.
    public class RuleTests
    {
        [Fact]
        public void BoxesOverlapWhenTheirEdgesTouch()
        {
            HitBox box = new HitBox(new Point(0, 0), new Size(16, 16), HitBox.objTypes.Rectangle, 10, Color.Blue);
            // The 16x16 box spans 0 to 16, so a block at x = 16 shares its edge and hits, while x
            // = 17 leaves a one-pixel gap.
            Assert.True(box.hit(Block(16, 0)));
            Assert.False(box.hit(Block(17, 0)));
            Assert.True(box.hit(Block(0, 16)));
            Assert.False(box.hit(Block(0, 17)));
        }

        [Fact]
        public void CirclesHitByTheDistanceBetweenTheirCentres()
        {
            HitBox circle = new HitBox(new Point(0, 0), new Size(20, 20), HitBox.objTypes.Circle, 10, Color.Blue);
            // The centres (10, 10) and (19, 19) are about 12.7 apart, within the 20 that two
            // 20-wide circles reach together.
            Assert.True(circle.hit(new HitBox(new Point(9, 9), new Size(20, 20), HitBox.objTypes.Circle, 10, Color.Blue)));

            HitBox rectangle = new HitBox(new Point(0, 0), new Size(144, 32), HitBox.objTypes.Rectangle, 10, Color.Blue);
            // This circle's centre (72, 16) is the rectangle's own centre.
            HitBox inside = new HitBox(new Point(62, 6), new Size(20, 20), HitBox.objTypes.Circle, 10, Color.Blue);
            // Centre (150, 38) lies about 8.5 from the rectangle corner (144, 32). nearCorner's
            // centre (152, 40) lies about 11.3 away and misses, even though its 20x20 square
            // overlaps that corner. Each pair is tested both ways round.
            HitBox corner = new HitBox(new Point(140, 28), new Size(20, 20), HitBox.objTypes.Circle, 10, Color.Blue);
            HitBox nearCorner = new HitBox(new Point(142, 30), new Size(20, 20), HitBox.objTypes.Circle, 10, Color.Blue);
            Assert.True(inside.hit(rectangle) && rectangle.hit(inside));
            Assert.True(corner.hit(rectangle) && rectangle.hit(corner));
            Assert.False(nearCorner.hit(rectangle) || rectangle.hit(nearCorner));
        }

        [Fact]
        public void ThePlaneStopsAtTheFieldEdgesAndScrollsTheFieldAboveMidField()
        {
            using (Form1 form = Started())
            {
                Plane plane = Get<Plane>(form, "myplane");
                plane.setLocation(10, 400);
                // From wing x 10, Left would give -20. The wing is held at 0, and the nose and
                // tail keep their offsets of 40 and 13.
                Key(form, Keys.Left);
                Assert.Equal(new[] { 40, 0, 13 }, new[] { plane.NoseBox.location.X, plane.WingBox.location.X, plane.TailBox.location.X });
                Key(form, Keys.Left);
                Assert.Equal(0, plane.WingBox.location.X);

                // The right limit is Width - 96 for the wing box's x, the mirror of 0 on the left.
                int right = GameField.Width - 96;
                plane.setLocation(right - 10, 400);
                Key(form, Keys.Right);
                Assert.Equal(new[] { right + 40, right, right + 13 }, new[] { plane.NoseBox.location.X, plane.WingBox.location.X, plane.TailBox.location.X });
                Key(form, Keys.Right);
                Assert.Equal(right, plane.WingBox.location.X);

                // With the nose at Height - 100, Down leaves it where it is.
                plane.setLocation(97, GameField.Height - 100);
                Key(form, Keys.Down);
                Assert.Equal(GameField.Height - 100, plane.NoseBox.location.Y);

                // Above mid-field, Up leaves the plane still and moves every queued block and topY
                // down by 2 * speed instead.
                plane.setLocation(97, GameField.Height / 2 - 100);
                block queued = Block(0, 0);
                GameField.myQueue.Enqueue(queued);
                Key(form, Keys.Up);
                Assert.Equal(GameField.Height / 2 - 100, plane.NoseBox.location.Y);
                Assert.Equal(2 * GameField.speed, queued.location.Y);
                Assert.Equal(2 * GameField.speed, GameField.topY);
            }
        }

        [Fact]
        public void SpawnSlotsAlternateSidesScoreTenAndAreKeptAboveLevel()
        {
            using (Form1 form = Started())
            {
                Plane plane = Get<Plane>(form, "myplane");
                // At level -1 each slot is kept. A topY of 2 * planeHeight makes check open a
                // slot, and topY then restarts at -32, one block height above the top.
                GameField.level = -1;
                GameField.topY = 2 * GameField.planeHeight;
                GameField.check(plane);
                Assert.Equal(-32, GameField.topY);
                GameField.topY = 2 * GameField.planeHeight;
                GameField.check(plane);
                // Started set left to true, so the first slot goes right (Width - 144) and the
                // next one left (x 0). Each slot adds 10 to the score.
                Assert.Equal(new[] { GameField.Width - 144, 0 }, GameField.myQueue.ToArray().Select(b => b.location.X));
                Assert.Equal(20, GameField.score);

                // At level 100 no block is kept, yet the slot still scores 10.
                GameField.level = 100;
                GameField.topY = 2 * GameField.planeHeight;
                GameField.check(plane);
                Assert.Equal(2, GameField.myQueue.Count);
                Assert.Equal(30, GameField.score);
            }
        }

        [Fact]
        public void ABlockLeavesTheQueueOnlyBelowTheField()
        {
            using (Form1 form = Started())
            {
                Plane plane = Get<Plane>(form, "myplane");
                // A block whose y equals Height stays queued. Peek returns the queued block
                // itself, so Y++ moves it one pixel below the field, and check then drops it.
                GameField.myQueue.Enqueue(Block(0, GameField.Height));
                GameField.check(plane);
                Assert.Single(GameField.myQueue);
                GameField.myQueue.Peek().location.Y++;
                GameField.check(plane);
                Assert.Empty(GameField.myQueue);
            }
        }

        [Fact]
        public void AHitSendsThePlaneBackToWaitFiftyTicksAsPlane2()
        {
            using (Form1 form = Started())
            {
                Plane plane = Get<Plane>(form, "myplane");
                // Pixel (0, 0) tells the two images apart; the next assertion proves they differ
                // there.
                Color waiting = Properties.Resources.plane2.GetPixel(0, 0);
                Assert.NotEqual(waiting, plane.planeMap.GetPixel(0, 0));
                GameField.myQueue.Enqueue(Block(97, 530));
                Tick(form);
                // The hit moves the nose to Height - 109 and swaps in plane2.
                Assert.Equal(GameField.Height - 109, plane.NoseBox.location.Y);
                Assert.Equal(waiting, plane.planeMap.GetPixel(0, 0));

                // The block scrolls through the plane during the wait and costs nothing.
                Tick(form, 49);
                Assert.Equal(waiting, plane.planeMap.GetPixel(0, 0));
                // The fiftieth tick after the hit restores the normal image. The life count is
                // still 4/5, so the overlap during the wait did not count.
                Tick(form);
                Assert.Equal(Properties.Resources.plane.GetPixel(0, 0), plane.planeMap.GetPixel(0, 0));
                Assert.Equal("4/5", Get<Label>(form, "t_life").Text);
            }
        }

        [Fact]
        public void TheLastLifeEndsTheGameAndStartBeginsANewOne()
        {
            using (Form1 form = Started())
            {
                // A progress bar at 1 makes this hit cost the last life.
                Get<ProgressBar>(form, "progressBar1").Value = 1;
                GameField.myQueue.Enqueue(Block(97, 530));
                string message = null;
                // This timer runs on the same UI thread. While Tick has the game-over form open,
                // the timer reads that form's private msgbox_text and closes it, so Tick can
                // return.
                Timer closer = new Timer { Interval = 50 };
                closer.Tick += (s, e) =>
                {
                    // OpenForms is copied first because closing a form removes it from that
                    // collection mid-loop.
                    foreach (Form open in new ArrayList(Application.OpenForms))
                    {
                        if (open == form)
                            continue;
                        message = (string)open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open);
                        open.Close();
                    }
                };
                closer.Start();
                Tick(form);
                closer.Dispose();

                Assert.Equal("Game Over!", message);
                Assert.Equal("0/5", Get<Label>(form, "t_life").Text);
                Assert.False(Get<Timer>(form, "timer1").Enabled);
                Assert.Empty(GameField.myQueue);
                Assert.True(Get<Button>(form, "b_start").Enabled);
                Assert.False(Get<Button>(form, "b_stop").Enabled);

                // After game over, Start begins afresh with 5 lives and a running timer.
                Click(form, "b_start");
                Assert.Equal("5/5", Get<Label>(form, "t_life").Text);
                Assert.Equal(5, Get<ProgressBar>(form, "progressBar1").Value);
                Assert.True(Get<Timer>(form, "timer1").Enabled);
            }
        }
    }
}
