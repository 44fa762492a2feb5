/*
 * Ellipse mark drawn as an outline inscribed in Bounds, moved by the given offset, with the mark's
 * colour, thickness and dash style; it is valid only when Bounds is at least one pixel each way.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PdfEditer
{
	public class GdiEllipse : GdiObj
	{
		public GdiEllipse() => GdiType = GdiObjTypes.Ellipse;

		public override void InitBounds()
		{
		}

		public override string GetDesctript() => "椭圆 -> 区域：" + Bounds.ToString();

		public override bool IsValid() => Bounds.Width >= 1 && Bounds.Height >= 1;

		public override void DrawTo(Graphics g, int x, int y, int flag)
		{
			Pen p = new Pen(Color, Thick);
			p.DashStyle = Dash;
			g.DrawEllipse(p, new Rectangle(Bounds.X + x, Bounds.Y + y, Bounds.Width, Bounds.Height));
			p.Dispose();
		}
	}
}
