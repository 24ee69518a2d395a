/*
 * Checks each job of the game window in turn: its starting controls, Start, scrolling and scoring,
 * steering, losing a life, pausing, the slider and the blog link. Every test opens a form through
 * Game.Shown or Game.Started, which clear or preset the static GameField. It then drives the form
 * with button clicks and calls to its private handlers, and reads private fields back by name. The
 * using block disposes each form before the next test.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using static SuperPlane.Tests.Game;

namespace SuperPlane.Tests
{
    // One test for each job of ../shared/JOBS.md.
    public class JobTests
    {
        [Fact]
        public void StartOpensTheWindowAndHandsTheFieldToGameField()
        {
            using (Form1 form = Shown())
            {
                PictureBox field = Get<PictureBox>(form, "pictureBox1");
                Assert.StartsWith("极品蜜蜂", form.Text);
                Assert.Equal("5/5", Get<Label>(form, "t_life").Text);
                Assert.Equal(5, Get<ProgressBar>(form, "progressBar1").Value);
                Assert.Equal("0", Get<Label>(form, "t_score").Text);
                Assert.Equal(5, Get<TrackBar>(form, "trackBar1").Value);
                Assert.True(Get<Button>(form, "b_start").Enabled);
                Assert.False(Get<Button>(form, "b_stop").Enabled);
                Assert.NotNull(Get<PictureBox>(form, "pictureBox2").Image);
                Assert.Equal("Blog", Get<LinkLabel>(form, "linkLabel2").Text);
                // The form gives the static GameField the picture box's handle and size as soon as
                // it is shown, before Start is pressed.
                Assert.Equal(field.Handle, GameField.winHandle);
                Assert.Equal(SystemColors.ControlDark, GameField.BackColor);
                Assert.Equal(field.Size, new Size(GameField.Width, GameField.Height));
                // 144x32 is the block size that the spawn positions in the later tests rest on: x
                // = Width - 144 on the right and y = -32 above the top.
                Assert.Equal(new Size(144, 32), GameField.aabbSize);
                Assert.Equal(Color.Red, GameField.aabbColor);
            }
        }

        [Fact]
        public void StartMakesAPlaneAndRunsTheTimer()
        {
            using (Form1 form = Shown())
            {
                // The slider is read on Start: 3 gives level 30, and 8 gives 80 in the slider
                // test. Start also sets the preset score of 70 back to 0.
                Get<TrackBar>(form, "trackBar1").Value = 3;
                GameField.score = 70;
                Click(form, "b_start");
                Plane plane = Get<Plane>(form, "myplane");
                // The parts keep fixed offsets from the plane: nose +40 in x (137), wing +25 in y
                // (540), tail +13 and +84 (110, 599).
                Assert.Equal(new Point(97, 515), plane.location);
                Assert.Equal(new Point(137, 515), plane.NoseBox.location);
                Assert.Equal(new Point(97, 540), plane.WingBox.location);
                Assert.Equal(new Point(110, 599), plane.TailBox.location);
                Assert.Equal("5/5", Get<Label>(form, "t_life").Text);
                Assert.Equal(0, GameField.score);
                Assert.Equal(30, GameField.level);
                Assert.True(Get<Timer>(form, "timer1").Enabled);
                Assert.False(Get<Button>(form, "b_start").Enabled);
                Assert.True(Get<Button>(form, "b_stop").Enabled);
            }
        }

        [Fact]
        public void TicksScrollTheBlocksAndScoreEachSpawnSlot()
        {
            using (Form1 form = Started())
            {
                // At level -1 every spawn slot keeps its block, so exactly one block appears.
                GameField.level = -1;
                Tick(form, 20);
                block spawned = Assert.Single(GameField.myQueue);
                // The block still sits at y = -32 after twenty ticks, so it was placed on the last
                // one. The next tick moves it down by speed.
                Assert.Equal(new Point(GameField.Width - 144, -32), spawned.location);
                Assert.Equal(10, GameField.score);
                Tick(form);
                Assert.Equal(-32 + GameField.speed, spawned.location.Y);
                Assert.Equal("10", Get<Label>(form, "t_score").Text);
            }
        }

        [Fact]
        public void ArrowKeysSteerThePlane()
        {
            using (Form1 form = Started())
            {
                Plane plane = Get<Plane>(form, "myplane");
                // ProcessDialogKey returns false for arrows. Each press moves the plane 30: the
                // wing goes 97 to 67 on Left and 540 to 570 on Down. Right then Up bring all three
                // boxes back to their start points.
                Assert.False(Key(form, Keys.Left));
                Assert.Equal(new Point(67, 540), plane.WingBox.location);
                Key(form, Keys.Down);
                Assert.Equal(new Point(67, 570), plane.WingBox.location);
                Key(form, Keys.Right);
                Key(form, Keys.Up);
                Assert.Equal(new Point(97, 540), plane.WingBox.location);
                Assert.Equal(new Point(137, 515), plane.NoseBox.location);
                Assert.Equal(new Point(110, 599), plane.TailBox.location);
            }
        }

        [Fact]
        public void AHitCostsALife()
        {
            using (Form1 form = Started())
            {
                // This block spans y 530 to 562 and x 97 to 241, so it overlaps the wing box at
                // (97, 540), and one tick finds the hit.
                GameField.myQueue.Enqueue(Block(97, 530));
                Tick(form);
                Assert.Equal(4, Get<ProgressBar>(form, "progressBar1").Value);
                Assert.Equal("4/5", Get<Label>(form, "t_life").Text);
            }
        }

        [Fact]
        public void PauseStopsTheTimerAndStartResumesTheSameGame()
        {
            using (Form1 form = Started())
            {
                Plane plane = Get<Plane>(form, "myplane");
                Key(form, Keys.Left);
                GameField.score = 40;
                Click(form, "b_stop");
                Assert.False(Get<Timer>(form, "timer1").Enabled);
                Assert.True(Get<Button>(form, "b_start").Enabled);
                Assert.False(Get<Button>(form, "b_stop").Enabled);
                // Start on a paused game keeps the plane object, its moved position, the score and
                // the lives. A first Start, by contrast, reset the score.
                Click(form, "b_start");
                Assert.True(Get<Timer>(form, "timer1").Enabled);
                Assert.Same(plane, Get<Plane>(form, "myplane"));
                Assert.Equal(67, plane.WingBox.location.X);
                Assert.Equal(40, GameField.score);
                Assert.Equal("5/5", Get<Label>(form, "t_life").Text);
            }
        }

        [Fact]
        public void TheSliderSetsLevelAndTickInterval()
        {
            using (Form1 form = Shown())
            {
                // Setting Value does not raise Scroll, so the handler is called directly. Value 8
                // gives level 80 and a tick interval of 70.
                Get<TrackBar>(form, "trackBar1").Value = 8;
                Call(form, "trackBar1_Scroll", form, EventArgs.Empty);
                Assert.Equal(80, GameField.level);
                Assert.Equal(70, Get<Timer>(form, "timer1").Interval);
            }
        }

        // Needs stubs/ first on PATH, as the README's commands put it.
        [Fact]
        public void TheBlogLinkStartsTheBrowserStandIn()
        {
            using (Form1 form = Shown())
            {
                LinkLabel link = Get<LinkLabel>(form, "linkLabel2");
                // The handler gets the label's first link. The test passes as long as the call
                // throws nothing.
                Call(form, "linkLabel2_LinkClicked", link, new LinkLabelLinkClickedEventArgs(link.Links[0]));
            }
        }
    }
}
