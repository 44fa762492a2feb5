/*
 * Text mark that lays out its string inside Bounds with anti-aliasing and the mark's font and
 * colour, moved by the given offset; it is valid only with non-empty text.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace PdfEditer
{
	public class GdiText : GdiObj
	{
		public string Text = null;

		public GdiText() => GdiType = GdiObjTypes.Text;

		public override void InitBounds()
		{
		}

		public override string GetDesctript() => "文本 -> 内容：" + Text;

		public override void DrawTo(Graphics g, int x, int y, int flag)
		{
			// Flag 1 adds a half-transparent dash-dot frame around Bounds; GetImage passes 0, so
			// its bitmap has no frame.
			if(flag == 1)
			{
				Pen p = new Pen(Color.FromArgb(128, 0, 0, 0), 1);
				p.DashStyle = DashStyle.DashDot;
				g.DrawRectangle(p, new Rectangle(Bounds.X + x, Bounds.Y + y, Bounds.Width, Bounds.Height));
				p.Dispose();
			}
			if (!string.IsNullOrEmpty(Text))
			{
				g.TextRenderingHint = TextRenderingHint.AntiAlias;
				using (SolidBrush b = new SolidBrush(Color))
					g.DrawString(Text, Font, b, new Rectangle(Bounds.X + x, Bounds.Y + y, Bounds.Width, Bounds.Height));
			}
		}

		public override bool IsValid() => !string.IsNullOrEmpty(Text);
	}
}
