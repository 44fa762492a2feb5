/*
 * Freehand stroke kept as a list of points. It is drawn either as a pen polyline or as brush dabs,
 * which are filled squares Thick pixels wide centred on each point. InitBounds drops repeated
 * neighbouring points and then derives Bounds from the rest, widening each point by half the
 * thickness in brush mode. OffSet shifts every point and leaves Bounds as it was.
 */
using System.Collections.Generic;
using System.Drawing;

namespace PdfEditer
{
	public class GdiPoint : GdiObj
	{
		public GdiPointTypes PointType = GdiPointTypes.Pen;
		public List<Point> Points = new List<Point>();

		public GdiPoint()
		{
			GdiType = GdiObjTypes.Points;
			CanResize = false;
			CanMove = false;
		}

		public void OffSet(int x, int y)
		{
			for (int i = 0; i < Points.Count; i++)
				Points[i] = new Point(Points[i].X + x, Points[i].Y + y);
		}

		public override void InitBounds()
		{
			// Removes a point that repeats the one before it, keeping the first copy; a stroke that
			// crosses or comes back to an earlier point keeps that point.
			for(int i = 0; i < Points.Count; i++)
			{
				for(int j = i + 1; j < Points.Count; j++)
				{
					if(Points[i] == Points[j])
					{
						Points.RemoveAt(j);
						j--;
					}
					else break;
				}
			}
			switch (PointType)
			{
				case GdiPointTypes.Pen:
					Bounds = Tools.GenRectangle(Points);
					break;
				case GdiPointTypes.Brush:
					List<Point> ps = new List<Point>();
					int tk = (int)Thick;
					// Half the thickness, rounded down: Thick 5 gives 2, so a point at (10,10)
					// adds corners from (8,8) to (12,12).
					int x = tk / 2;
					for (int i = 0; i < Points.Count; i++)
					{
						ps.Add(new Point(Points[i].X - x, Points[i].Y - x));
						ps.Add(new Point(Points[i].X - x, Points[i].Y + x));
						ps.Add(new Point(Points[i].X + x, Points[i].Y - x));
						ps.Add(new Point(Points[i].X + x, Points[i].Y + x));
					}
					Bounds = Tools.GenRectangle(ps);
					break;
			}
		}

		public override string GetDesctript()
		{
			switch (PointType)
			{
				case GdiPointTypes.Pen: return "钢笔 -> 顶点数量：" + Points.Count;
				case GdiPointTypes.Brush: return "笔刷 -> 顶点数量：" + Points.Count;
			}
			return "ERROR";
		}

		public override void DrawTo(Graphics g, int x, int y, int flag)
		{
			switch (PointType)
			{
				case GdiPointTypes.Pen:
					// One or two points draw nothing; with more, DrawLines joins them in list
					// order.
					if (Points.Count > 2)
					{
						Point[] ps2 = new Point[Points.Count];
						for (int i = 0; i < Points.Count; i++)
							ps2[i] = new Point(Points[i].X + x, Points[i].Y + y);
						Pen p2 = new Pen(Color, Thick);
						p2.DashStyle = Dash;
						g.DrawLines(p2, ps2);
						p2.Dispose();
					}
					break;
				case GdiPointTypes.Brush:
					SolidBrush sb = new SolidBrush(Color);
					for (int i = 0; i < Points.Count; i++)
						g.FillRectangle(sb, new Rectangle(Points[i].X + x - (int)Thick / 2, Points[i].Y + y - (int)Thick / 2, (int)Thick, (int)Thick));
					sb.Dispose();
					break;
			}
		}

		public override bool IsValid()
		{
			switch (PointType)
			{
				// A pen stroke needs at least four points, and a brush stroke needs any one.
				case GdiPointTypes.Pen: return Points.Count > 3;
				case GdiPointTypes.Brush: return Points.Count > 0;
			}
			return false;
		}
	}
}
