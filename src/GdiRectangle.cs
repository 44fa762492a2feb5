using System.Drawing;
using System.Drawing.Drawing2D;

namespace PdfEditer
{
	/// <summary>
	/// An outlined rectangle drawn straight from Bounds, so InitBounds has nothing to compute.
	/// </summary>
	public class GdiRectangle : GdiObj
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public GdiRectangle() => GdiType = GdiObjTypes.Rectangle;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void InitBounds()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string GetDesctript() => "矩形 -> 区域：" + Bounds.ToString() ;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool IsValid() => Bounds.Width >= 1 && Bounds.Height >= 1;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void DrawTo(Graphics g, int x, int y, int flag)
		{
			Pen p = new Pen(Color, Thick);
			p.DashStyle = Dash;
			// Draws the outline on Bounds moved by the given offset, in the stored pen colour,
			// width and dash.
			g.DrawRectangle(p, new Rectangle(Bounds.X + x, Bounds.Y + y, Bounds.Width, Bounds.Height));
			p.Dispose();
		}
	}
}
