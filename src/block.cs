/*
 * Defines the falling obstacles: a HitBox that always collides as a rectangle, draws a stretched
 * bitmap instead of a filled shape, and erases its whole rectangle with the background colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperPlane
{
    class block:HitBox
    {
        /// <summary>
        /// Draw stretches this image to the block's size, 144 x 32 as set in Form1_Load.
        /// </summary>
        public Bitmap blockMap = Properties.Resources.block;//方块的图片
        //构造函数
        public block(Point xy, Size wh,  objTypes oType, int Speed, Color mcolor):base(xy,wh,oType,Speed,mcolor)
        {
        }
        /// <summary>
        /// Both shape types are ignored, so a block tests as a rectangle even against a circle.
        /// </summary>
        public override bool hit(HitBox BB)
        {
            return RectangleAndRectangle(BB);
        }
        public override void Draw(IntPtr winHandle)
        {
            //图片绘制装置
            using (Graphics graph = Graphics.FromHwnd(winHandle))
            {
                //绘制位置
                Rectangle rec = new Rectangle(location, size);
                //绘制图片
                graph.DrawImage(blockMap, rec);
            }
        }
        public override void Erase(IntPtr winHandle)
        {
            //矩形绘制装置
            using (Graphics graph = Graphics.FromHwnd(winHandle))
            using (SolidBrush brush = new SolidBrush(GameField.BackColor))
            {
                //绘制区域(矩形) 
                Rectangle rec = new Rectangle(location, size);
                //擦除区域（使用与背景一样的颜色）
                graph.FillRectangle(brush, rec); 
            }
        }
        
    }
}
