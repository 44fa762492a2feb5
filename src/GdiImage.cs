/*
 * Picture mark that stretches its bitmap to fill Bounds, moved by the given offset; it is valid
 * only once a bitmap is set, and it draws nothing without one.
 */
using System.Drawing;

namespace PdfEditer
{
	public class GdiImage : GdiObj
	{
		public Bitmap Image = null;
		public string File = null;

		public GdiImage() => GdiType = GdiObjTypes.Image;

		public override void InitBounds()
		{
		}

		public override string GetDesctript() => "图片 -> 文件：" + File + ", " + Bounds.ToString();

		public override void DrawTo(Graphics g, int x, int y, int flag)
		{
			if (Image != null)
				g.DrawImage(Image, new Rectangle(Bounds.X + x, Bounds.Y + y, Bounds.Width, Bounds.Height));
		}

		public override bool IsValid() => Image != null;
	}
}
