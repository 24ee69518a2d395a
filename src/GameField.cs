/*
 * Holds the shared game state in static fields and scrolls the field. down moves every queued
 * block by one step and adds that step to topY. check then tests the plane against each block,
 * drops the oldest block once it is below the field, and spawns a new row when topY reaches twice
 * the plane height. Form1 fills the size, colour and handle fields on load, and Plane and HitBox
 * read winHandle, BackColor, Width and Height when they draw and clamp.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SuperPlane
{
    class GameField
    {
        public static IntPtr winHandle;//主窗口的句柄
        public static Color BackColor;//主窗口的背景色
        public static int planeWidth, planeHeight;//飞机的高度|宽度
        public static int Width, Height;//场景的高度|宽度
        public static System.Media.SoundPlayer sound = new System.Media.SoundPlayer();//播放背景音乐
        public static Queue<block> myQueue = new Queue<block>();//方块队列
        public static int life = 5;//生命值
        public static int speed = 10;//游戏速度，值为10时，即场景下降10，即为方块下移10
        public static int topY = 0;//方块队列与主窗口上边框的距离
        public static bool left = true;//间接控制主窗口产生方块的位置
        public static int level = 50;//方块产生概率
        public static int score = 0;//玩家获得的分数
        public static Size aabbSize;//游戏窗口产生的方块的大小
        public static Color aabbColor;//主窗口产生的方块的颜色
     
        //游戏背景下降
        public static bool down(Plane pl)
        {
            //方块队列下降speed
            foreach (block v in myQueue)
            {
                v.down();
            }
            //方块与主窗口上边框的距离+speed 
            topY += speed;
            // Returns true as soon as any part of the plane touches a block; in that case no block
            // is dequeued or spawned this step.
            return check(pl);
        }
        //上面的方法的重载，上移飞机时使用
        public static bool down(Plane pl, int newSpeed)
        {
            foreach (block v in myQueue)
            {
                v.down(newSpeed);
            }
            topY += newSpeed;
            return check(pl);
        }
        //判断飞机和方块是否碰撞，以及方块队列更新
        public static bool check(Plane pl)
        {
            //方块队列遍历
            foreach (HitBox v in myQueue)
            {
                //飞机的三个部件分别和方块碰撞
                if (pl.NoseBox.hit(v) || pl.WingBox.hit(v) || pl.TailBox.hit(v))
                    return true;
            }
            //方块队列不为空，并且队首的方块已经离开主窗口的话，则队首出队
            if (myQueue.Count > 0)
            {
                // Only the head is tested, so at most one block leaves per step; all blocks move
                // together and are enqueued in spawn order, so the head is the lowest.
                block firstBlock = myQueue.Peek();
                if (firstBlock.location.Y > Height)
                    myQueue.Dequeue();
            }
            //如果方块与主窗口上边框的距离大于飞机高度的两倍，则产生新方块
            if (topY >= 2 * planeHeight)
            {
                Point loca;//用来确定方块产生的位置
                //方块类
                block BB;
                //如果left为真，则将方块产生的位置定为右边
                if (left)
                    loca = new Point(Width - aabbSize.Width, -aabbSize.Height);
                //否则将方块产生的位置定为左边
                else
                    loca = new Point(0, -aabbSize.Height);
                // topY is reset to this block's Y, -32 for 32-pixel blocks, so with speed 10 and
                // planeHeight 100 the next row is due after 24 normal steps (-32 + 240 >= 200).
                BB = new block(loca, aabbSize, HitBox.objTypes.Rectangle, speed, aabbColor);
                
                //计数器加10
                score += 10;
                //按照level概率产生数字
                Random rd = new Random();
                // Next(101) yields 0 to 100, so level 50 queues a block for draws 51 to 100, about
                // half the time. The score and the left/right alternation advance even when no
                // block is queued.
                if (rd.Next(101) > level)
                    myQueue.Enqueue(BB);
                //方块产生位置左右交替
                left = !left;
                //与主窗口上边框的距离更新
                topY = BB.location.Y;
            }
            //游戏继续进行
            return false;
        }
    }
}
