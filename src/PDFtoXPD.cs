/*
 * Imports two PDFtoXPD.dll functions: OpenPDF takes a file name and password; ClosePDF takes an
 * int.
 */
using System.Runtime.InteropServices;

namespace PdfEditer
{
    public class PDFtoXPD
    {
        [DllImport("PDFtoXPD.dll")]
        public static extern int OpenPDF(string szPDFFileName, string szPWD);
        [DllImport("PDFtoXPD.dll")]
        public static extern int ClosePDF(int hPDF);
    }
}
