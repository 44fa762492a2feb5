/*
 * Builds rectangles from sizes and points, and draws the 64×32 toolbar images that show the
 * current thickness, colour and font. The images use Pool.sfCenter for their labels, and the
 * thickness image also uses Pool.CurDash, so both should be set before these are drawn.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace PdfEditer
{
    public class Tools
    {
        /// <summary>
        /// Fits src's shape into des and centres it. Landscape src keeps des's width and portrait
        /// or square src keeps des's height. For example, des 100×100 and src 200×100 give height
        /// 100*100/200 = 50, Y = 25, so the result is (0,25,100,50).
        /// </summary>
        public static Rectangle GenRectangle(Size des, Size src)
        {
            Rectangle rect = new Rectangle(0, 0, des.Width, des.Height);
            if (src.Width > src.Height)
            {
                rect.Height = des.Width * src.Height / src.Width;
                rect.Y = (des.Height - rect.Height) / 2;
            }
            else
            {
                rect.Width = des.Height * src.Width / src.Height;
                rect.X = (des.Width - rect.Width) / 2;
            }
            return rect;
        }
        /// <summary>
        /// Normalises two corners dragged in any direction: (10,5) and (3,8) give (3,5,7,3).
        /// </summary>
        public static Rectangle GenRectangle(Point P1, Point P2)
        {
            int x, cx, y, cy;
            if (P1.X < P2.X)
            {
                x = P1.X; cx = P2.X;
            }
            else
            {
                x = P2.X; cx = P1.X;
            }
            if (P1.Y < P2.Y)
            {
                y = P1.Y; cy = P2.Y;
            }
            else
            {
                y = P2.Y; cy = P1.Y;
            }
            return new Rectangle(x, y, cx-x, cy-y);
        }
        /// <summary>
        /// A bounding box of all points. An empty list gives an empty rectangle, and a single point
        /// gives zero width and height.
        /// </summary>
        public static Rectangle GenRectangle(List<Point> points)
        {
            if (points.Count == 0) return new Rectangle();
            int x = int.MaxValue, cx = int.MinValue;
            int y = int.MaxValue, cy = int.MinValue;
            for (int i = 0; i < points.Count; i++)
            {
                if (points[i].X < x) x = points[i].X;
                if (points[i].X > cx) cx = points[i].X;
                if (points[i].Y < y) y = points[i].Y;
                if (points[i].Y > cy) cy = points[i].Y;
            }
            return new Rectangle(x, y, cx - x, cy - y);
        }

        public static Bitmap GetThickImg(int thick)
        {
            Bitmap b = new Bitmap(64, 32);
            Graphics g = Graphics.FromImage(b);
            // The line sits below the label. With height 32 and thickness 2, yLine = 16 + (16-2)/2
            // = 23, then +1 = 24. With thickness 20 the first step is skipped, so yLine = 16 + 10
            // = 26.
            int yLine = b.Height / 2;
            if (yLine > thick) yLine += (yLine - thick) / 2;
            yLine += thick / 2;
            Pen p = new Pen(Color.Black, thick);
            p.DashStyle = Pool.CurDash;
            g.DrawLine(p, new Point(2, yLine), new Point(b.Width - 4, yLine));
            p.Dispose();
            using (Font f = new Font("宋体", 10))
            using (SolidBrush sb = new SolidBrush(Color.Black))
                g.DrawString(thick+" px", f, sb, new RectangleF(0, 2, b.Width, b.Height/2), Pool.sfCenter);
            g.Save();
            g.Dispose();
            return b;
        }
        public static Bitmap GetColorImg(Color clr)
        {
            Bitmap b = new Bitmap(64, 32);
            Graphics g = Graphics.FromImage(b);
            using (SolidBrush cb = new SolidBrush(clr))
                g.FillRectangle(cb, new Rectangle((b.Width - b.Height / 2 + 4) / 2, b.Height / 2 + 2, b.Height / 2 - 4, b.Height / 2 - 4));
            using (Font f = new Font("宋体", 10))
            using (SolidBrush sb = new SolidBrush(Color.Black))
                g.DrawString("颜 色", f, sb, new RectangleF(0, 2, b.Width, b.Height/2), Pool.sfCenter);
            g.Save();
            g.Dispose();
            return b;
        }
        public static Bitmap GetFontImg(Font ft)
        {
            Bitmap b = new Bitmap(64, 32);
            Graphics g = Graphics.FromImage(b);
            using (Font f = new Font("宋体", 9, ft.Style))
            using (SolidBrush sb = new SolidBrush(Color.Black))
                g.DrawString(ft.FontFamily.Name + ":" + (int)ft.Size, f, sb, new RectangleF(0, 0, b.Width, b.Height), Pool.sfCenter);
            g.Save();
            g.Dispose();
            return b;
        }
    }
}
