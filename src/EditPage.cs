using System.Collections.Generic;
using System.Drawing;

namespace PdfEditer
{
    /// <summary>
    /// The edit record of one page: its marks in the order added and the rotation added to it.
    /// </summary>
    public class EditPage
    {
        /// <summary>
        /// Zero-based page index.
        /// </summary>
        public int PageNum = -1;
        public List<PdfObj> Objs = new List<PdfObj>();
        /// <summary>
        /// Degrees added to the page's rotation, 0 at first.
        /// </summary>
        public int Around = 0;
        public float HResolution = 1;
        public float VResolution = 1;

        /// <summary>
        /// The mark a click at pnt hits: the last-added Gdi mark whose Bounds holds it, or null.
        /// </summary>
        public GdiObj GetGdiObj(Point pnt)
        {
            for (int i = Objs.Count - 1; i >= 0; i--)
                if (Objs[i].PdfType == PdfObjTypes.Gdi && (Objs[i] as GdiObj).Bounds.Contains(pnt))
                    return Objs[i] as GdiObj;
            return null;
        }
    }
}
