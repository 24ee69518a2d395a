/*
 * Describes an axis-aligned rectangle or circle that moves by its own speed, draws itself through
 * a window handle and tests overlap with another such shape. Position is kept twice, as the
 * top-left location and as centerX/centerY, and each move method here updates both. The collision
 * tests read only centres and half-extents, while drawing reads only location and size. hit picks
 * a test from the pair of shape types, and any pairing that involves ellipse falls back to the
 * rectangle test.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperPlane
{
    class HitBox
    {
        /// <summary>
        /// Circle and ellipse both draw with FillEllipse; only hit tells them apart, and it treats
        /// ellipse as a rectangle.
        /// </summary>
        public enum objTypes { Circle = 1, Rectangle = 2, ellipse = 3 };
        //碰撞盒的左上顶点
        public Point location;
        public Size size;
        public int speed;
        public Color myColor;
        //碰撞盒的类型为矩形还是椭圆形
        public objTypes objType;
        /// <summary>
        /// Derived in the constructor by integer halving, so an odd width such as 15 gives extentX
        /// 7.
        /// </summary>
        public float centerX, centerY, extentX, extentY;
        //碰撞类
        public HitBox(Point xy, Size wh, objTypes oType, int Speed, Color mcolor)
        {
            // For the plane's wing, (97, 540) and 96 x 16 give centre (145, 548) and extents 48
            // and 8.
            location = xy;
            size = wh;
            //碰撞盒的中心点
            centerX = xy.X + wh.Width / 2;
            centerY = xy.Y + wh.Height / 2;
            //碰撞盒的区域伸展至中心点的长度（矩形的长，圆形的半径）
            extentX = wh.Width / 2;
            extentY = wh.Height / 2;
            //碰撞盒的形状
            objType = oType;
            speed = Speed;
            myColor = mcolor;
        }
        /*碰撞函数*/
        public virtual bool hit(HitBox BB)
        {
            // The pairing is chosen from this box's type first, then BB's; block overrides hit and
            // always uses the rectangle test.
            if (this.objType == objTypes.Rectangle && BB.objType == objTypes.Rectangle) return RectangleAndRectangle(BB);
            else if (this.objType == objTypes.Circle && BB.objType == objTypes.Circle) return CircleAndCircle(BB);
            else if (this.objType == objTypes.Circle && BB.objType == objTypes.Rectangle) return CircleAndRectangle(BB);
            else if (this.objType == objTypes.Rectangle && BB.objType == objTypes.Circle) return RectangleAndCircle(BB);
            return RectangleAndRectangle(BB);
        }
        /// <summary>
        /// Rejects first when the centres are further apart than the summed extents on either axis,
        /// then compares the squared centre distance with the squared sum of the radii.
        /// </summary>
        public bool CircleAndCircle(HitBox BB)
        {
            // The radius is taken from extentX only. Example: extents 10 + 10 with dx = dy = 9
            // gives 20 x 20 = 400 > 81 + 81, so it counts as a hit.
            float differenceX = Math.Abs(centerX - BB.centerX);
            float differenceY = Math.Abs(centerY - BB.centerY);
            //判断是否有碰撞发生
            if (extentX + BB.extentX < differenceX || extentY + BB.extentY < differenceY) return false;
            //比较平方，不开根号，减少因精确度而引起的误差
            return (extentX + BB.extentX) * (extentX + BB.extentX) > differenceX * differenceX + differenceY * differenceY;
        }
        /// <summary>
        /// Treats this box as the circle, with radius extentX, and BB as the rectangle. Example:
        /// radius 10, rectangle extents 20 and 5, centres 25 apart across and 12 down give gaps 5
        /// and 7; 10 is not above 5 + 7, but 100 &gt; 25 + 49, so it is a hit.
        /// </summary>
        public bool CircleAndRectangle(HitBox BB)
        {
            float differenceX = Math.Abs(centerX - BB.centerX);
            float differenceY = Math.Abs(centerY - BB.centerY);
            float differenceZaddX, differenceZaddY;//矩形顶点与圆心点的X、Y轴差距总和
            if (extentX + BB.extentX < differenceX || extentY + BB.extentY < differenceY) return false;//判断是否有碰撞发生
            // These are the gaps between this circle's centre and the rectangle's nearest edges on
            // each axis, 0 where the centre lies between those edges.
            differenceZaddX = Math.Max(0, differenceX - BB.extentX);//判断是否圆心与矩形相接触
            differenceZaddY = Math.Max(0, differenceY - BB.extentY);
            // A circle whose radius exceeds the sum of both gaps is accepted without the
            // distance test.
            if (extentX > differenceZaddX + differenceZaddY) return true;
            //比较平方，不开根号，减少因精确度而引起的误差
            return extentX * extentX > differenceZaddX * differenceZaddX + differenceZaddY * differenceZaddY;
        }
        /// <summary>
        /// Same test as CircleAndRectangle with the roles swapped: this box's extents give the
        /// gaps, and BB.extentX is the circle's radius.
        /// </summary>
        public bool RectangleAndCircle(HitBox BB)
        {
            float differenceX = Math.Abs(centerX - BB.centerX);
            float differenceY = Math.Abs(centerY - BB.centerY);
            float differenceZaddX, differenceZaddY;//矩形顶点与圆心点的X、Y轴差距总和
            if (extentX + BB.extentX < differenceX || extentY + BB.extentY < differenceY) return false;//判断是否有碰撞发生
            differenceZaddX = Math.Max(0, differenceX - extentX);//判断是否圆心与矩形相接触
            differenceZaddY = Math.Max(0, differenceY - extentY);
            if (BB.extentX > differenceZaddX + differenceZaddY) return true;
            //比较平方，不开根号，减少因精确度而引起的误差
            return BB.extentX * BB.extentX > differenceZaddX * differenceZaddX + differenceZaddY * differenceZaddY;
        }
        /// <summary>
        /// Touching edges count as a hit because the rejection uses strict less-than. Example: the
        /// wing, with extents 48 and 8, and a block, with extents 72 and 16, collide when their
        /// centres are within 120 across and 24 down.
        /// </summary>
        public bool RectangleAndRectangle(HitBox BB)
        {
            float differenceX = Math.Abs(centerX - BB.centerX);
            float differenceY = Math.Abs(centerY - BB.centerY);
            //判断是否有碰撞发生
            if (extentX + BB.extentX < differenceX || extentY + BB.extentY < differenceY) return false;
            return true;
        }

        //将移动形状往上移speed大小
        public void up()
        {
            // Every move erases at the old place, shifts location and centre by the same amount
            // and redraws, so the drawn shape and the collision data stay aligned.
            Erase(GameField.winHandle);
            location.Y -= speed;
            centerY -= speed;
            Draw(GameField.winHandle);
        }
        //将移动形状往下移speed大小
        public void down()
        {
            Erase(GameField.winHandle);
            location.Y += speed;
            centerY += speed;
            Draw(GameField.winHandle);
        }
        //将移动形状往下移newSpeed大小
        public void down(int newSpeed)
        {
            // Used by GameField.down when the plane climbs; only the step size differs from
            // down().
            Erase(GameField.winHandle);
            location.Y += newSpeed;
            centerY += newSpeed;
            Draw(GameField.winHandle);
        }
        //将移动形状往左移speed大小
        public void left()
        {
            Erase(GameField.winHandle);
            location.X -= speed;
            centerX -= speed;
            Draw(GameField.winHandle);
        }
        //将移动形状往右移speed大小
        public void right()
        {
            Erase(GameField.winHandle);
            location.X += speed;
            centerX += speed;
            Draw(GameField.winHandle);
        }
        //绘制移动形状
        public virtual void Draw(IntPtr winHandle)
        {
            //矩形绘制装置
            using (Graphics graph = Graphics.FromHwnd(winHandle))
            using (SolidBrush brush = new SolidBrush(myColor))
            {
                //绘制区域(矩形) 
                Rectangle rec = new Rectangle(location, size);      
                //绘制矩形
                if (objType == objTypes.Rectangle)
                    graph.FillRectangle(brush, rec);
                //绘制圆形
                else
                    graph.FillEllipse(brush, rec);
            }

        }
        //擦除移动形状
        public virtual void Erase(IntPtr winHandle)
        {
            //矩形绘制装置
            using (Graphics graph = Graphics.FromHwnd(winHandle))
            using (SolidBrush brush = new SolidBrush(GameField.BackColor))
            {
                //绘制区域(矩形) 
                Rectangle rec = new Rectangle(location, size);      
                //擦除区域（使用与背景一样的颜色）
                if (objType == objTypes.Rectangle)
                    graph.FillRectangle(brush, rec);
                //绘制圆形
                else
                    graph.FillEllipse(brush, rec);        
            }
        }
    }
}
