/*
 * Represents the player's plane as one bitmap drawn over three rectangular hit boxes: nose, wing
 * and tail. Every move erases the bitmap, shifts all three boxes, both location and centre, by the
 * plane's own speed of 30, redraws, and then tests each box against every queued block. Drawing
 * and erasing take the position from the boxes, with the left edge at the wing's X minus 7 and the
 * top at the nose's Y. Climbing in the upper half scrolls the field instead of moving the plane.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperPlane
{
    class Plane
    {
        //飞机由三个碰撞盒组成
        public HitBox NoseBox, WingBox, TailBox;
        //飞机的坐标
        public Point location;
        /// <summary>
        /// Moves here step by this value and ignore the boxes' own speed fields and
        /// GameField.speed.
        /// </summary>
        public int speed = 30;//飞机初始速度
        /// <summary>
        /// Erase and Draw both use this bitmap, its size and its image, at the wing's X minus 7, so
        /// swapping it in setWait changes what both cover.
        /// </summary>
        public Bitmap planeMap = Properties.Resources.plane;//飞机地图
        //构造函数
        public Plane(Point loca, HitBox nose, HitBox wing, HitBox tail)
        {
            NoseBox = nose;
            WingBox = wing;
            TailBox = tail;
            location = loca;
        }
        //飞机的坐标就是其地图的左上顶点坐标
        public void setLocation(int x, int y)
        {
            Erase(GameField.winHandle);
            // The same offsets Form1 uses when it builds the plane at (97, 515), so the three
            // parts keep their layout. The centres are recomputed from location because the boxes'
            // own move methods are bypassed.
            NoseBox.location = new Point(x + 40, y);
            WingBox.location = new Point(x, y + 25);
            TailBox.location = new Point(x + 13, y + 84);
            NoseBox.centerX = NoseBox.location.X + (int)(NoseBox.size.Width * 0.5);
            NoseBox.centerY = NoseBox.location.Y + (int)(NoseBox.size.Height * 0.5);
            WingBox.centerX = WingBox.location.X + (int)(WingBox.size.Width * 0.5);
            WingBox.centerY = WingBox.location.Y + (int)(WingBox.size.Height * 0.5);
            TailBox.centerX = TailBox.location.X + (int)(TailBox.size.Width * 0.5);
            TailBox.centerY = TailBox.location.Y + (int)(TailBox.size.Height * 0.5);
            Draw(GameField.winHandle);
        }
        //将飞机的地图换成飞机停止状态，此时飞机正在升起
        public void setWait(bool wait)
        {
            // The waiting bitmap is shown while Form1 counts down its wait frames; setWait(false)
            // brings back the normal one.
            planeMap.Dispose();
            if (wait)
                planeMap = Properties.Resources.plane2;
            else
                planeMap = Properties.Resources.plane;
        }
        //碰撞函数都是bool值，如果碰撞则需要重绘游戏
        //1：Plane向上移动
        public bool up()
        {
            // Above the midline, 311 pixels down in a 622-pixel field, the plane stays put and the
            // field scrolls by twice GameField.speed, 20 by default, which is how climbing earns
            // score; below it the plane rises by 30.
            bool isHit = false;
            //如果飞机已到场景上半部，则场景整体下降（相对移动），否则飞机上移
            if (WingBox.location.Y < GameField.Height * 0.5)
                isHit = GameField.down(this, GameField.speed * 2);
            else
            {
                Erase(GameField.winHandle);
                NoseBox.location.Y -= speed;
                WingBox.location.Y -= speed;
                TailBox.location.Y -= speed;
                NoseBox.centerY -= speed;
                WingBox.centerY -= speed;
                TailBox.centerY -= speed;
                Draw(GameField.winHandle);
                // The collision is tested after the move is drawn, so the plane is shown
                // overlapping the block it hit.
                isHit = hit();
            }
            return isHit;
        }
        //2:Plane向左移动
        public bool left()
        {
            // The wing's X is the plane's left edge. At 0 or less nothing moves, and a step that
            // would cross 0 snaps the boxes to the edge: a wing at 20 would reach -10, so it is
            // set to 0, with the nose at 40 and the tail at 13.
            Erase(GameField.winHandle);
            //如果Plane在最左端，不移动
            if (WingBox.location.X <= 0);
            else if (WingBox.location.X - speed < 0)
            {
                //碰左边框，修正Plane左移的坐标误差
                NoseBox.location.X = 40;
                WingBox.location.X = 0;
                TailBox.location.X = 13;
                // All three boxes are centred on the same vertical line, at half the 96-pixel wing
                // width: 40 + 8, 0 + 48 and 13 + 35 all give 48.
                NoseBox.centerX = 48;
                WingBox.centerX = 48;
                TailBox.centerX = 48;
            }
            else
            {
                NoseBox.location.X -= speed;
                WingBox.location.X -= speed;
                TailBox.location.X -= speed;
                NoseBox.centerX -= speed;
                WingBox.centerX -= speed;
                TailBox.centerX -= speed;
            }
            Draw(GameField.winHandle);
            return hit();
        }
        //3：向右移动类似于向左
        public bool right()
        {
            Erase(GameField.winHandle);
            // The test uses the wing's right side. In the 291-pixel field the wing can sit at most
            // at X 195, so a step from 180 to 210 overshoots and is pulled back to 195.
            if (WingBox.location.X + WingBox.size.Width >= GameField.Width);
            else
            {
                NoseBox.location.X += speed;
                WingBox.location.X += speed;
                TailBox.location.X += speed;
                NoseBox.centerX += speed;
                WingBox.centerX += speed;
                TailBox.centerX += speed;
                //碰右边框，修正Plane右移的坐标误差
                if (WingBox.location.X + WingBox.size.Width > GameField.Width)
                {
                    NoseBox.location.X = GameField.Width - NoseBox.size.Width - 40;
                    WingBox.location.X = GameField.Width - WingBox.size.Width;
                    TailBox.location.X = GameField.Width - TailBox.size.Width - 13;
                    NoseBox.centerX = GameField.Width - 48;
                    WingBox.centerX = GameField.Width - 48;
                    TailBox.centerX = GameField.Width - 48;
                }
            }
            Draw(GameField.winHandle);
            return hit();
        }
        //4:Plane落下
        public bool down()
        {
            Erase(GameField.winHandle);
            // The nose's bottom is the plane's bottom: in the launch layout 515 + 100 equals the
            // tail's 599 + 16.
            if (NoseBox.location.Y + NoseBox.size.Height >= GameField.Height);
            else
            {
                NoseBox.location.Y += speed;
                WingBox.location.Y += speed;
                TailBox.location.Y += speed;
                NoseBox.centerY += speed;
                WingBox.centerY += speed;
                TailBox.centerY += speed;
            }
            Draw(GameField.winHandle);
            return hit();
        }
        //判断Plane是否撞击方块
        public bool hit()
        {
            //方块队列遍历
            foreach (HitBox v in GameField.myQueue)
            {
                //Plane的三个部件与方块是否有碰撞
                if (NoseBox.hit(v) || WingBox.hit(v) || TailBox.hit(v))
                    return true;
            }
            // The first overlapping block returns true; an empty queue gives false.
            return false;
        }
        //取消绘图
        public void Erase(IntPtr winHandle)
        {
            //绘图区域为当前Plane地图区域
            Rectangle rec = new Rectangle(new Point(WingBox.location.X - 7, NoseBox.location.Y), planeMap.Size);
            //矩形绘制装置
            using (Graphics graph = Graphics.FromHwnd(winHandle))
            using (SolidBrush brush = new SolidBrush(GameField.BackColor))
            {
                //矩形绘制（用背景色绘制，可起到擦除效果）
                graph.FillRectangle(brush, rec);
            }
        }
        //开始绘图(只是从坐标开始绘制飞机的地图）
        
        public void Draw(IntPtr winHandle)
        {
            //矩形绘制装置
            using (Graphics graph = Graphics.FromHwnd(winHandle))
            {
                //绘制图片-地图
                graph.DrawImageUnscaled(planeMap, new Point(WingBox.location.X-7, NoseBox.location.Y));
            }
        }
    }
}
