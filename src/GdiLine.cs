/*
 * Straight line mark held as two end points, with the line drawn between them. InitBounds derives
 * Bounds from the points, but OffSet does not call it, so after a shift Bounds stays in its old
 * place until InitBounds runs again.
 */
using System.Drawing;

namespace PdfEditer
{
	public class GdiLine : GdiObj
	{
		public Point Start = new Point();
		public Point End = new Point();

		public GdiLine()
		{
			GdiType = GdiObjTypes.Line;
			CanResize = false;
			CanMove = false;
		}

		public override void InitBounds() => Bounds = Tools.GenRectangle(Start, End);

		public override string GetDesctript() => "线条 -> " + Start.ToString() + ", " + End.ToString();

		public override void DrawTo(Graphics g, int x, int y, int flag)
		{
			Pen p = new Pen(Color, Thick);
			p.DashStyle = Dash;
			g.DrawLine(p, new Point(Start.X + x, Start.Y + y), new Point(End.X + x, End.Y + y));
			p.Dispose();
		}

		public override bool IsValid() => Start != End;

		public void OffSet(int x, int y)
		{
			Start.X += x;
			Start.Y += y;
			End.X += x;
			End.Y += y;
		}
	}
}
