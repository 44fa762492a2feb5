/*
 * Declares the entry points of the native PDFtoX.dll: OpenPDF takes a file name and password and
 * returns an integer that the other calls take as hPDF, which page count, page size and image
 * export use until ClosePDF releases it.
 */
using System.Runtime.InteropServices;

namespace PdfEditer {
    public class PDFtoX {
        /// <summary>
        /// A managed method of this shape is marshalled to a native function pointer and handed to
        /// ExportIMG.
        /// </summary>
        public delegate int CB_PROGRESS(int nMin, int nMax, int nCur);

        [DllImport("PDFtoX.dll", EntryPoint = "OpenPDF")]
        public static extern int OpenPDF(string szPDFFileName, string szPWD);

        [DllImport("PDFtoX.dll", EntryPoint = "ClosePDF")]
        public static extern int ClosePDF(int hPDF);

        [DllImport("PDFtoX.dll", EntryPoint = "GetPageNum")]
        public static extern int GetPageNum(int hPDF);

        [DllImport("PDFtoX.dll", EntryPoint = "GetPageWidth")]
        public static extern int GetPageWidth(int hPDF, int lPage);

        [DllImport("PDFtoX.dll", EntryPoint = "GetPageHeight")]
        public static extern int GetPageHeight(int hPDF, int lPage);

        [DllImport("PDFtoX.dll", EntryPoint = "ExportIMG")]
        public static extern int ExportIMG(int hPDF, string szDir, string szPrefix, int nFormat, int dpi, int nBit, int nFrom, int nTo, CB_PROGRESS ProgressFun);
    }
}
