/*
 * Runs the game window. On load it copies the drawing surface's handle, colour and size into the
 * static GameField settings, and Start builds the plane from three hit boxes. After that the timer
 * tick and the arrow keys drive play: each tick scrolls the field down, each arrow key moves the
 * plane, and either one can report a collision, which GameOver turns into the loss of one life.
 * While wait counts down after a hit, moves still run but collisions are not checked. Form1_Load
 * must run before Start, since the plane and blocks draw through GameField.winHandle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperPlane
{
    public partial class Form1 : Form
    {
        private Plane myplane; //飞机
        /// <summary>
        /// Set only when the last life is lost and cleared by the next Start; while it is true,
        /// collision results no longer reach GameOver.
        /// </summary>
        private bool gameOver = false;
        //wait：飞机被碰撞后，在屏幕上面停顿的帧数
        private int wait = 0;
        public Form1()
        {
            InitializeComponent();
        }
        private void Form1_Load(object sender, EventArgs e)
        {
            //将游戏场景pictureBox1窗口Handle传递给GameField中的winHandle（便于在游戏窗口快速绘图）
            GameField.winHandle = pictureBox1.Handle;
            // Erase paints moved shapes over with this colour, so it must match the picture box or
            // erased areas would show.
            GameField.BackColor = pictureBox1.BackColor;
            GameField.Width=pictureBox1.Width;
            GameField.Height = pictureBox1.Height;
            //程序加载时载入初始参数值
            GameField.planeWidth = 96;
            // GameField.check spawns a new row of blocks once topY reaches twice this height, so
            // 100 here gives rows 200 pixels apart.
            GameField.planeHeight = 100;
            GameField.aabbSize = new System.Drawing.Size(144, 32);
            GameField.aabbColor = System.Drawing.Color.Red;
            // The progress bar holds the remaining lives, so it starts from GameField.life, 5 by
            // default, and GameOver counts down on its value.
            progressBar1.Maximum = GameField.life;
            progressBar1.Value = GameField.life;
        }
 
        /// <summary>
        /// Starts a new game when there is no plane yet or the last game has ended; otherwise the
        /// plane is kept and only the timer resumes after a pause.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            //游戏尚未开始或已结束
            if (myplane == null || gameOver == true)
            {
                gameOver = false;
                progressBar1.Value = GameField.life;
                t_life.Text = "5/5";
                GameField.score = 0;
                // Ten times the track bar value becomes the spawn threshold in GameField.check:
                // the default value 5 gives level 50, so a block is queued only when a draw from 0
                // to 100 exceeds 50.
                GameField.level = trackBar1.Value*10;

                //获取主窗口里元素的信息，将组成飞机的三个元素对象传递给飞机对象
                HitBox BB1 = new HitBox(new Point(97 + 40, 515), new Size(16, 100), HitBox.objTypes.Rectangle, GameField.speed, Color.Blue);
                HitBox BB2 = new HitBox(new Point(97, 540), new Size(96, 16), HitBox.objTypes.Rectangle, GameField.speed, Color.Blue);
                HitBox BB3 = new HitBox(new Point(97 + 13, 599), new Size(70, 16), HitBox.objTypes.Rectangle, GameField.speed, Color.Blue);
                //创建飞机，组成飞机的部件对象
                myplane = new Plane(new Point(97, 515), BB1, BB2, BB3);
                //开始绘图
                myplane.Draw(GameField.winHandle);

                //开启计时器
                timer1.Start();
            }
            //游戏暂停后恢复
            else
                timer1.Start();
            b_start.Enabled = false;
            b_stop.Enabled = true;
            pictureBox1.Focus();//使其获取根据按键来移动飞机
        }

        /// <summary>
        /// Each tick shows the score, redraws the plane and scrolls every block down by
        /// GameField.speed through GameField.down, which may also spawn a new row.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            //计分系统（飞机上升得高度），每次+10
            t_score.Text = GameField.score.ToString();
            //飞机重绘
            myplane.Draw(GameField.winHandle);
            
            //wait=0:游戏正常进行(飞机没有暂停)
            if (wait <= 0)
            {
                //游戏场景整体往下降
                if (!gameOver && GameField.down(myplane))
                {
                    // Only this branch turns a collision into a lost life, so the plane can
                    // overlap blocks during the wait frames without further loss.
                    GameOver();
                }
            }
            //飞机暂停，但场景照样下降，wait是停顿的帧数
            else
            {
                // The collision result is ignored here, so the field keeps moving while the plane
                // waits.
                GameField.down(myplane);
                wait--;
                // When the countdown reaches zero the normal bitmap is restored and collisions
                // count again.
                if (wait == 0)
                    myplane.setWait(false);
            }
        }

        /// <summary>
        /// Pausing only stops the timer; button1_Click then sees a live plane with gameOver false
        /// and just restarts it. Arrow keys still reach ProcessDialogKey, so the plane can move
        /// while paused.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            b_start.Enabled = true;
            b_stop.Enabled = false;
        }

        //功能：捕获方向键替换过滤原来方向键的作用
        //参数keyData：方向键
        protected override bool ProcessDialogKey(Keys keyData)
        {
            //游戏正常进行
            if (myplane != null && wait ==0)
            {
                // In normal play each move returns whether the plane now overlaps a block; the
                // gameOver test stops lives being taken after the game has ended.
                switch (keyData)
                {
                    case Keys.Up:
                        // Above the field's midline, up scrolls the whole field by twice
                        // GameField.speed instead of moving the plane, so a key press can also
                        // spawn blocks and raise the score.
                        if (!gameOver && myplane.up())//判断是否撞击方块
                        {
                            GameOver();
                        }
                        break;
                    case Keys.Left:
                        if (!gameOver && myplane.left())
                        {
                            GameOver();
                        }
                        break;
                    case Keys.Right:
                        if (!gameOver && myplane.right())
                        {
                            GameOver();
                        }
                        break;
                    case Keys.Down:
                        if (!gameOver && myplane.down())
                        {
                            GameOver();
                        }
                        break;
                }
            }
            //游戏暂停，此时不用判断飞机是否碰撞，因为它停机状态
            //飞机停机状态下，也可以移动方向
            else if (myplane != null)
            {
                // During the wait frames the same moves run, but their collision results are
                // dropped.
                switch (keyData)
                {
                    case Keys.Up:
                        myplane.up();
                        break;
                    case Keys.Left:
                        myplane.left();
                        break;
                    case Keys.Right:
                        myplane.right();
                        break;
                    case Keys.Down:
                        myplane.down();
                        break;
                }
            }
            //使得主窗口pictureBox1获取方向键的响应 
            switch (keyData)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                    // Arrow keys are reported as unhandled here instead of going to the base
                    // handler, which would use them to move focus between controls.
                    return false;
            }
            return base.ProcessDialogKey(keyData);
        }
        //功能：生命值-1，若生命值为0，游戏结束，否则暂停
        public void GameOver()
        {
            // The guard makes a call after the game has ended, or with no lives left, do nothing.
            if (gameOver == false && progressBar1.Value > 0)
            {
               progressBar1.Value -= 1;
               t_life.Text = progressBar1.Value.ToString() + "/5";
               
               //游戏结束
               if (progressBar1.Value == 0)
               {
                   // Clearing the queue and refreshing the picture box leaves no blocks for the
                   // next game; the plane object stays until the next Start replaces it.
                   gameOver = true;

                   //方块队列清空
                   timer1.Stop();
                   GameField.myQueue.Clear();
                   pictureBox1.Refresh();
                   b_stop.Enabled = false;
                   b_start.Enabled = true;
                   MessageBox.Show("Game Over!");
               }
               //游戏未结束，暂停
               else
               {
                   reStart();
               }
           }

        }
        //功能：使飞机游戏在场景上部暂停wait帧数之后恢复运动
        public void reStart()
        {
            // The plane gets the waiting bitmap and moves to x 97, 109 pixels above the bottom;
            // with the 622-pixel picture box that is y 513.
            myplane.setWait(true);
            myplane.setLocation(97, GameField.Height - 109);
            // At 100 ms per tick, the interval trackBar1_Scroll sets for value 5, fifty frames
            // last about five seconds.
            wait = 50;
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            GameField.level = trackBar1.Value*10;
            // A higher value also shortens the tick: value 5 gives 150 - 50 = 100 ms, value 10
            // gives 50 ms. Until the track bar is moved, the timer keeps the interval it already
            // had.
            timer1.Interval = 150 - trackBar1.Value * 10;
            pictureBox1.Focus();
        }

        //跳到网页
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("iexplore.exe", "http://blog.example");
        }
    }
}
