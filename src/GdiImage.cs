using System.Drawing;

namespace PdfEditer
{
	/// <summary>
	/// A bitmap stretched to fill Bounds; File is kept only for the description text.
	/// </summary>
	public class GdiImage : GdiObj
	{
		public Bitmap Image = null;
		public string File = null;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public GdiImage() => GdiType = GdiObjTypes.Image;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void InitBounds()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string GetDesctript() => "图片 -> 文件：" + File + ", " + Bounds.ToString();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void DrawTo(Graphics g, int x, int y, int flag)
		{
			// Without a loaded image nothing is drawn, and IsValid then returns false.
			if (Image != null)
				g.DrawImage(Image, new Rectangle(Bounds.X + x, Bounds.Y + y, Bounds.Width, Bounds.Height));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool IsValid() => Image != null;
	}
}
