/*
 * Root of page objects: each takes an Id from a shared counter, Obj0, Obj1 and so on, and its page
 * index starts at -1.
 */
namespace PdfEditer
{
	public abstract class PdfObj
	{
		public static int IDCounter = 0;

		public string Id = null;
		public int PageIdx = -1;
		public bool ShowAtOtherPage = false;

		public PdfObjTypes PdfType = PdfObjTypes.Base;

		public abstract void DrawTo(System.Drawing.Graphics g, int x, int y, int flag);

		public void DrawTo(System.Drawing.Graphics g, int flag) => DrawTo(g, 0, 0, flag);
		
		public PdfObj() => Id = "Obj" + (IDCounter++);
    }
}
