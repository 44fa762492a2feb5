/*
 * Base for drawable marks, holding the shared pen, colour and font settings, a Bounds rectangle in
 * page coordinates, and the hooks each mark overrides.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PdfEditer
{
	public abstract class GdiObj : PdfObj
	{
		public GdiObjTypes GdiType = GdiObjTypes.Base;
		public float Thick = 1;
		public DashStyle Dash = DashStyle.Solid;
		public Color Color = Color.Black;
		public Font Font = new Font("微软雅黑", 14);
		public bool CanMove = true;
		public bool CanResize = true;
		public static int HandSize = 5;

		public Rectangle Bounds = new Rectangle();

		public GdiObj() => PdfType = PdfObjTypes.Gdi;

		public abstract void InitBounds();

		public abstract string GetDesctript();

		public abstract bool IsValid();

		public Bitmap GetImage()
		{
			Bitmap img = new Bitmap(Bounds.Width, Bounds.Height);
			Graphics g = Graphics.FromImage(img);
			// Shifting by minus Bounds' corner puts that corner at the bitmap's origin: Bounds at
			// (50,20) draws 50 left and 20 up.
			DrawTo(g, -Bounds.X, -Bounds.Y, 0);
			g.Save();
			g.Dispose();
			return img;
		}
	}
}
