/*
 * Builds rounded-rectangle GraphicsPath outlines and fills button backgrounds with a vertical
 * gradient. Draw chooses a shape by orientation, may fill a small triangular arrow on one side,
 * then fills a path from DrawRoundRect or DrawRoundRectTop with the same brush, so the arrow and
 * the body share one gradient. The path builders use width and height as far-edge coordinates when
 * placing the corner arcs. Draw shrinks or shifts those values by a bias to leave room for the
 * arrow.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace combo_at.common_class
{
    /// <summary>
    /// 按钮绘制形状辅助类
    /// </summary>
    public class com_draw
    {
        public com_draw()
        {

        }
        /// <summary>
        /// 绘制圆角矩形
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width">矩形宽度</param>
        /// <param name="height">矩形高度</param>
        /// <param name="radius">圆角半径</param>
        /// <returns></returns>
        public static GraphicsPath DrawRoundRect(int x, int y, int width, int height, int radius)
        {
            GraphicsPath gp = new GraphicsPath();
            // Each corner arc's bounding square is radius on a side, so the curve itself has half
            // that radius. For (0,0,100,40,10) the squares sit at (0,0), (90,0), (90,30) and
            // (0,30). GraphicsPath joins consecutive arcs with straight lines, and CloseAllFigures
            // adds the final left edge.
            gp.AddArc(x, y, radius, radius, 180, 90);
            gp.AddArc(width - radius, y, radius, radius, 270, 90);
            gp.AddArc(width - radius, height - radius, radius, radius, 0, 90);
            gp.AddArc(x, height - radius, radius, radius, 90, 90);
            gp.CloseAllFigures();
            return gp;
        }
        /// <summary>
        /// 绘制圆角矩形，底部两个角为直角
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width">矩形宽度</param>
        /// <param name="height">矩形总高度</param>
        /// <param name="radius">圆角半径</param>
        /// <returns></returns>
        public static GraphicsPath DrawRoundRectTop(int x, int y, int width, int height, int radius)
        {
            GraphicsPath gp = new GraphicsPath();


            // Starts at the bottom-left corner and rises to where the top-left arc begins. There
            // are no bottom arcs, so CloseAllFigures draws a straight bottom edge back to this
            // point, which gives square lower corners.
            gp.AddLine(new PointF(x, y + height), new PointF(x, y + radius));

            gp.AddArc(x, y, radius, radius, 180, 90);
            gp.AddArc(width - radius, y, radius, radius, 270, 90);

            // The right edge drops from the level of the top-right arc to the bottom, at x +
            // width.
            gp.AddLine(new PointF(width + x, y + radius), new PointF( width + x, y + height));
            gp.AddLine(new PointF(width + x, y + radius), new PointF( width + x, y + height));

            gp.CloseAllFigures();
            return gp;
        }
        public static void Draw(Rectangle rectangle, Graphics g, int _radius, bool cusp, int orientation, Color begin_color, Color end_color)
        {
            // bias is the width kept clear for an arrow. It is 10 when an arrow is drawn;
            // otherwise the body keeps 2 trimmed from its right side.
            int bias = 2;
            //消除锯齿
            g.SmoothingMode = SmoothingMode.AntiAlias;

            //渐变色指的是色调，饱和度，亮度三个值的渐变
            //LinearGradientMode.Vertical垂直渐变
            LinearGradientBrush brush = new LinearGradientBrush(rectangle, begin_color, end_color, LinearGradientMode.Vertical);

            // When cusp is false nothing is filled and only the brush is disposed. An orientation
            // outside 0 to 3 also fills nothing.
            if (cusp)   //是否存在箭头
            {
                //箭头在右边
                if (orientation == 0)
                {
                    bias = 10;
                    // The triangle's base is 12 px left of rectangle.Width, from Y+10 to Y+30, and
                    // its tip is at rectangle.Width, Y+20, so it needs a button at least 30 px
                    // tall. The body ends at Width-10, so the base overlaps the body by 2 px and
                    // the tip sticks out.
                    PointF point1 = new PointF(rectangle.Width - 12, rectangle.Y + 10);

                    PointF point2 = new PointF(rectangle.Width - 12, rectangle.Y + 30);

                    PointF point3 = new PointF(rectangle.Width, rectangle.Y + 20);

                    var p = new PointF[] { point1, point2, point3 };
                    g.FillPolygon(brush, p);
                    using (GraphicsPath path = DrawRoundRect(rectangle.X, rectangle.Y, rectangle.Width - bias, rectangle.Height - 1, _radius))
                        g.FillPath(brush, path);

                }
                //箭头在左边
                else if (orientation == 1)
                {
                    bias = 10;
                    // This mirrors the right arrow: the tip is at x 0 and the base at x 12. The
                    // body starts at X+10, so the base overlaps it by 2 px.
                    PointF point1 = new PointF(12, rectangle.Y + 10);

                    PointF point2 = new PointF(12, rectangle.Y + 30);

                    PointF point3 = new PointF(0, rectangle.Y + 20);

                    var p = new PointF[] { point1, point2, point3 };
                    g.FillPolygon(brush, p);
                    // DrawRoundRect takes the right edge, so the body runs to the button's right side.
                    using (GraphicsPath path = DrawRoundRect(rectangle.X + bias, rectangle.Y, rectangle.Width, rectangle.Height - 1, _radius))
                        g.FillPath(brush, path);
                }
                //没有箭头四角圆角
                else if (orientation == 2)
                {
                    // bias is still 2 here, so the body loses 2 px on the right, and its bottom is
                    // raised by one pixel.
                    using (GraphicsPath path = DrawRoundRect(rectangle.X, rectangle.Y, rectangle.Width - bias, rectangle.Height - 1, _radius))
                        g.FillPath(brush, path);
                }
                //没有箭头上圆角下直角
                else if (orientation == 3)
                {
                    using (GraphicsPath path = DrawRoundRectTop(rectangle.X, rectangle.Y, rectangle.Width - bias, rectangle.Height - 1, _radius))
                        g.FillPath(brush, path);
                }
                

            }
            brush.Dispose();


        }


    }
}
