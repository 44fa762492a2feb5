using System.Drawing;
using System.IO;

namespace PdfEditer
{
    /// <summary>
    /// The open document, read through PDFtoX; page images are exported as PNG files into
    /// IOs.TempPath and read back. PDFtoX counts pages from 1, the callers here from 0.
    /// </summary>
    public class PdfRenderer
    {
        /// <summary>
        /// The editor's resolution: iTexts maps 2 screen pixels to each PDF point (2 x 72 dpi).
        /// </summary>
        public static int EditDpi = 144;
        private static int hPDF = 0;

        public static void OpenFile(string file)
        {
            if (file != null) hPDF = PDFtoX.OpenPDF(file, null);
        }

        public static void CloseFile()
        {
            if (hPDF > 0) PDFtoX.ClosePDF(hPDF);
            hPDF = 0;
        }

        public static int GetPageCount()
        {
            return hPDF > 0 ? PDFtoX.GetPageNum(hPDF) : 0;
        }

        public static SizeF GetPageSizeF(int pageIdx)
        {
            return new SizeF(PDFtoX.GetPageWidth(hPDF, pageIdx + 1), PDFtoX.GetPageHeight(hPDF, pageIdx + 1));
        }

        public static Bitmap GetPageImg(int pageIdx)
        {
            return PdfRenderer.GetPageImg(pageIdx, PdfRenderer.EditDpi);
        }

        /// <summary>
        /// Null with no document or an index out of range. The page is handed on as a 32-bit copy
        /// that keeps no file open (Mono's double-buffered PictureBox draws 24-bit images blank).
        /// </summary>
        public static Bitmap GetPageImg(int pageIdx, int dpi)
        {
            if (pageIdx < 0 || pageIdx >= PdfRenderer.GetPageCount()) return null;
            string prefix = dpi + "_";
            string file = IOs.TempPath + "/" + prefix + (pageIdx + 1) + ".png";
            if (!File.Exists(file))
                PDFtoX.ExportIMG(hPDF, IOs.TempPath, prefix, 0, dpi, 24, pageIdx + 1, pageIdx + 1, null);
            if (!File.Exists(file)) return null;
            using (Bitmap png = new Bitmap(file))
                return new Bitmap(png);
        }
    }
}
